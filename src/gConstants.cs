/*
 * Holds the game's shared settings as public members of one static class, so any script reaches
 * them by name without an instance. Most are compile-time constants, whose values are copied into
 * each script that uses them when that script compiles. A few are static fields, which get their
 * values when the type is initialised and can be reassigned at run time. Four server URLs are
 * built by joining BASE_URL with a path, in the order the fields appear. The rest are numeric ids,
 * field names, status strings, tags, asset names, prices and colours for other code to use.
 */
using System;
using UnityEngine;

/// <summary>
/// A static class cannot be instantiated or inherited. Every member is read as gConstants.Name.
/// Several numeric groups reuse the same small integers, so an int value alone does not say which
/// group it came from.
/// </summary>
public static class gConstants
{
    //CHARTBOOST ADS
    public const string kChartboostGameKey = "YOUR_CHARTBOOST_APP_ID";
    public const string kChartboostSceretKey = "YOUR_CHARTBOOST_APP_SIGNATURE";

    //SUPERSONIC ADS
    public const string kSuperSonicGameKey = "YOUR_SUPERSONIC_APP_KEY";

    //ADMOB ADS
    public const string kAdmobGameKey = "YOUR_ADMOB_AD_UNIT_ID";

    //UNITY ADS
    public const string kUnityGameKey = "YOUR_UNITY_ADS_GAME_ID";

    //APPLOVIN ADS
    public const string kApplovinGameKey = "YOUR_APPLOVIN_SDK_KEY";

    //ADCOLONY ADS
    public const string kAdColonyGameKey = "YOUR_ADCOLONY_APP_ID";
    /// <summary>
    /// The rewarded and non-rewarded zones are two separate strings. Swapping the two values swaps
    /// which zone each kind of request names.
    /// </summary>
    public const string kAdcolonyRewardedZoneKey = "YOUR_ADCOLONY_REWARDED_ZONE_ID";
    public const string kAdcolonyNonRewardedZoneKey = "YOUR_ADCOLONY_NON_REWARDED_ZONE_ID";

    public const string securityKey = "YOUR_SECURITY_KEY";
    public const string UNITY_ANALYTICS_APPID = "YOUR_UNITY_ANALYTICS_APP_ID";
    /// <summary>
    /// This is a const that ends in "/", so a file name appended to it forms a full address.
    /// Because it is a const and does not use BASE_URL, neither BASE_URL nor BUILD_ENVIRONMENT_ID
    /// affects it.
    /// </summary>
    public const string ADS_SETTING_URL = "https://s3.amazonaws.com/coinpartysettings/";

    /// <summary>
    /// This is static rather than const, so code can reassign it, for example to STAGING_URL. It
    /// starts with the same text as LIVE_URL. Its value is read only while the fields below
    /// initialise. SERVER_URL_USER, SERVER_URL_IAP, SERVER_URL_IAP_SUBMISSION and
    /// SEND_DEVICE_TOKEN_URL each copy BASE_URL plus a path once. A later change to BASE_URL
    /// therefore leaves those four holding the old host unless they are rebuilt as well.
    /// </summary>
    public static string BASE_URL = "http://game.example/cp_v3/cp_gs/index.php/";

    /// <summary>
    /// Nothing in this class reads this value. Changing it alters none of the URLs here, and it
    /// does not switch BASE_URL between LIVE_URL and STAGING_URL.
    /// </summary>
    public static int BUILD_ENVIRONMENT_ID = 2;	//	 1 -> test, 2-> live
    /// <summary>
    /// Static field initialisers run top to bottom, so BASE_URL must stay declared above this line.
    /// If it were moved below, BASE_URL would still be null here. C# treats null in a string
    /// concatenation as empty, so this field would quietly become just "us/" rather than failing.
    /// </summary>
    public static string SERVER_URL_USER = BASE_URL + "us/";

    /// <summary>
    /// LIVE_URL and STAGING_URL are consts with the same path and different hosts. Neither is wired
    /// to BASE_URL by any code in this class.
    /// </summary>
    public const string LIVE_URL = "http://game.example/cp_v3/cp_gs/index.php/";
    public const string STAGING_URL = "http://203.0.113.10/cp_v3/cp_gs/index.php/";

    /// <summary>
    /// This follows the same rule as SERVER_URL_USER: it is computed once from BASE_URL. It ends at
    /// a path with no trailing slash, so it is a complete endpoint, unlike the relative segments
    /// GET_XP_URL and the others further down.
    /// </summary>
    public static string SERVER_URL_IAP = BASE_URL + "iap/ins_iap";
    public static string SERVER_URL_IAP_SUBMISSION = BASE_URL + "iap/credit_transaction";

    /// <summary>
    /// This is built the same way from BASE_URL, so it also keeps the host BASE_URL had at type
    /// initialisation.
    /// </summary>
    public static string SEND_DEVICE_TOKEN_URL = BASE_URL + "notificationsetting/save_device_token";
    /// <summary>
    /// This is a const on its own host and port. Switching BASE_URL has no effect on it.
    /// </summary>
    public const string SEND_BAD_PREFS_URL = "http://errors.example:8888/CoinPartyEgyptClientErrors";

    public const int IAP_SDK_VERSION = 2;
    /// <summary>
    /// These carry the same "iap/ins_iap" and "iap/credit_transaction" paths as SERVER_URL_IAP and
    /// SERVER_URL_IAP_SUBMISSION, but on a fixed host of their own. As consts, they ignore BASE_URL
    /// entirely.
    /// </summary>
    public const string IAP_VERIFICATION_URL = "http://203.0.113.20/cp_v3/cp_gs/index.php/iap/ins_iap";
    public const string IAP_SUBMISSION_URL = "http://203.0.113.20/cp_v3/cp_gs/index.php/iap/credit_transaction";

    public const string GCMAPPID = "YOUR_GCM_SENDER_ID";

	/// <summary>
	/// These are relative segments with no host and a trailing "/". Joined to SERVER_URL_USER,
	/// GET_XP_URL would give BASE_URL + "us/get_xp/". On their own they are not usable addresses.
	/// </summary>
	public const string GET_XP_URL 				= "get_xp/";

	public const string GET_USER_STATE_URL 		= "get_u/";

	public const string SET_USER_STATE_URL 		= "ins_u/";

	/// <summary>
	/// Every member has an explicit value from 1 to 25, and none is 0. So default(ErrorCodes), the
	/// value of an unset field of this type, matches no named member. Casting a member to int
	/// yields its listed number: (int)ErrorCodes.ErrorSetIAPData is 20. Because each value is
	/// written out, inserting a member in the middle does not renumber the others.
	/// </summary>
	public enum ErrorCodes
	{
		BadPrefsDataNullLoad = 1,
		BadPrefsInvalidExpLoad = 2,  						// Bad Preferences! Exp Cannot be < 0.
		ErrorPrizeNegativeComsume = 3,
		ErrorPrizeInvalidIdOrNull = 4,
		ErrorPrizePrizeJsonNullOnSave = 5,
		ErrorPrizeInvalidTableId = 6,
		ErrorUpgradesInvalidId = 7, 						// Upgrades with Id: returning stopped upgrade.
		ErrorUpgradesJsonNullOnSave = 8, 					// Json string returns NULL while Saving!!!.
		ErrorQuestCardInvalideState = 9,		// Invalide state of the Quest card
		ErrorUserStatsInvalideValue = 10,
		ErrorServerLoadStateNull = 11,
		InvalidServerResponseGetXp = 12, 					// Invalid server response while getting XP.
		ParseExceptionInServerResponseGetXp = 13, 			// Exception while parsing... turns 0.
		ErrorInServerResponseGetState = 14, 				// Server is response with ERROR in GetState.
		ErrorServerLoadStateXpLessThanTwo = 15,				// Xp is equal to 1 while loading DefaultState().
		ParseExceptionInServerResponseGetState = 16, 		// Got Parse Exception while parsing GetState.
		ErrorSetStateCreate = 17, 							// Server is response with error while submitting state. This is set for creating new users.
		ErrorSetStateUpdate = 18, 							// Server is response with error while submitting state. This is set for updating user.
		ErrorSetStateResponseParsing = 19, 					// Server is response with some error.. Exception raised while parssing .
		ErrorSetIAPData = 20, 								// IAP data that should be get from froid store returns NULL.
		NullReferenceCrash = 21, 							// NullReference Exception error data is sent on server (Play Store IAP).
		KnownIssueException = 22,
		InAppNullExceptionError = 23,
		DeviceTokenExceptionError = 24,
		IAPExceptionError = 25,
	}

	//	error codes
	public const string STATUS_SUCCESS 		= "S1";				//	success
	/// <summary>
	/// Status values are two-character strings, S1 (STATUS_SUCCESS above) through S6. The S-series
	/// and the E-series below are separate sets, so "S2" and "E2" are unrelated values even though
	/// both end in 2.
	/// </summary>
	public const string STATUS_FAILURE 		= "S2";				//	general failure
	public const string ST_S3_FAILURE 		= "S3";				//	s3 error
	public const string ST_DB_FAILURE 		= "S4";				//	database failure
	public const string ST_PROCESSING_FAILURE = "S5";			//	processing failure
    public const string ST_SECURITY_FAILURE = "S6";				//	security failure


    public const string RESPONSE_SUCCESS 	= "";
    /// <summary>
    /// The E-codes are plain strings, so matching them depends on exact text and case.
    /// </summary>
    public const string DB_ERROR 		= "E1";			//	database error - unable to save in the database
    public const string DATA_ERROR 		= "E2";			//	data fetching error - unable to save in the database 

	public const string INVALID_PARAM_ERROR = "E3";			//	null or invalid params
    public const string SEC_ERROR 		= "E4";			//	invalid security key 
	public const string PARAM_ERROR 		= "E5";			//	missing param error
	public const string INVALID_XML 		= "E6";			//	INVALID XML 
	public const string S3_ERROR 			= "E7";			//	error in s3 
	public const string ARRAY_TO_XML 		= "E8";			//	api client array is not in desired format 
	public const string BROWSER_FOUND 		= "E9";			//	Browser activity detected 

    /// <summary>
    /// "E1" is a prefix of "E10", "E12" and "E13". These codes therefore only match correctly with
    /// whole-string equality; StartsWith or Contains on "E1" would also accept the longer codes.
    /// </summary>
    public const string USER_NOT_FOUND      = "E10";        //  user data not found

    public const string RECIEPT_VERIFICATION_FAIL = "E12";      //  invalid receipt
    public const string DUPLICATE_RECIPT 		  = "E13";       //  Duplicate receipt found
    /// <summary>
    /// Unlike the short codes around it, this and SERVER_STATE_OUTDATED are whole sentences.
    /// Matching either against received text needs the exact wording, including the trailing
    /// period.
    /// </summary>
    public const string FBID_MISS_MATCH 		  = "local and server facebook Ids mismatch.";       //  display message on invalid FB state
	public const string SERVER_STATE_OUTDATED     = "Server State Outdated.";

    /// <summary>
    /// C# string equality with == is case-sensitive. A response of "OK" or "Ok" does not equal
    /// RESPONSE_OK, and the same holds for UNKNOWN_FB_VAL.
    /// </summary>
    public const string RESPONSE_OK         = "ok";
    public const string UNKNOWN_FB_VAL      = "unknown";

	//	keys
	public const string KEY_DEVICETOKEN 				= "device_token";
	/// <summary>
	/// These are field names. Used as keys of a Dictionary&lt;string, T&gt; with its default
	/// comparer, they compare case-sensitively, so "u_xp" and "U_XP" would be two different fields.
	/// </summary>
	public const string KEY_OLDDEVICETOKEN 				= "old_device_token";
	public const string KEY_GAMEVERSION 				= "game_version";
	public const string KEY_ERROR 						= "error";
	public const string KEY_STATUS 						= "status";
	public const string KEY_DATA 						= "data";
	public const string KEY_U_XP 						= "u_xp";
	public const string KEY_U_LEVEL 					= "u_level";
	/// <summary>
	/// The value of KEY_MD5 is "key", so any data that uses this constant carries a field named
	/// "key".
	/// </summary>
	public const string KEY_MD5 						= "key";
	public const string KEY_USER_DATA 					= "user_data";
	public const string KEY_USER_GIFTS 					= "user_gifts";
	public const string KEY_USER_EXT2 					= "user_ext2";
	/// <summary>
	/// KEY_DATA_TYPE names a field. KEY_DATA_TYPE_XML and KEY_DATA_TYPE_JSON are values for that
	/// field, not field names, despite the shared prefix.
	/// </summary>
	public const string KEY_DATA_TYPE 					= "data_type";
	public const string KEY_DATA_TYPE_XML 				= "xml";
	public const string KEY_DATA_TYPE_JSON 				= "json";
	public const string KEY_XP 							= "xp";
	public const string KEY_LEVEL 						= "level";
	public const string KEY_EMAIL 						= "email";
	public const string KEY_USER_NAME 					= "username";
    public const string KEY_FB_USER_NAME                = "fb_username";
	public const string KEY_APP_ID 						= "app_id";
	public const string KEY_USER_DATA_GIFTS 			= "data_gifts";
	public const string KEY_APP_VERSION 				= "app_version";

	public const string KEY_PID 						= "pid";
	public const string KEY_RECEIPT 					= "receipt";
	public const string KEY_SANDBOX 					= "sandbox";
	public const string KEY_PLATFORM 					= "platform";
	public const string KEY_FB_ID 						= "fb_id";
	/// <summary>
	/// The value is "tran_id", not "trans_id". The string, not the constant's name, is what appears
	/// in data.
	/// </summary>
	public const string KEY_TRANS_ID 					= "tran_id";
	public const string KEY_ENVIRONMENT_ID 				= "environment_id";

	public const string KEY_IAP_SDK_VERSION 			= "iap_sdk_version";
    public const string KEY_TYPE = "type";
	public const string KEY_OS 							= "os";
	public const string KEY_VERSION 					= "version";
	public const string KEY_DEVICE 						= "device";
	/// <summary>
	/// KEY_ERROR_CODE ("error_code") and KEY_ERROR ("error") are distinct fields. One is not
	/// shorthand for the other.
	/// </summary>
	public const string KEY_ERROR_CODE 					= "error_code";		

	//	Error reporting.
	public const string STR_ERROR_FACEBOOOK_CONNECT 	= "Unable to connect facebook! ";
	/// <summary>
	/// These are texts for the player. STR_ERROR_CREATE_USER and STR_ERROR_SERVER_CREATE_OR_UPDATE
	/// differ only by the closing "Try again later.", so pick the one whose ending fits the
	/// situation.
	/// </summary>
	public const string STR_ERROR_SERVER_RESPONSE 		= "Unable to connect VelvomexStudios!";
	public const string STR_ERROR_INTERNAL_SERVER 		= "Internal server error occurred while connecting with VelvomexStudios!";
	public const string STR_ERROR_CREATE_USER 			= "Internal server error occurred while saving your state. Try again later.";
    public const string STR_ERROR_SERVER_CREATE_OR_UPDATE 	= "Internal server error occurred while saving your state.";
	public const string STR_ERROR_SERVER_GET_RESPONSE 	= "Internal server error occurred while getting your state. Try again later.";
	public const string STR_ERROR_ALREADY_CONNECTED 	= "This game is already registered with another facebook account.";

    /// <summary>
    /// The array holds ten names at indexes 0 to 9, while the prize ids kPrize1 to kPrize10 run
    /// from 1 to 10. An id must be lowered by one to index this array: kPrize10 reads
    /// PrizeNames[9], and PrizeNames[10] would throw IndexOutOfRangeException. These names differ
    /// from kPrize1Name to kPrize10Name, and no code here keeps the two lists in step. Being a
    /// static array, any code can replace an element, and every later reader sees the change.
    /// </summary>
    public static string[] PrizeNames = new string[]{"Snake", "Vase", "Toy", "Pyramid", "Jackal", "Coptic Jar","Mummy", "Falcon", "Scorpio", "Scarab"};

	/// <summary>
	/// 604800 seconds equals 7 × 24 × 3600.
	/// </summary>
	public const int starterPackTimer = 604800; //Seconds
													
   //GLOBAL DEFINES
	public const int kSizeMaxLevel											= 999;
	/// <summary>
	/// Both upgrade sizes equal UPGRADE_MAX_LEVEL (10) further down.
	/// </summary>
	public const int kSizeCoinUpgrades                  					= 10; 
	public const int kSizeKarmaUpgrades           							= 10;
	/// <summary>
	/// Four special upgrades, matching the four kUpgradeSpecial values 1 to 4 below.
	/// </summary>
	public const int kSizeSpecialUpgrades                               	= 4;

   //IAP REWARDS
	public const int kBundleCoins			       						    = 150;    // Coin Basket
	public const int kBundleBucks			       						    = 15; 	 // Buck Basket
	public const int kBundleGoldBars		       						    = 30;	 	// Gold Bar 
	public const int kBundlePotions			       						    = 5;	   // Potion Basket
	/// <summary>
	/// These kBundle amounts are item counts. The kEBundle and kBBundle groups further down hold
	/// larger counts of the same kinds: 300 coins against 150, and 15 tokens against 8.
	/// </summary>
	public const int kBundleTokens			       						    = 8;



   //UNITY CONTSTANTS
	public const int kCoinTypeBasic 											= 1; 

   //CHIP GLOBAL DEFINES
	public const int kChipTypeBonus												= 1; 
	/// <summary>
	/// The chip types, starting with kChipTypeBonus above, run consecutively from 1 to 10 with no
	/// zero. An int left at its default of 0 is therefore not any chip type.
	/// </summary>
	public const int kChipTypeXP												= 2;   
	public const int kChipTypeMagnet											= 3;
	public const int kChipTypeKarma												= 4;
	public const int kChipTypeBlitz												= 5;
	public const int kChipTypeComet												= 6;
	public const int kChipTypeSidePortal										= 7;
	public const int kChipTypePrize												= 8;
	public const int kChipTypePremium											= 9;
	public const int kChipTypeJoker												= 10;

    //Powerup types also unlocking levels only
    public const int kPowerUpCoinCage          = 1;
    /// <summary>
    /// The power-up ids run from 1 to 13, each used once. These values overlap with the chip types
    /// and other id sets (2 is also kChipTypeXP), so a stored int is only meaningful together with
    /// the set it was taken from.
    /// </summary>
    public const int kPowerUpCoinQuake         = 2;
    public const int kPowerUpMegaDozer         = 3;
    public const int kPowerUpCoinCannon        = 4;
    public const int kPowerUpTornado           = 5;
    public const int kPowerUpQuake				= 6;
    public const int kPowerUpCanon				= 7;
    public const int kPowerUpDozer				= 8;
    public const int kPowerUpWalls				= 9;
    public const int kPowerUpStorm				= 10;
    public const int kPowerUpSuperCanon        = 11;
    public const int kPowerUpSuperMegaDozer    = 12;
    public const int kPowerUpSuperWalls        = 13;

    /// <summary>
    /// The tier starts are spaced ten apart: 1, 11, 21 up to 71, eight in all. Sorted by value they
    /// are Quake, Canon, Dozer, Walls, SuperCannon, SuperMegaDozer, SuperWalls, Storm. That is not
    /// the order of the kPowerUp ids above, where Storm is 10 and SuperCanon is 11.
    /// </summary>
    public const int kQuakeTier                = 1;
    public const int kCanonTier                = 11;
    public const int kDozerTier                = 21;
    public const int kWallsTier                = 31;
    public const int kSuperCannonTier          = 41;
    public const int kSuperMegaDozerTier       = 51;
    public const int kSuperWallsTier           = 61;
    public const int kStormTier                = 71;

    /// <summary>
    /// These are seven display names numbered 1 to 7. The numbers are not the kPowerUp ids above:
    /// kPowerUp2 is "MEGA DOZER", while the id 2 is kPowerUpCoinQuake. By number they pair with
    /// kPowerup1 to kPowerup7 descriptions further down.
    /// </summary>
    public const string kPowerUp1 = "PHARAOH MAGIC";
    public const string kPowerUp2 = "MEGA DOZER";
    public const string kPowerUp3 = "DOZER WALL";
    public const string kPowerUp4 = "SUPER PHARAOH MAGIC";
    public const string kPowerUp5 = "SUPER MEGA DOZER";
    public const string kPowerUp6 = "SUPER DOZER WALL";
    public const string kPowerUp7 = "SAND STORM";

    //Special UpgradeTypes also EXP required for unlocking
	public const int kUpgradeSpecialCoinRegenTime                               = 1;
	public const int kUpgradeSpecialCoinRegenTotal                              = 2;
	public const int kUpgradeSpecialPrizeLuck                                   = 3;
	/// <summary>
	/// Four values in all, the count held in kSizeSpecialUpgrades.
	/// </summary>
	public const int kUpgradeSpecialCoinLuck                                    = 4;

	/// <summary>
	/// Prize ids run from 1 to 10. See PrizeNames for the offset of one when using them as array
	/// indexes.
	/// </summary>
	public const int kPrize1													= 1;
	public const int kPrize2													= 2;
	public const int kPrize3													= 3;
	public const int kPrize4													= 4;
	public const int kPrize5													= 5;
	public const int kPrize6													= 6;
	public const int kPrize7													= 7;
	public const int kPrize8													= 8;
	public const int kPrize9													= 9;
	public const int kPrize10													= 10;

	/// <summary>
	/// Colour variants 0 to 2 share values with PRIZE_COLOR_YELLOW, BLUE and RED. They also match
	/// the last digit of the pfPrize*_vodo names, and the a, b, c order of the pfPrize suffixes.
	/// </summary>
	public const int kColorA													= 0;
	public const int kColorB													= 1;
	public const int kColorC													= 2;

	/// <summary>
	/// kPrize1Name to kPrize10Name pair by number with kPrize1 to kPrize10 and with the words in
	/// the pfPrize asset names (1_candy, 2_puppy and so on). They do not match the PrizeNames array
	/// above.
	/// </summary>
	public const string kPrize1Name												= "Candy";
	public const string kPrize2Name												= "Puppy";
	public const string kPrize3Name												= "Boom Box";
	public const string kPrize4Name												= "Box Of Chocolates";
	public const string kPrize5Name												= "Penguin";
	public const string kPrize6Name												= "Clock";
	public const string kPrize7Name												= "Panda";
	public const string kPrize8Name												= "Car";
	public const string kPrize9Name												= "Monkey";
	public const string kPrize10Name											= "Jester";

	/// <summary>
	/// This matches the 40 entries in achievementIds and in achievementIdIOS, and the achievement
	/// indexes kCoinCollector (0) to kThumbsup (39) below. Every index is therefore valid in both
	/// arrays. Keeping that true when an achievement is added means changing this count, both
	/// arrays and the index list together.
	/// </summary>
	public const int kMaxAchievements											= 40;
	/// <summary>
	/// 0 is also the default value of an int, so an achievement state that was never set reads as
	/// locked.
	/// </summary>
	public const int kAchievementLocked											= 0;
	public const int kAchievementUnLocked										= 1;
	public const int kAchievementProcessed										= 2;

	/// <summary>
	/// These indexes are zero-based, unlike most id groups in this class, so they can index
	/// achievementIds directly. kCoinCollector (0) is the first entry and kThumbsup (39) the last.
	/// </summary>
	public const int kCoinCollector												= 0;
	public const int kCoinAccumulator											= 1;
	public const int kCoinBanker												= 2;
	public const int kCoinPlayer												= 3;
	public const int kHighRoller												= 4;
	public const int kCoinHoarder												= 5;
	public const int kCoinShark													= 6;
	public const int kCoinKing													= 7;
	public const int kCoinEmperor												= 8;
	public const int kMillionaire												= 9;
	public const int kFirstStep													= 10;
	public const int kNewKid													= 11;
	public const int kTheWolf													= 12;
	public const int kTheBoss													= 13;
	public const int kCoinMaster												= 14;
	public const int kCasinoLord												= 15;
	public const int kSnorkeler													= 16;
	public const int kCaptain													= 17;
	public const int kAquaman													= 18;
	public const int kHunter													= 19;
	public const int kPaladin													= 20;
	public const int kUnlocker													= 21;
	public const int kMasterQuester												= 22;
	public const int kDreamer													= 23;
	public const int kWayfarer													= 24;
	public const int kAdventurer												= 25;
	public const int kLegendary													= 26;
	public const int kPlatinumChip												= 27;
	public const int kTinkerer													= 28;
	public const int kManipulator												= 29;
	public const int kUpgrader													= 30;
	public const int kMaxedOut													= 31;
	public const int kTrader													= 32;
	public const int kGameShow													= 33;
	public const int kOneArmBandit												= 34;
	public const int kMythical													= 35;
	public const int kPowerUp													= 36;
	public const int kBottled													= 37;
	public const int kSupporter													= 38;
	public const int kThumbsup													= 39;

	// Card information
	public const int kBonusCoinCell												= 1;
	/// <summary>
	/// Card cell types run from 1 to 11. ALL_CARDS_REVEALED (-1) lies outside this range, so it
	/// cannot be mistaken for a cell type.
	/// </summary>
	public const int kBucksCell													= 2;
	public const int kPrizeCell													= 3;
	public const int kCoinUpgrade												= 4;
	public const int kKarmaUpgrade												= 5;
	public const int kSpecialUpgrade											= 6;
	public const int kCoinCell													= 7;
	public const int kDimondCell												= 8;
	public const int kWinSlot													= 9;
	public const int kSpinWheel													= 10;
	public const int kBottle													= 11;

	//Quest Cards
	public const float kShieldRumbleQuakeLevel									= 2.0f;

    /// <summary>
    /// These titles are shared by every locked and unlocked description pair below.
    /// </summary>
    public const string kLockedTitle    = "Tip:";
    public const string kUnlockedTitle = "Congratulations!";

	/// <summary>
	/// Line breaks are written into these strings as \n, so the break points are part of the text.
	/// Rewording a description may need its break moved too.
	/// </summary>
	public const string kCannonLockedDescription								= "Arr, what be a little cannon fire\nwithout some booty?!";
	public const string kCannonUnlockedDescription								= "The Coin Cannon will now shoot\n coins out after cannon balls.";

	public const string kShieldLockedDescription								= "Safety goes hand-in-hand\nwith the need for speed.";
	public const string kShieldUnlockedDescription								= "The dozer will move faster now\nwhen the Coin Shield is activated.";

	public const string kDozerLockedDescription									= "Now you're thinking with\n portals!";
	public const string kDozerUnlockedDescription								= "The Mega Dozer now creates\n portals on the sides of the table.";

	public const string kTornadoLockedDescription								= "Say goodbye to Kansas, Dorothy!";
	public const string kTornadoUnlockedDescription								= "You've unlocked the Coin Tornado.";

	public const double kSecondsToRecordSession									= 600; // 10 Minutes => 10 * 60 seconds.
														     					 
	//Quest Cards

	public const double kSecondsToFreeSpinToken		                            = 866000;
	/// <summary>
	/// The targets written in these texts, such as 100 coins or one win, are plain text. No
	/// constant in this class feeds them, so changing a quest target does not update its wording.
	/// </summary>
	public const string kQuest1Description										= "Bank 100 coins to begin the pharaohic quests.";
	public const string kQuest2Description										= "Let's go Party. Win once on Party Slot to proceed.";
	public const string kQuest3Description										= "Collect one Red Sparac before it slips away.";

	/// <summary>
	/// The pairs numbered 1 to 7 follow kPowerUp1 to kPowerUp7. Each unlocked text starts with
	/// "CONGRATULATIONS!", a newline and a run of tab characters. How far the tabs indent the
	/// second line depends on the text component that draws them.
	/// </summary>
	public const string kPowerup1LockedDescription								= "Pharaoh's Magic can unleash the fire balls.";
	public const string kPowerup1UnlockedDescription							= "CONGRATULATIONS! \n \t\t\t\t\t\t\t\t\t\t\t\t\t\t\tPharaoh's Magic can unleash the fire balls.";
	
	public const string kPowerup2LockedDescription								= "Push the dozer, win big and sober.";
	public const string kPowerup2UnlockedDescription							= "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tYour Mega Dozer will extend to the mid of table to push maximum coins.";
	
	public const string kPowerup3LockedDescription								= "Let's get the wall out to get the treasure get in.";
	public const string kPowerup3UnlockedDescription							= "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tDozer Wall can now summon walls on the sides of your table";
	
	public const string kPowerup4LockedDescription								= "A super pharaoh can win all he can get his hands on.";
	public const string kPowerup4UnlockedDescription							= "CONGRATULATIONS! \n \t\t\t\t\t\t\t\t\t\t\t\t\t\t\tPharaoh's Magic can unleash the fire balls and coins.";
	
	public const string kPowerup5LockedDescription								= "Be a Super Pharaoh. Let's get the most out of it.";
	public const string kPowerup5UnlockedDescription							= "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tSuper Mega Dozer will extend to the mid of table, creates a portal along the sides.";
	
	public const string kPowerup6LockedDescription								= "Super pharaoh's have super dozer walls.";
	public const string kPowerup6UnlockedDescription							= "CONGRATULATIONS!\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tSuper Dozer wall, summon walls on sides of the table and speed up your dozer.";
	
	public const string kPowerup7LockedDescription								= "May the winds flow in favor of the pharaoh!";
	public const string kPowerup7UnlockedDescription							= "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tAn egyptian Sandstorm will blow-bank your coins.";
	
	//Product Ids
	public const float kPidCoins_d0_v50_price									= 0.99f;
	/// <summary>
	/// Stored as float, each price holds the nearest binary value rather than exactly 0.99.
	/// Formatting it with two decimals prints the written price, but adding many such values can
	/// stray in the last digit.
	/// </summary>
	public const float kPidCoins_d20_v50_price									= 0.99f;
	public const float kPidCoins_d0_v300_price									= 4.99f;
	public const float kPidCoins_d20_v300_price									= 3.99f;
	public const float kPidCoins_d0_v650_price									= 9.99f;
	public const float kPidCoins_d20_v650_price									= 7.99f;
	public const float kPidCoins_d0_v1500_price									= 19.99f;
	public const float kPidCoins_d20_v1500_price								= 15.99f;
	public const float kPidCoins_d0_v4000_price									= 49.99f;
	public const float kPidCoins_d20_v4000_price								= 39.99f;
	public const float kPidPartyBucks_d0_v200_price								= 19.99f;
	public const float kPidPartyBucks_d20_v200_price							= 15.99f;
	public const float kPidPartyBucks_d0_v30_price								= 4.99f;
	public const float kPidPartyBucks_d20_v30_price								= 3.99f;
	public const float kPidPartyBucks_d0_v65_price								= 9.99f;
	public const float kPidPartyBucks_d20_v65_price								= 7.99f;
	public const float kPidPartyBucks_d0_v75_price								= 9.99f;
	public const float kPidPartyBucks_d20_v75_price								= 7.99f;
	public const float kPidPartyBucks_d0_v10_price								= 1.99f;
    public const float kPidSpinTokens_d0_100_price                              = 19.99f;
    public const float kPidSpinTokens_d20_100_price                             = 15.99f;
	public const float kPidSpinTokens_d0_15_price								= 4.99f;
	public const float kPidSpinTokens_d20_15_price								= 3.99f;
	public const float kPidSpinTokens_d0_35_price         						= 9.99f;
	public const float kPidSpinTokens_d20_35_price								= 7.99f;
	public const float kPidPotions_d0_v1_price									= 0.99f;
	public const float kPidPotions_d0_v4_price         						    = 1.99f;
	public const float kPidPotions_d0_v15_price									= 4.99f;
	public const float kPidPotions_d20_v15_price								= 3.99f;
	public const float kPidGoldBars_d0_v200_price								= 4.99f;
	public const float kPidGoldBars_d20_v200_price								= 3.99f;
	public const float kPidGoldBars_d0_v500_price								= 9.99f;
	public const float kPidGoldBars_d20_v500_price								= 7.99f;
	public const float kPidGoldBars_d0_v1200_price								= 19.99f;
	public const float kPidGoldBars_d20_v1200_price								= 15.99f;
    /// <summary>
    /// These items have a single price each, with no d0 or d20 variant.
    /// </summary>
    public const float kPidBronzeKey_price                                      = 4.99f;
    public const float kPidStarterPack_price                                    = 9.99f;
    public const float kPidIBundle_price                                        = 4.99f;
    public const float kPidEBundle_price                                        = 9.99f;
    public const float kPidBBundle_price                                        = 19.99f;
	
	/// <summary>
	/// Each store id from kPidIBundle to kPidStarterPack has a price constant named the same with
	/// _price added. For example, kPidCoins_d20_v300 pairs with kPidCoins_d20_v300_price. That
	/// pairing exists only in the names; no code here links an id to its price.
	/// </summary>
	public const string kPidIBundle =              	    						    "k_coinparty_pharaoh_dozer_slot_iBundle";
	public const string kPidEBundle =											    "k_coinparty_pharaoh_dozer_slot_eBundle";
	public const string kPidBBundle =											    "k_coinparty_pharaoh_dozer_slot_bBundle";
    public const string kPidBronzeKey                                               = "k_coinparty_pharaoh_dozer_slot_BronzeKey_d0_v1";
	public const string kPidCoins_d0_v50 										= "k_coinparty_pharaoh_dozer_slot_Coins_d0_v50";
	public const string kPidCoins_d20_v50 										= "k_coinparty_pharaoh_dozer_slot_Coins_d20_v50";
	public const string kPidCoins_d0_v300 										= "k_coinparty_pharaoh_dozer_slot_Coins_d0_v300";
	public const string kPidCoins_d20_v300 										= "k_coinparty_pharaoh_dozer_slot_Coins_d20_v300";
	public const string kPidCoins_d0_v650 										= "k_coinparty_pharaoh_dozer_slot_Coins_d0_v650";
	public const string kPidCoins_d20_v650 										= "k_coinparty_pharaoh_dozer_slot_Coins_d20_v650";
	public const string kPidCoins_d0_v1500 										= "k_coinparty_pharaoh_dozer_slot_Coins_d0_v1500";
	public const string kPidCoins_d20_v1500 									= "k_coinparty_pharaoh_dozer_slot_Coins_d20_v1500";
	public const string kPidCoins_d0_v4000 										= "k_coinparty_pharaoh_dozer_slot_Coins_d0_v4000";
	public const string kPidCoins_d20_v4000 									= "k_coinparty_pharaoh_dozer_slot_Coins_d20_v4000";
	public const string kPidPotions_d0_v1										= "k_coinparty_pharaoh_dozer_slot_Potions_d0_v1";
	public const string kPidPotions_d0_v4         								= "k_coinparty_pharaoh_dozer_slot_Potions_d0_v4";
	public const string kPidPotions_d0_v15 										= "k_coinparty_pharaoh_dozer_slot_Potions_d0_v15";
	public const string kPidPotions_d20_v15 									= "k_coinparty_pharaoh_dozer_slot_Potions_d20_v15";
	public const string kPidPartyBucks_d0_v200 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v200";
	public const string kPidPartyBucks_d20_v200 								= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v200";
	public const string kPidPartyBucks_d0_v30 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v30";
	public const string kPidPartyBucks_d20_v30 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v30";
	public const string kPidPartyBucks_d0_v10 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v10";
	public const string kPidPartyBucks_d0_v75 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v75";
	public const string kPidPartyBucks_d20_v75 									= "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v75";
	/// <summary>
	/// The constant names kPidSpinTokens_d0_100 and kPidSpinTokens_d20_100 lack the "v" that their
	/// values contain ("…_v100"). Only the value is data.
	/// </summary>
	public const string kPidSpinTokens_d0_100          							= "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v100";
    public const string kPidSpinTokens_d20_100                                  = "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v100";
	public const string kPidSpinTokens_d0_15 									= "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v15";
	public const string kPidSpinTokens_d20_15 									= "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v15";
	public const string kPidSpinTokens_d0_35 									= "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v35";
	public const string kPidSpinTokens_d20_35 									= "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v35";
	public const string kPidGoldBars_d0_v200 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v200";
	public const string kPidGoldBars_d20_v200 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v200";
	public const string kPidGoldBars_d0_v500 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v500";
	public const string kPidGoldBars_d20_v500 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v500";
	public const string kPidGoldBars_d0_v1200 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v1200";
	public const string kPidGoldBars_d20_v1200 									= "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v1200";
    public const string kPidStarterPack                                         = "k_coinparty_pharaoh_dozer_slot_starterpack";
    /// <summary>
    /// These are short ids with no _price partner. They share none of the long prefix of the store
    /// ids above, so the two kinds can be told apart by value.
    /// </summary>
    public const string kPidFreeCoins                                           = "free_coins";
    public const string kPidFreeBucks                                           = "free_bucks";
    public const string kPidFreeSpinTokens                                      = "free_spinTokens";

    public const string kAdjustAppToken                                         = "YOUR_ADJUST_APP_TOKEN";
    public const string kAdjustIAPSuccessEvent                                  = "YOUR_ADJUST_IAP_EVENT_TOKEN";


	/// <summary>
	/// Reward types run from 1 to 7. The values overlap other id sets: kRewardPrize and
	/// kChipTypeComet are both 6.
	/// </summary>
	public const int kRewardCoin												= 1;
	public const int kRewardBuck												= 2;
	public const int kRewardGoldBar												= 3;
	public const int kRewardSpinToken											= 4;
	public const int kRewardPotion												= 5;
	public const int kRewardPrize												= 6;
	public const int kRewardDiamond												= 7;

	/// <summary>
	/// Product types run from 1 to 4. They are a separate set from the reward types above, despite
	/// overlapping values.
	/// </summary>
	public const int kProdTypeCoins												= 1;
	public const int kProdTypeDollars											= 2;
	public const int kProdTypeRewardTickets										= 3;
	public const int kProdTypeSpinTokens										= 4;

	//Constants 
	public const int kSlot1														= 1;
	/// <summary>
	/// Slot numbers run from 1 to 11, starting at kSlot1 above.
	/// </summary>
	public const int kSlot2														= 2;
	public const int kSlot3														= 3;
	public const int kSlot4														= 4;
	public const int kSlot5														= 5;
	public const int kSlot6														= 6;
	public const int kSlot7														= 7;
	public const int kSlot8														= 8;
	public const int kSlot9														= 9;
	public const int kSlot10													= 10;
	public const int kSlot11													= 11;
    
    //LandScape.cs
	public const string kTagSmallCoin											= "smallCoin";
	/// <summary>
	/// If used as Unity tags, each value must also be defined in the project's tag list. Comparing
	/// a GameObject with a tag that is not defined raises an error at run time, and the comparison
	/// is case-sensitive.
	/// </summary>
	public const string kTagDropZone											= "dropZone";
	public const string kTagDropZonePlate										= "dropZonePlate";
	public const string kTagPrize												= "prize";
	public const string kTagBonusCoin											= "bonusCoin";
	public const string kTagPremiumCoin											= "premiumCoin";
	public const string kTagXPCoin												= "xpCoin";
	public const string kTagKarmaCoin											= "karmaCoin";
	public const string kTagPrizeCoin											= "prizeCoin";
	public const string kTagBlitzCoin											= "blitzCoin";
	public const string kTagJokerCoin											= "jokerCoin";
	public const string kTagPortalCoin											= "portalCoin";
	public const string kTagCometCoin											= "cometCoin";
	public const string kTagSpinToken											= "spinToken";
	public const string kTagBurntCoin											= "burntCoin";
	public const string kTagMagnetCoin											= "magnetCoin";
	public const string kTagCoin25												= "coin25";
	public const string kTagPotion												= "potion";
	public const string kTagJungleFence											= "jungleFence";
    public const string kTagPotionsAdjust                                       = "iosPriceErrorLabel";

	/// <summary>
	/// Limiter modes run from 1 to 3, with no 0.
	/// </summary>
	public const int kLimiterModeIdle											= 1;
	public const int kLimiterModeWaiting										= 2;
	public const int kLimiterModeFilling										= 3;
    
	//	Particles
	public const string pfCoinTypeBasic											= "Basic";
	/// <summary>
	/// Some values differ from the constant names: pfCoinTypeSidePortal is "Portal" and
	/// pfCoinTypeJoker is "Jester". Renaming an asset therefore means changing the value, not the
	/// constant.
	/// </summary>
	public const string pfCoinTypeBonus											= "Bonus";
	public const string pfCoinTypeXP											= "XP";
	public const string pfCoinTypeMagnet										= "Magnet";
	public const string pfCoinTypeKarma											= "Karma";
	public const string pfCoinTypeBlitz											= "Blitz";
	public const string pfCoinTypeComet											= "Comet";
	public const string pfCoinTypeSidePortal									= "Portal";
	public const string pfCoinTypePrize											= "Prize";
	public const string pfCoinTypePremium										= "Premium";
	public const string pfCoinTypeJoker											= "Jester";
	public const string pfCoinTypeBurnt											= "Burnt";
	public const string pfPotion												= "potion";
	public const string pfCoin25												= "coins_25";
	public const string pfSpinToken												= "SpinToken";

	//	Prizes
	public const string pfPrize1a 												= "1_candy_a";
	/// <summary>
	/// The number prefix is the prize id, 1 to 10. The a, b and c lists that follow use the same
	/// ten words with the suffix changed.
	/// </summary>
	public const string pfPrize2a												= "2_puppy_a";
	public const string pfPrize3a												= "3_boomBox_a";
	public const string pfPrize4a												= "4_chocolates_a";
	public const string pfPrize5a												= "5_penguin_a";
	public const string pfPrize6a												= "6_clock_a";
	public const string pfPrize7a												= "7_panda_a";
	public const string pfPrize8a												= "8_car_a";
	public const string pfPrize9a												= "9_monkey_a";
	public const string pfPrize10a												= "10_jester_a";

	public const string pfPrize1b												= "1_candy_b";
	public const string pfPrize2b												= "2_puppy_b";
	public const string pfPrize3b												= "3_boomBox_b";
	public const string pfPrize4b												= "4_chocolates_b";
	public const string pfPrize5b												= "5_penguin_b";
	public const string pfPrize6b												= "6_clock_b";
	public const string pfPrize7b												= "7_panda_b";
	public const string pfPrize8b												= "8_car_b";
	public const string pfPrize9b												= "9_monkey_b";
	public const string pfPrize10b												= "10_jester_b";

	public const string pfPrize1c												= "1_candy_c";
	public const string pfPrize2c												= "2_puppy_c";
	public const string pfPrize3c												= "3_boomBox_c";
	public const string pfPrize4c												= "4_chocolates_c";
	public const string pfPrize5c												= "5_penguin_c";
	public const string pfPrize6c												= "6_clock_c";
	public const string pfPrize7c												= "7_panda_c";
	public const string pfPrize8c												= "8_car_c";
	public const string pfPrize9c												= "9_monkey_c";
	public const string pfPrize10c												= "10_jester_c";

	//	Prize Voldo 
	public const string pfPrize1a_vodo 											= "Prize_1_0";
	/// <summary>
	/// The form is Prize_&lt;id&gt;_&lt;colour&gt;. The first number is the prize id from 1 to 10,
	/// and the second is 0, 1 or 2, the values of kColorA to kColorC. So pfPrize7b_vodo is
	/// "Prize_7_1".
	/// </summary>
	public const string pfPrize2a_vodo											= "Prize_2_0";
	public const string pfPrize3a_vodo											= "Prize_3_0";
	public const string pfPrize4a_vodo											= "Prize_4_0";
	public const string pfPrize5a_vodo											= "Prize_5_0";
	public const string pfPrize6a_vodo											= "Prize_6_0";
	public const string pfPrize7a_vodo											= "Prize_7_0";
	public const string pfPrize8a_vodo											= "Prize_8_0";
	public const string pfPrize9a_vodo											= "Prize_9_0";
	public const string pfPrize10a_vodo											= "Prize_10_0";

	public const string pfPrize1b_vodo											= "Prize_1_1";
	public const string pfPrize2b_vodo											= "Prize_2_1";
	public const string pfPrize3b_vodo											= "Prize_3_1";
	public const string pfPrize4b_vodo											= "Prize_4_1";
	public const string pfPrize5b_vodo											= "Prize_5_1";
	public const string pfPrize6b_vodo											= "Prize_6_1";
	public const string pfPrize7b_vodo											= "Prize_7_1";
	public const string pfPrize8b_vodo											= "Prize_8_1";
	public const string pfPrize9b_vodo											= "Prize_9_1";
	public const string pfPrize10b_vodo											= "Prize_10_1";

	public const string pfPrize1c_vodo											= "Prize_1_2";
	public const string pfPrize2c_vodo											= "Prize_2_2";
	public const string pfPrize3c_vodo											= "Prize_3_2";
	public const string pfPrize4c_vodo											= "Prize_4_2";
	public const string pfPrize5c_vodo											= "Prize_5_2";
	public const string pfPrize6c_vodo											= "Prize_6_2";
	public const string pfPrize7c_vodo											= "Prize_7_2";
	public const string pfPrize8c_vodo											= "Prize_8_2";
	public const string pfPrize9c_vodo											= "Prize_9_2";
	public const string pfPrize10c_vodo											= "Prize_10_2";

	//	Constants %'s

	public const int NeededPrizeProbabality										= 12;
	/// <summary>
	/// Read as chances out of 100, per the heading above, NeededPrizeProbabality is 12 in 100 and
	/// AllQuestPrizeBuyProbabality is 40 in 100. No constant here fixes that scale.
	/// </summary>
	public const int AllQuestPrizeProbabality									= 8;
	public const int AllQuestPrizeBuyProbabality								= 40;

	public const int VidoeTuotialVisibilityLevel								= 3;

	//	Free Coins
	public const int FreeCoinVisibilityThreshold								= 10;
	
	//MODEL DATA
	public static int kBronzeKey = 1;
	/// <summary>
	/// These are static fields, not consts. Any code can reassign them, and callers read the
	/// current value rather than a copy made at compile time. They rise 1, 2, 3 from bronze to
	/// golden.
	/// </summary>
	public static int kSilverKey = 2;
	public static int kGoldenKey = 3;

	/// <summary>
	/// The kSBundle values equal the kBBundle values item for item: 600 coins, 12 potions, 50
	/// bucks, 30 tokens and 300 gold bars.
	/// </summary>
	public const int kEBundleCoins			       								= 300;    // Coin Basket
	public const int kEBundlePotions			       							= 6;	   // Potion Basket
	public const int kEBundleBucks			       								= 30; 	 // Buck Basket
	public const int kEBundleTokens			       								= 15;	 // ST Basket
	public const int kBBundleCoins			       								= 600;    // Coin Basket
	public const int kBBundlePotions			       							= 12;	   // Potion Basket
	public const int kBBundleBucks			      								= 50; 	 // Buck Basket
	public const int kBBundleTokens			       								= 30;	// ST Basket
	public const int kBBundleGoldBar		       	     						    = 300;
	public const int kSBundleCoins			       								= 600;    // Coin Basket
	public const int kSBundlePotions			       							= 12;	   // Potion Basket
	public const int kSBundleBucks			    	   							= 50; 	 // Buck Basket
	public const int kSBundleTokens			      							  	= 30;	// ST Basket
	public const int kSBundleGoldBar                					        = 300;

	//------BRONZE KEY RELATED
	public const int kSecsInTwoDays                                             = 172800;
	/// <summary>
	/// kSecsInTwoDays above is 2 × 86400 = 172800 seconds.
	/// </summary>
	public const int kEKarmaFill							     				= 100;
	public const int kECoinFill									     			= 25;
	public const int kEPrizeFill									    		= 99;
	/// <summary>
	/// This is a negative value, outside every card cell type (1 to 11) and every zero-based index.
	/// Code can compare against it without colliding with a real card.
	/// </summary>
	public const int ALL_CARDS_REVEALED                                         = -1;
	/// <summary>
	/// Each event reward value equals the number in its name.
	/// </summary>
	public const int eventRewardCoins25											= 25;
	public const int eventRewardCoins50 										= 50;
	public const int eventRewardGoldBars10 										= 10;
	public const int eventRewardGoldBars20 										= 20;









    //FORTUNE WHEEL & PICK PRIZE
	public const int PRIZE_COLOR_YELLOW 										= 0;
	/// <summary>
	/// These carry the same values as kColorA, kColorB and kColorC.
	/// </summary>
	public const int PRIZE_COLOR_BLUE 											= 1;
	public const int PRIZE_COLOR_RED 											= 2;
    
	//UPGRADES
	public const int SLOT_STATE_NONE											= 0;
	/// <summary>
	/// 0 is the default value of an int, so a slot state that was never set reads as
	/// SLOT_STATE_NONE.
	/// </summary>
	public const int SLOT_STATE_RESEARCHING										= 1;
	public const int SLOT_STATE_MAXED											= 2;

	/// <summary>
	/// This equals kSizeCoinUpgrades and kSizeKarmaUpgrades.
	/// </summary>
	public const int UPGRADE_MAX_LEVEL 											= 10;
	public const int MULTIPLY_FACTOR											= 5;
	public const int UPCOMING_BUY_PRICE											= 5;
	public const int UPCOMING_RANDOM_BUY_PRICE_BUCKS							= 3;
	
	//GAME COLORS
	
	public static Color ColorQuestPage_Default = new Color( 0.2627451f, 0.16078432f, 0.07058824f);
	/// <summary>
	/// Each channel is a byte value over 255, since Unity's Color takes 0 to 1. For example,
	/// ColorQuestPage_Default is 67/255, 41/255, 18/255. The three-argument constructor sets alpha
	/// to 1. These are static fields, so assigning a new Color to one changes it for every later
	/// reader.
	/// </summary>
	public static Color ColorQuestPage_1       = new Color( 0.105882354f, 0.3372549f, 0.54509807f);
	public static Color ColorQuestPage_2       = new Color( 0.3882353f, 0.105882354f, 0.17254902f);
	public static Color ColorQuestPage_3       = new Color( 0.18039216f, 0.4745098f, 0f);
	public static Color ColorQuestPage_4       = new Color( 0.4509804f, 0.27058825f, 0.5372549f);
	public static Color ColorQuestPage_5       = new Color( 0.25490198f, 0.1254902f, 0f);
	public static Color ColorQuestPage_6       = new Color( 0.08627451f, 0.4117647f, 0.34901962f);
	public static Color ColorQuestPage_7       = new Color( 0.3137255f, 0.35686275f, 0f );




    //Google play game services

    public const string leaderBoardIdGoogle = "YOUR_GOOGLE_LEADERBOARD_ID";
    public const string leaderBoardIdAmazon = "YOUR_IOS_LEADERBOARD_ID";
    public const string leaderBoardIdIOS =    "YOUR_IOS_LEADERBOARD_ID";


    /// <summary>
    /// The array has forty entries at indexes 0 to 39, matching kMaxAchievements and the
    /// achievement index constants. Being static, any code can replace an element at run time.
    /// </summary>
    public static string[] achievementIds = new string[] {

        "YOUR_GOOGLE_ACHIEVEMENT_ID_01",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_02",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_03",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_04",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_05",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_06",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_07",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_08",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_09",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_10",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_11",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_12",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_13",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_14",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_15",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_16",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_17",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_18",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_19",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_20",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_21",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_22",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_23",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_24",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_25",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_26",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_27",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_28",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_29",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_30",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_31",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_32",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_33",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_34",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_35",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_36",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_37",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_38",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_39",
        "YOUR_GOOGLE_ACHIEVEMENT_ID_40"
    };


    /// <summary>
    /// This has the same length as achievementIds. An entry here and one there correspond only by
    /// sharing an index.
    /// </summary>
    public static string[] achievementIdIOS = new string[] {

        "YOUR_IOS_ACHIEVEMENT_ID_01",
        "YOUR_IOS_ACHIEVEMENT_ID_02",
        "YOUR_IOS_ACHIEVEMENT_ID_03",
        "YOUR_IOS_ACHIEVEMENT_ID_04",
        "YOUR_IOS_ACHIEVEMENT_ID_05",
        "YOUR_IOS_ACHIEVEMENT_ID_06",
        "YOUR_IOS_ACHIEVEMENT_ID_07",
        "YOUR_IOS_ACHIEVEMENT_ID_08",
        "YOUR_IOS_ACHIEVEMENT_ID_09",
        "YOUR_IOS_ACHIEVEMENT_ID_10",
        "YOUR_IOS_ACHIEVEMENT_ID_11",
        "YOUR_IOS_ACHIEVEMENT_ID_12",
        "YOUR_IOS_ACHIEVEMENT_ID_13",
        "YOUR_IOS_ACHIEVEMENT_ID_14",
        "YOUR_IOS_ACHIEVEMENT_ID_15",
        "YOUR_IOS_ACHIEVEMENT_ID_16",
        "YOUR_IOS_ACHIEVEMENT_ID_17",
        "YOUR_IOS_ACHIEVEMENT_ID_18",
        "YOUR_IOS_ACHIEVEMENT_ID_19",
        "YOUR_IOS_ACHIEVEMENT_ID_20",
        "YOUR_IOS_ACHIEVEMENT_ID_21",
        "YOUR_IOS_ACHIEVEMENT_ID_22",
        "YOUR_IOS_ACHIEVEMENT_ID_23",
        "YOUR_IOS_ACHIEVEMENT_ID_24",
        "YOUR_IOS_ACHIEVEMENT_ID_25",
        "YOUR_IOS_ACHIEVEMENT_ID_26",
        "YOUR_IOS_ACHIEVEMENT_ID_27",
        "YOUR_IOS_ACHIEVEMENT_ID_28",
        "YOUR_IOS_ACHIEVEMENT_ID_29",
        "YOUR_IOS_ACHIEVEMENT_ID_30",
        "YOUR_IOS_ACHIEVEMENT_ID_31",
        "YOUR_IOS_ACHIEVEMENT_ID_32",
        "YOUR_IOS_ACHIEVEMENT_ID_33",
        "YOUR_IOS_ACHIEVEMENT_ID_34",
        "YOUR_IOS_ACHIEVEMENT_ID_35",
        "YOUR_IOS_ACHIEVEMENT_ID_36",
        "YOUR_IOS_ACHIEVEMENT_ID_37",
        "YOUR_IOS_ACHIEVEMENT_ID_38",
        "YOUR_IOS_ACHIEVEMENT_ID_39",
        "YOUR_IOS_ACHIEVEMENT_ID_40"
    };


    //PLAYNOMICS
    public const long playNomicsAppid_google = 0L;
    public const long playNomicsAppid_amazon = 0L;
    public const long playNomicsAppid_ios = 0L;
    public const string playNomicsApiKey_google = "YOUR_PLAYNOMICS_API_KEY_GOOGLE";
    public const string playNomicsApiKey_amazon = "YOUR_PLAYNOMICS_API_KEY_AMAZON";
    public const string playNomicsApiKey_ios = "YOUR_PLAYNOMICS_API_KEY_IOS";

    //WP AB TEST
    public const string kWPAdAppId = "YOUR_WP_AD_APP_ID";
    public const string kWPAdUnitId = "YOUR_WP_AD_UNIT_ID";


    //Tutorial Actions
    public const int TUTORIAL_UPGRADE_TIME  = 5;
    /// <summary>
    /// TUTORIAL_PRIZE_ID equals kPrize1, and TUTORIAL_PRIZE_COLOR equals kColorC and
    /// PRIZE_COLOR_RED. Under the prize asset naming, that pair corresponds to pfPrize1c and
    /// pfPrize1c_vodo.
    /// </summary>
    public const int TUTORIAL_PRIZE_ID      = 1;
    public const int TUTORIAL_PRIZE_COLOR   = 2;


    //Tables
    public const int numberOfTables = 2;
	/// <summary>
	/// The table ids are 0 and 1, that is 0 to numberOfTables - 1, so they fit as indexes of an
	/// array of length numberOfTables. Keeping that fit when a table is added means a new id of 2
	/// and numberOfTables raised to 3.
	/// </summary>
	public const int TableIdOcean = 0;
	public const int TableIdJungle = 1;

    //Tasks
    public const int USER_CREATION = 0;
    /// <summary>
    /// The two task values are 0 and 1. USER_CREATION is 0, the default of an int, so an unset task
    /// value reads as creation.
    /// </summary>
    public const int USER_UPDATION = 1;
}
