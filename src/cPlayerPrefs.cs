/*
 * Loads the player's saved state into the shared gPlayer holders, or fills those holders with
 * first-install defaults. LoadOldPrefsFromDisk reads an XML string from Unity PlayerPrefs and
 * deserializes it into gPlayer.data. When the save is missing or comes back null, it goes through
 * PlayerNotFound and SetDefaultData instead. After a good load it creates and loads the two
 * extension objects. LoadPrefsFromServerResponse replaces the same holders with server data. Both
 * paths then empty the same three junk pools on dataExt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
 
 
 
 
 
public static class cPlayerPrefs
{
   public const String kSaveKey = "game_save";
   public const String kNotFound = "not_found";
   /// <summary>
   /// Set to true only by PlayerNotFound, so it marks a session that started from default data
   /// rather than from a stored save.
   /// </summary>
   public static bool IsDefaultUser = false;
   
   public const string kXPUpdate1 = "kXPUpdate1";
   
   public const string kAppReviewed = "kAppReviewed";
   
   
   #region OldPrefs
   public static bool LoadOldPrefsFromDisk()
   {
      // The sentinel is the default for a missing key, so the comparison below is how an absent
      // save is detected.
      String serialized_save = PlayerPrefs.GetString(kSaveKey, kNotFound);
      
      if (serialized_save == kNotFound)
      {
         Debug.LogWarning("Player Not found");
         PlayerNotFound();
         return false;
      }
      
      XmlSerializer xmlser = new XmlSerializer(typeof(mPlayer));
      StringReader strm = new StringReader(serialized_save);
      XmlReaderSettings readerSettings = new XmlReaderSettings();
      // With no resolver set, the reader does not fetch external resources named in the stored
      // XML.
      readerSettings.XmlResolver = null;
      gPlayer.data = (mPlayer)xmlser.Deserialize(XmlReader.Create(strm, readerSettings));
      // A null result is reported to the server with the raw string and then handled the same way
      // as a missing save, so the caller still ends up with usable default data.
      if (gPlayer.data == null)
      {
         Singleton<cServerController>.Instance.SendBadData(gConstants.ErrorCodes.BadPrefsDataNullLoad, serialized_save);
         PlayerNotFound();
         return false;
      }
      // Low xp is only reported; the load continues with the value as stored.
      if (gPlayer.data.xp < 2)
      {
         Singleton<cServerController>.Instance.SendBadData(gConstants.ErrorCodes.BadPrefsInvalidExpLoad, serialized_save);
      }
      
      if (gPlayer.data.level == 300)
      {
         Patch300EconomyLevelUsersXp();
      }
      
      // The extension objects must exist before Load is called on them. The junk-pool clear runs
      // last so that it acts on the freshly loaded dataExt.
      gPlayer.dataExt = new mPlayerExt();
      gPlayer.storedPrizes = new mStoredPrizes();
      gPlayer.dataExt.Load();
      
      gPlayer.dataExt2 = new mPlayerExt2();
      gPlayer.dataExt2.Load();
      
      gPlayer.dataExt.ClearJunkPoolPrefsOnDisk();
      
      return true;
   }
   
   /// <summary>
   /// Leaves gPlayer fully populated with defaults and flags the session as a default user; each
   /// caller returns false right after.
   /// </summary>
   static void PlayerNotFound()
   {
      SetDefaultData();
      
      IsDefaultUser = true;
   }
   
   /// <summary>
   /// The server objects are assigned by reference and replace the current holders. dataExt2 is not
   /// replaced but loaded in place, so it must already exist, for example through
   /// InitializeOldPrefsObjectsIfNull.
   /// </summary>
   public static void LoadPrefsFromServerResponse(mPlayerJson jsonPlayer, Dictionary<string, object> user_data)
   {
      gPlayer.data = jsonPlayer.player;
      gPlayer.dataExt = jsonPlayer.playerExt;
      
      gPlayer.dataExt2.LoadExt2FromServerResponse(user_data);
      
      ClearJunkPrefs();
   }
   
   static void ClearJunkPrefs()
   {
      gPlayer.dataExt.spawnPool.Clear();
      gPlayer.dataExt.vodooSpawnPool.Clear();
      gPlayer.dataExt.notNeededPool.Clear();
   }
   
   /// <summary>
   /// Pulls the xp of a level-300 player back inside the band from level 299 to 301. Out-of-range
   /// xp becomes 10 below level 301's requirement. For example, if level 301 needs 5000, an xp of
   /// 9000 becomes 4990. The economy table must have entries 299 to 301.
   /// </summary>
   static void Patch300EconomyLevelUsersXp()
   {
      int oceanLevel301Exp = gEconomy.levels[301].exp;
      int oceanLevel300Exp = gEconomy.levels[300].exp;
      int oceanLevel299Exp = gEconomy.levels[299].exp;

      if (gPlayer.data.xp > oceanLevel301Exp || gPlayer.data.xp < oceanLevel299Exp)
      {
         gPlayer.data.xp = oceanLevel301Exp - 10;
      }
   }
   
   /// <summary>
   /// Builds a fresh player, each progression and upgrade level starting at 1, with ten empty
   /// three-slot prize arrays.
   /// </summary>
   static void SetDefaultData()
   {   
      gPlayer.data = new mPlayer();

      // First Install Sound 'ON'
      gPlayer.data.soundOn = true;
      
		// Notifications 'ON'
		gPlayer.data.notificationsOn = true;
      
      gPlayer.data.level = 1;
      gPlayer.data.xp = 1;
      gPlayer.data.coins = gEconomy.generalSettings.defaultCoins;
      gPlayer.data.spinTokens = 1;
      gPlayer.data.dollars = gEconomy.generalSettings.defaultDollars;
      
      gPlayer.data.levelBonusCoin = 1;
      gPlayer.data.levelXPCoin = 1;
      gPlayer.data.levelMagnetCoin = 1;
      gPlayer.data.levelKarmaCoin = 1;
      gPlayer.data.levelCoinBlitz = 1;
      gPlayer.data.levelCometCoin = 1;
      gPlayer.data.levelSidePortalCoin = 1;
      
      // talent tree, etc. 
      gPlayer.data.levelPrizeCoin = 1;
      gPlayer.data.levelPremiumCoin = 1;
      gPlayer.data.levelJokerCoin = 1;
      gPlayer.data.levelCoinRegenTime = 1;
      gPlayer.data.levelCoinRegenTotal = 1;
      gPlayer.data.levelPrizeLuck = 1;
      gPlayer.data.levelSpecialCoinLuck = 1;
      gPlayer.data.levelPowerupCoinCage = 1;
      gPlayer.data.levelPowerupCoinCannon = 1;
      gPlayer.data.levelPowerupMegaDozer = 1;
      gPlayer.data.levelPowerupCoinQuake = 1;


      gPlayer.data.prize1 = new mPrizeStored[3];
      gPlayer.data.prize2 = new mPrizeStored[3];
      gPlayer.data.prize3 = new mPrizeStored[3];
      gPlayer.data.prize4 = new mPrizeStored[3];
      gPlayer.data.prize5 = new mPrizeStored[3];
      gPlayer.data.prize6 = new mPrizeStored[3];
      gPlayer.data.prize7 = new mPrizeStored[3];
      gPlayer.data.prize8 = new mPrizeStored[3];
      gPlayer.data.prize9 = new mPrizeStored[3];
      gPlayer.data.prize10 = new mPrizeStored[3];
      
      gPlayer.data.karma = 0;
      gPlayer.data.karmaType = 4;
      
      // This empty list is a placeholder; LoadDefaultTables at the end replaces it.
      gPlayer.data.tableItems = new List<mTableItem>();
      
      // dataExt has to exist before LoadDefaultTables, which writes its jungle table list.
      gPlayer.dataExt = new mPlayerExt();
      gPlayer.dataExt.SetDefaultData();
      
      gPlayer.dataExt2 = new mPlayerExt2();
      gPlayer.dataExt2.SetDefaultData();

      LoadDefaultTables();
   }
   
   /// <summary>
   /// Creates only the holders that are still null and leaves existing ones untouched, so calling
   /// it more than once is harmless.
   /// </summary>
   public static void InitializeOldPrefsObjectsIfNull()
   {
      if (gPlayer.data == null)
      {
         gPlayer.data = new mPlayer();
      }
      
      if (gPlayer.dataExt == null)
      {
         gPlayer.dataExt = new mPlayerExt();
      }
      
      if (gPlayer.dataExt2 == null)
      {
         gPlayer.dataExt2 = new mPlayerExt2();
      }
      
      if (gPlayer.storedPrizes == null)
         {
         gPlayer.storedPrizes = new mStoredPrizes();
      }
   }

   /// <summary>
   /// The text asset "defaultTableSeriliazed" must exist under Resources. Its XML is deserialized
   /// twice so that the ocean list and the jungle list are separate object graphs that start out
   /// identical.
   /// </summary>
   private static void LoadDefaultTables()
   {
      TextAsset textXML = Resources.Load("defaultTableSeriliazed") as TextAsset;            
      
      XmlSerializer xmlser = new XmlSerializer(typeof(List<mTableItem>));
      StringReader strm = new StringReader(textXML.ToString());
      gPlayer.data.tableItems = (List<mTableItem>)xmlser.Deserialize(strm);
      
      XmlSerializer xmlser2 = new XmlSerializer(typeof(List<mTableItem>));
      StringReader strm2 = new StringReader(textXML.ToString());
      gPlayer.dataExt.tableItems_Jungle = (List<mTableItem>)xmlser2.Deserialize(strm2);
   }
   #endregion
}
