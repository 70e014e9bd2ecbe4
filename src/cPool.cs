/*
 * Holds per-table prize pools and draws random prizes from them, with table 0 as ocean and table 1
 * as jungle. Initialize appends fixed filler ("not needed") and quest lists, then rebuilds the
 * needed list from the locked prize cells of the quest card in progress. Each draw method picks a
 * list by asking cTable which table is current, then indexes it uniformly. Duplicate entries
 * therefore weight a prize more heavily. The fixed lists only ever grow through Add, so each extra
 * call to Initialize appends another full copy of them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class cPool
{
   /// <summary>
   /// Set by SetAllCardsRevealed when the last needed-pool rebuild found the table's quest cards
   /// finished. IsNeededPrizeAvailable treats a true flag as an empty needed pool.
   /// </summary>
   private static bool IsOceansAllCardsRevealed = false;
   private static bool IsJunglesAllCardsRevealed = false;
   
   public static void Initialize()
   {
      // The needed pool is the jungle's only; the ocean draws from its filler and all-quest pools.
      InitializeNotNeededPools();
      InitializeAllQuestPools();
      InitializeNeededPools();
   }
   
   /// <summary>
   /// Resets the jungle flag first; InitializeNeededPool sets it again from the current quest
   /// state.
   /// </summary>
   public static void InitializeNeededPools()
   {
      IsJunglesAllCardsRevealed = false;
      InitializeNeededPool (1);
   }
   
   public static List<mPoolPrize> neededPoolOcean = new List<mPoolPrize>();
   public static List<mPoolPrize> neededPoolJungle = new List<mPoolPrize>();
   
   public static List<mPoolPrize> allQuestPoolOcean = new List<mPoolPrize>();
   public static List<mPoolPrize> allQuestPoolJungle = new List<mPoolPrize>();
   
   public static void InitializeNotNeededPools()
   {
      InitializeNotNeededPoolJungle();
      InitializeNotNeededPoolOcean();
   }
   
   private static List<mPoolPrize> notNeededPoolOcean = new List<mPoolPrize>();
   private static List<mPoolPrize> notNeededPoolJungle = new List<mPoolPrize>();
   
   public static void InitializeAllQuestPools()
   {
      InitializeAllQuestPoolJungle ();
      InitializeAllQuestPoolOcean ();
   }
   
   /// <summary>
   /// Clears the pool and refills it from the current quest card. A card id of -1 means the table
   /// has no card in progress: the pool stays empty and the all-revealed flag is set. Otherwise it
   /// scans the card's first questCells cells and adds each prize cell still locked. For example, a
   /// card whose cells 2 and 5 are locked prize cells yields two entries.
   /// </summary>
   public static void InitializeNeededPool (int tableId)
   {
      List<mPoolPrize> pool = neededPoolJungle;

      if (tableId == 1)
      {
         pool = neededPoolJungle;
      }
      
      pool.Clear ();
      
      int questCardInProgressId = cQuestData.GetCurrentQuestCardInProgressId (tableId);
      
      bool isTableCompleted = (questCardInProgressId == -1);
      
      SetAllCardsRevealed (tableId, isTableCompleted);
      
      if (!isTableCompleted)
      {
         mQuestCard questCard = gEconomy.questCardsList [questCardInProgressId];
         
         int questItemsCount = questCard.questCells;
         int cellIndex = 0;
         mQuestCell questCell;
         mPoolPrize prize;
         
         for (cellIndex = 0; cellIndex < questItemsCount; cellIndex++)
         {
            questCell = questCard.cellsList[cellIndex];
            // Cells that are not prize cells, or that are already unlocked, are skipped, so only
            // prizes the player still needs for the card enter the pool.
            if (questCell.type == gConstants.kPrizeCell && cQuestData.IsQuestCellLocked(questCardInProgressId, cellIndex))
            {
               prize = new mPoolPrize();
               prize.id = questCell.prizeId;
               prize.color = questCell.prizeColor;
               pool.Add (prize);
            }
         }
      }
   }
   
   /// <summary>
   /// Table ids other than 0 and 1 change neither flag.
   /// </summary>
   static void SetAllCardsRevealed (int tableId, bool allRevealed)
   {
      if (tableId == 0)
      {
         IsOceansAllCardsRevealed = allRevealed;
      }
      else if (tableId == 1)
      {
         IsJunglesAllCardsRevealed = allRevealed;
      }
   }
   
   /// <summary>
   /// Ocean filler list with 16 entries: six yellow-slot (color 0) ids 2 to 7, four of color 1 (ids
   /// 1, 3, 5, 8), and six of color 2 (ids 1, 2, 4, 6, 7, 8). Each entry is equally likely in
   /// GetPrizeFromNotNeededPools.
   /// </summary>
   private static void InitializeNotNeededPoolOcean()
   {
      mPoolPrize prize;
      
      prize = new mPoolPrize();
      prize.color = 0;
      prize.id = 2;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 3;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 4;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 5;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 6;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 7;
      notNeededPoolOcean.Add (prize);
      
      prize.color = 1;
      prize.id = 1;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 3;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 5;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 8;
      notNeededPoolOcean.Add (prize);
      
      prize.color = 2;
      prize.id = 1;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 2;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 4;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 6;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 7;
      notNeededPoolOcean.Add (prize);
      
      prize.id = 8;
      notNeededPoolOcean.Add (prize);
   }
   
   /// <summary>
   /// Jungle filler list with 14 entries: color 0 ids 2 to 5, color 1 ids 1, 5 and 8, and color 2
   /// ids 1 to 4 and 6 to 8.
   /// </summary>
   private static void InitializeNotNeededPoolJungle()
   {
      mPoolPrize prize;

      prize = new mPoolPrize();
      prize.color = 0;
      prize.id = 2;
      notNeededPoolJungle.Add (prize);

      prize.id = 3;
      notNeededPoolJungle.Add (prize);

      prize.id = 4;
      notNeededPoolJungle.Add (prize);

      prize.id = 5;
      notNeededPoolJungle.Add (prize);
   
      prize.color = 1;
      prize.id = 1;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 5;
      notNeededPoolJungle.Add (prize);

      prize.id = 8;
      notNeededPoolJungle.Add (prize);
   
      prize.color = 2;
      prize.id = 1;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 2;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 3;
      notNeededPoolJungle.Add (prize);

      prize.id = 4;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 6;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 7;
      notNeededPoolJungle.Add (prize);
   
      prize.id = 8;
      notNeededPoolJungle.Add (prize);
   }
      
   /// <summary>
   /// Ocean quest list with 16 entries. Color 2 lists ids 9 and 10 twice each, so under the uniform
   /// draw each of those two prizes is picked with 2 in 16 odds, against 1 in 16 for the others.
   /// </summary>
   public static void InitializeAllQuestPoolOcean()
   {
      mPoolPrize prize;
      
      prize = new mPoolPrize();
      prize.color = 0;
      prize.id = 1;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 10;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 9;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 8;
      allQuestPoolOcean.Add (prize);
      
      prize.color = 1;
      prize.id = 2;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 9;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 4;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 10;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 6;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 7;
      allQuestPoolOcean.Add (prize);
      
      prize.color = 2;
      prize.id = 10;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 3;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 9;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 5;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 9;
      allQuestPoolOcean.Add (prize);
      
      prize.id = 10;
      allQuestPoolOcean.Add (prize);
   }
   
   /// <summary>
   /// Jungle quest list with 16 entries: six of color 0, six of color 1 and four of color 2. Color
   /// 2 id 9 appears twice, which doubles its chance.
   /// </summary>
   public static void InitializeAllQuestPoolJungle()
   {
      mPoolPrize prize;
      
      prize = new mPoolPrize();
      prize.color = 0;
      prize.id = 1;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 6;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 7;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 10;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 9;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 8;
      allQuestPoolJungle.Add (prize);
      
      prize.color = 1;
      prize.id = 2;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 9;
      allQuestPoolJungle.Add (prize);

      prize.id = 3;
      allQuestPoolJungle.Add (prize);

      prize.id = 4;
      allQuestPoolJungle.Add (prize);

      prize.id = 10;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 6;
      allQuestPoolJungle.Add (prize);
      
      prize.color = 2;
      prize.id = 10;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 9;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 5;
      allQuestPoolJungle.Add (prize);
      
      prize.id = 9;
      allQuestPoolJungle.Add (prize);
   } 
   
   /// <summary>
   /// Both comparisons are inclusive and the second bound is fixed at 20. With a needed threshold
   /// of 12, a roll of 12 goes to the needed branch, 15 to the quest branch and 21 to the filler
   /// branch. When no needed prize is available, the needed share goes to the quest pool instead.
   /// </summary>
   public static mPoolPrize GetPrizeFromAllThreePools()
   {
      // The integer range 1 to 100 leaves out 100, giving 1 to 99. So 12 of 99 draws hit the
      // needed branch and 8 hit the quest branch.
      int startCase = UnityEngine.Random.Range(1, 100);
         
      //12% chance needed
      if (startCase <= gConstants.NeededPrizeProbabality)
      {
         //Needed Prize Pool Available pick it
         if (IsNeededPrizeAvailable())
         {
            return GetPrizeFromNeededPools();
         }
         else
         {
            return GetPrizeFromAllQuestPools();
         }
      }
      //8% chance all quest
      else if (startCase <= 20)
      {
         return GetPrizeFromAllQuestPools();
      }
      //80% chance not needed
      else
      {
         return GetPrizeFromNotNeededPools();
      }
   }
   
   /// <summary>
   /// The revealed flags are checked for the current table first; an empty needed list also gives
   /// false.
   /// </summary>
   public static bool IsNeededPrizeAvailable()
   {
      if (cTable.IsOceanTable () && IsOceansAllCardsRevealed)
      {
         return false;
      }
      else if (cTable.IsJungleTable () && IsJunglesAllCardsRevealed)
      {
         return false;
      }
      
      List<mPoolPrize> pool = GetNeededPoolForCurrentTable ();

      return (pool.Count > 0);
   }
   
   /// <summary>
   /// Any table that is not the jungle falls back to the ocean list.
   /// </summary>
   private static List<mPoolPrize> GetNeededPoolForCurrentTable()
   {
      List<mPoolPrize> pool = neededPoolOcean;
      
      if (cTable.IsJungleTable ())
      {
         pool = neededPoolJungle;
      }
      
      return pool;
   }
   
   /// <summary>
   /// Rechecks availability so that direct callers are covered. If nothing is available, it logs an
   /// error and returns a new prize with id 10 and the type's default color rather than indexing an
   /// empty list.
   /// </summary>
   public static mPoolPrize GetPrizeFromNeededPools()
   {
      if (IsNeededPrizeAvailable ())
      {
         List<mPoolPrize> pool = GetNeededPoolForCurrentTable ();
         
         int index = UnityEngine.Random.Range(0, pool.Count);
         return pool [index];
      }
      else
      {
         Debug.LogError ("Invalid condition");
         mPoolPrize prize = new mPoolPrize();
         prize.id = 10;
         return prize;
      }
   }
   
   /// <summary>
   /// Bought prizes never come from the needed pool, only from the quest and filler lists.
   /// </summary>
   public static mPoolPrize GetRandomBoughtPrize()
   {
      // The integer range 0 to 100 leaves out 100, giving 0 to 99, so 41 of 100 draws go to the
      // quest pool.
      int startCase = UnityEngine.Random.Range(0, 100);
      
      //about 40% chance all quest
      if (startCase <= gConstants.AllQuestPrizeBuyProbabality)
      {
         return GetPrizeFromAllQuestPools();
      }
      //about 60% chance not needed
      else
      {
         return GetPrizeFromNotNeededPools();
      }
   }

   /// <summary>
   /// A non-ocean table uses the jungle filler list. The integer Range excludes the upper bound, so
   /// the index always falls inside the list while the list is non-empty.
   /// </summary>
   private static mPoolPrize GetPrizeFromNotNeededPools()
   {
      List<mPoolPrize> pool = cTable.IsOceanTable() ? notNeededPoolOcean : notNeededPoolJungle;

      int index = UnityEngine.Random.Range(0, pool.Count);

      return pool [index];
   }

   private static mPoolPrize GetPrizeFromAllQuestPools()
   {
      List<mPoolPrize> pool = cTable.IsOceanTable() ? allQuestPoolOcean : allQuestPoolJungle;
      
      int index = UnityEngine.Random.Range(0, pool.Count);
      
      return pool[index];
   }
   
   /// <summary>
   /// Ignores the pools and the current table. Range excludes its upper bound, so the id is 1 to 10
   /// and the color is 0 to 2, giving 30 equally likely combinations.
   /// </summary>
   public static mPoolPrize GetRandomPrizeFromAllPrizes()
   {
      mPoolPrize prize = new mPoolPrize();
      
      prize.id = UnityEngine.Random.Range (1, 11);
      prize.color = UnityEngine.Random.Range (0, 3);
      
      return prize;
   }
}
