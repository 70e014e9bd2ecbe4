/*
 * Caches and persists the player's saved game state through one scene-persistent singleton:
 * currencies, level and XP, quest card bit masks, table items and prizes, upgrades, achievements,
 * settings flags, purchase bookkeeping and ad-network ids. Most values follow one lazy pattern. A
 * getter sees its field still at a not-loaded sentinel and reads the key from PlayPrefs; if
 * nothing is stored, it falls back to a default, a cMasterPrefsConverter result or a gPlayer data
 * field, usually writing that fallback back at once. Setters update the field and write through,
 * and bools are kept as the strings "true"/"false". InitializeAllMasterPrefs touches the getters
 * to force that first load behind a marker key, and RepopulateAllMasterPrefs deletes keys and
 * clears fields before running it again. GetStateJsonForServer and SetStateFromServerJson move the
 * same keys to and from one JSON object, the latter only when the stored and incoming UserFbId
 * match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class cMasterPrefs : MonoBehaviour
{
	/// <summary>
	/// Float sentinels for LoginDailogShownTime, declared as int and widened to -1f and -2f when
	/// compared with the float field: -1 means the field has not been loaded, and -2 is the default
	/// handed to GetFloat so a missing key can be recognised.
	/// </summary>
	private const int FLOAT_NOT_INITIALIZED = -1;
	private const int FLOAT_NOT_SAVED = -2;
	/// <summary>
	/// Integer sentinels: an int field at -1 has not been read from storage yet, and -2 is passed
	/// as the GetInt default so the getter can tell a missing key from a saved value. A real stored
	/// value of -1 therefore looks unloaded and is re-read on each access, and a stored -2 sends
	/// the getter down its fallback path again.
	/// </summary>
	private const int INT_NOT_INITIALIZED = -1;
	private const int INT_NOT_SAVED = -2;
	/// <summary>
	/// Default stored for TutorialInfo when no value has been saved yet.
	/// </summary>
	private const int INT_NON_TOTURIAL_SHOWN = 0;
	/// <summary>
	/// String sentinels for the bool-as-string and text fields: STRING_NOT_INITIALIZED marks a
	/// field not yet read, and STRING_NOT_SAVED is the GetString default that signals a missing
	/// key.
	/// </summary>
	private const string STRING_NOT_INITIALIZED = "STRING_NOT_INITIALIZED";
	private const string STRING_NOT_SAVED = "STRING_NOT_SAVED";

	/// <summary>
	/// Missing-key marker for NotificationInfo, and the value AppReviewed stores when
	/// gPlayer.dataExt is null.
	/// </summary>
	private const string kStringNotFound = "kStringNotFound";
	/// <summary>
	/// Bools are persisted as these two strings; the getters compare against kStringTrue, so any
	/// other stored text reads as false.
	/// </summary>
	private const string kStringTrue = "true";
	private const string kStringFalse = "false";
	/// <summary>
	/// Value written to AppReviewed by SetReviewDialogAccepted and tested by
	/// IsReviewDialogAccepted.
	/// </summary>
	private const string kAppReviewed = "kAppReviewed";
	/// <summary>
	/// Default returned by OldUserDeviceToken when nothing is stored; it is not written back.
	/// </summary>
	private const string kDeviceTokenDefault = "0";
	/// <summary>
	/// Serves as both the key and the value of the one-time conversion marker:
	/// HaveOldPrefsConvertedToMaster is true only when the key holds this same string.
	/// </summary>
	private const string kOldPrefsConverted = "kOldPrefsConverted";

	/// <summary>
	/// Key for FallBackUrl; it is not part of the server state JSON.
	/// </summary>
	private const string MPK_FALLBACK_URL = "MPK_FALLBACK_URL";

	/// <summary>
	/// Key for the JSON list of purchases not yet awarded, kept by NonAwardedIAPS.
	/// </summary>
	private const string MPK_NON_AWARDED_IAPS = "MPK_NON_AWARDED_IAPS";

	/// <summary>
	/// Keys for JSON-serialised collections: table item lists, prize dictionaries keyed by prize
	/// id, and upgrade dictionaries keyed by upgrade id.
	/// </summary>
	private const string MPK_OCEAN_TABLE_ITEMS		= "MPK_OCEAN_TABLE_ITEMS";
	private const string MPK_JUNGLE_TABLE_ITEMS		= "MPK_JUNGLE_TABLE_ITEMS";
	private const string MPK_OCEAN_TABLE_PRIZES		= "MPK_OCEAN_TABLE_PRIZES";
	private const string MPK_JUNGLE_TABLE_PRIZES	= "MPK_JUNGLE_TABLE_PRIZES";
	private const string MPK_UPGRADES_CHIPS			= "MPK_UPGRADES_CHIPS";
	private const string MPK_UPGRADES_KARMA			= "MPK_UPGRADES_KARMA";
	private const string MPK_UPGRADES_SPECIAL		= "MPK_UPGRADES_SPECIAL";
	private const string MPK_CURRENT_QUEST_CARD     = "MPK_CURRENT_QUEST_CARD";
	private const string MPK_CURRENT_QUEST_CARD_STATE = "MPK_CURRENT_QUEST_CARD_STATE";
	/// <summary>
	/// Per-card quest state keys. Each stores an int bit mask that IsValidCardUpdation limits to 12
	/// bits, and each is sent to the server as a base-2 string.
	/// </summary>
	private const string MPK_QUEST_CARD_STATE_CANNON = "MPK_QUEST_CARD_STATE_CANNON";
	private const string MPK_QUEST_CARD_STATE_SHIELD = "MPK_QUEST_CARD_STATE_SHIELD";
	private const string MPK_QUEST_CARD_STATE_DOZER = "MPK_QUEST_CARD_STATE_DOZER";
	private const string MPK_QUEST_CARD_STATE_TORNADO = "MPK_QUEST_CARD_STATE_TORNADO";
	private const string MPK_QUEST_CARD_STATE_PIGMY  = "MPK_QUEST_CARD_STATE_PIGMY";
	private const string MPK_QUEST_CARD_STATE_ANGRY_MONKEY  = "MPK_QUEST_CARD_STATE_ANGRY_MONKEY";
	private const string MPK_QUEST_CARD_STATE_FENCE  = "MPK_QUEST_CARD_STATE_FENCE";
	private const string MPK_QUEST_CARD_STATE_SPIRIT = "MPK_QUEST_CARD_STATE_SPIRIT";
	private const string MPK_ACHIEVEMENTS			= "MPK_ACHIEVEMENTS";
	private const string MPK_DOLLARS_COUNT			= "MPK_DOLLARS_COUNT";
	private const string MPK_COINS_COUNT			= "MPK_COINS_COUNT";
	private const string MPK_DIAMONDS_COUNT			= "MPK_DIAMONDS_COUNT";
	private const string MPK_SPIN_TOKEN_COUNT		= "MPK_SPIN_TOKEN_COUNT";
	private const string MPK_LEVEL_COUNT			= "MPK_LEVEL_COUNT";
	private const string MPK_XP_COUNT				= "MPK_XP_COUNT";
	private const string MPK_AFX_SOUND_ON			= "MPK_AFX_SOUND_ON";
	private const string MPK_MUSIC_SOUND_ON			= "MPK_MUSIC_SOUND_ON";
	private const string MPK_NOTIFICATIONS_ON		= "MPK_NOTIFICATIONS_ON";
	private const string MPK_NOTIFICATION_DATA		= "MPK_NOTIFICATION_DATA";
	private const string MPK_LOGIN_DIALOG_SHOWN_TIME	= "MPK_LOGIN_DIALOG_SHOWN_TIME";
	private const string MPK_LOGIN_DIALOG_CANCELED		= "MPK_LOGIN_DIALOG_CANCELED";
	private const string MPK_GOLD_BARS					= "MPK_GOLD_BARS";
	private const string MPK_COIN_SCORE					= "MPK_COIN_SCORE";
	private const string MPK_INSTANT_KARMA_COUNT 		= "MPK_INSTANT_KARMA_COUNT";
	private const string MPK_WIN_SLOT_USED_COUNT 		= "MPK_WIN_SLOT_USED_COUNT";
	private const string MPK_SPIN_WHEEL_USED_COUNT 		= "MPK_SPIN_WHEEL_USED_COUNT";
	private const string MPK_INSTANT_KARMA_USED_COUNT 	= "MPK_INSTANT_KARMA_USED_COUNT";
	private const string MPK_INSTANT_KARMA_FREE_TRIES 	= "MPK_INSTANT_KARMA_FREE_TRIES";
	private const string MPK_TABLE_ID 					= "MPK_TABLE_ID";
	private const string MPK_PRIZE_DROPPER_COINS		= "MPK_PRIZE_DROPPER_COINS";
	private const string MPK_TOTAL_PRIZES_OCEAN_TABLE	= "MPK_TOTAL_PRIZES_OCEAN_TABLE";
	private const string MPK_USER_FB_ID					= "MPK_USER_FB_ID";
	private const string MPK_APP_REVIEWED				= "MPK_APP_REVIEWED";
	private const string MPK_PAID_USER_EVENT_SENT		= "MPK_PAID_USER_EVENT_SENT";
	private const string MPK_SHOW_STARTER_PACK			= "MPK_SHOW_STARTER_PACK";
	private const string MPK_TIME_TO_AWARD_SPIN			= "MPK_TIME_TO_AWARD_SPIN";
	/// <summary>
	/// Key for the JSON int array read by GetQuestCardFromTierID, one state per quest tier.
	/// </summary>
	private const string MPK_QUEST_DATA_BINARY          = "MPK_QUEST_DATA_BINARY";
	private const string MPK_TABLES_SELECTED_KARMA_TYPES = "MPK_TABLES_SELECTED_KARMA_TYPES";
	private const string MPK_TABLES_SELECTED_KARMA_FILLS = "MPK_TABLES_SELECTED_KARMA_FILLS";
	private const string MPK_USER_LIKED_US_FB			= "MPK_USER_LIKED_US_FB";
	private const string MPK_OLD_USER_DEVICE_TOKEN		= "MPK_OLD_USER_DEVICE_TOKEN";
	private const string MPK_NEXT_PRIZES				= "MPK_NEXT_PRIZES";
	private const string MPK_TUTORIAL_INFO				= "MPK_TUTORIAL_INFO";
	private const string MPK_OCEAN_HUD_PRIZE_VISIBLE	= "MPK_OCEAN_HUD_PRIZE_VISIBLE";
	private const string MPK_JUNGLE_HUD_PRIZE_VISIBLE	= "MPK_JUNGLE_HUD_PRIZE_VISIBLE";
	private const string MPK_LAST_TIME_PLAYED_TIME_STAMP= "MPK_LAST_TIME_PLAYED_TIME_STAMP";
	private const string MPK_CONSECTIVE_PLAY_DAYS		= "MPK_CONSECTIVE_PLAY_DAYS";
	private const string MPK_VIBRATION_ON				= "MPK_VIBRATION_ON";

	/// <summary>
	/// Keys for the IAP count and price pairs; their getters default to 0 without writing it back.
	/// </summary>
	private const string MPK_IAP_COINS_COUNT = "MPK_IAP_COINS_COUNT";
	private const string MPK_IAP_COINS_PRICE = "MPK_IAP_COINS_PRICE";
	private const string MPK_IAP_BUCKS_COUNT = "MPK_IAP_BUCKS_COUNT";
	private const string MPK_IAP_BUCKS_PRICE = "MPK_IAP_BUCKS_PRICE";
	private const string MPK_IAP_TOKENS_COUNT = "MPK_IAP_TOKENS_COUNT";
	private const string MPK_IAP_TOKENS_PRICE = "MPK_IAP_TOKENS_PRISE";
	private const string MPK_IAP_POTIONS_COUNT = "MPK_IAP_POTIONS_COUNT";
	private const string MPK_IAP_POTIONS_PRICE = "MPK_IAP_POTIONS_PRICE";
	private const string MPK_IAP_GOLDBARS_COUNT = "MPK_IAP_GOLDBARS_COUNT";
	private const string MPK_IAP_GOLDBARS_PRICE = "MPK_IAP_GOLDBARS_PRICE";

	private const string MPK_ADNETWORK_PRIORITIES_SAVED	= "MPK_ADNETWORK_PRIORITIES_SAVED";
	private const string MPK_SHOULD_SHOW_EVENT_BTN = "MPK_SHOULD_SHOW_EVENT_BTN";

	private const string MPK_EVENTS_SERVER_KEYS = "MPK_EVENTS_SERVER_KEYS";
	private const string MPK_STARTERPACK_FIRST_TIMESTAMP = "MPK_STARTERPACK_FIRST_TIMESTAMP";

	private const string MPK_SALE_SERVER_CHECK = "MPK_SALE_SERVER_CHECK";
	private const string MPK_VIDEO_FOR_POTION_TIMESTAMP = "MPK_VIDEO_FOR_POTION_TIMESTAMP";

	/// <summary>
	/// Keys for SessionNumber and RateUsSessionNumber, whose getters return -2 when nothing is
	/// stored.
	/// </summary>
	private const string MPK_SESSION_COUNT = "MPK_SESSION_COUNT";
	private const string MPK_RATE_US_SESSION = "MPK_RATE_US_SESSION";

	private const string MPK_IS_FIRST_SESSION  = "MPK_IS_FIRST_SESSION";
	private const string MPK_IS_FAIRY_CLICKED_FIRST_TIME  = "MPK_IS_FAIRY_CLICKED_FIRST_TIME";

	/// <summary>
	/// Collection caches: null means not yet loaded, so the next getter call reads storage or
	/// builds a default.
	/// </summary>
	private List<mTableItemState> _oceanTableItems;
	private List<mTableItemState> _jungleTableItems;

	private Dictionary<int, mPrizeSet> _oceanTablePrizes;
	private Dictionary<int, mPrizeSet> _jungleTablePrizes;

	private Dictionary<int, mUpgradeState> _chipUpgrades;
	private Dictionary<int, mUpgradeState> _karmaUpgrades;
	private Dictionary<int, mUpgradeState> _specialUpgrades;

	/// <summary>
	/// Current quest card and its state, followed by the per-card masks; all start at -1 so the
	/// first read loads them.
	/// </summary>
	private int _currentQuestCard = INT_NOT_INITIALIZED ;
	private int _currentQuestCardState = INT_NOT_INITIALIZED;
	private int _questCardCannon = INT_NOT_INITIALIZED;
	private int _questCardShield = INT_NOT_INITIALIZED;
	private int _questCardDozer = INT_NOT_INITIALIZED;
	private int _questCardTornado = INT_NOT_INITIALIZED;
	private int _questCardPigmy = INT_NOT_INITIALIZED;
	private int _questCardAngryMonkey = INT_NOT_INITIALIZED;
	private int _questCardFence = INT_NOT_INITIALIZED;
	private int _questCardSpirit = INT_NOT_INITIALIZED;

	private Dictionary<int, int> _achievements;

	private int _dollars				= INT_NOT_INITIALIZED;
	private int _coins					= INT_NOT_INITIALIZED;
	private int _diamonds				= INT_NOT_INITIALIZED;
	private int _spinTokens				= INT_NOT_INITIALIZED;
	private int _level					= INT_NOT_INITIALIZED;
	private int _xp						= INT_NOT_INITIALIZED;
	/// <summary>
	/// Bool settings cached as their stored strings; they hold STRING_NOT_INITIALIZED until first
	/// read.
	/// </summary>
	private string _afxSoundOn			= STRING_NOT_INITIALIZED;
	private string _musicSoundOn		= STRING_NOT_INITIALIZED;
	private string _notificationsOn		= STRING_NOT_INITIALIZED;
	/// <summary>
	/// Null until NotificationInfo loads or converts it.
	/// </summary>
	private mNotificationInfo _notificationInfo = null;
	private float _loginDailogShownTime = FLOAT_NOT_INITIALIZED;
	private int _loginDailogCanceled	= INT_NOT_INITIALIZED;
	private int _goldBars				= INT_NOT_INITIALIZED;
	private int _coinScore				= INT_NOT_INITIALIZED;
	private int _instantKarmaCount		= INT_NOT_INITIALIZED;
	private int _instantKarmaUsedCount	= INT_NOT_INITIALIZED;
	private int _slotWinUsedCount		= INT_NOT_INITIALIZED;
	private int _spinWheelUsedCount		= INT_NOT_INITIALIZED;
	private int _instantKarmaFreeTries	= INT_NOT_INITIALIZED;
	private int _tableId				= INT_NOT_INITIALIZED;
	private int _prizeDropperCoins		= INT_NOT_INITIALIZED;
	private int _totalPrizesOceanTable	= INT_NOT_INITIALIZED;
	private string _userFbId				= STRING_NOT_INITIALIZED;
	private string _appReviewed 			= STRING_NOT_INITIALIZED;
	private string _paidUserEventSent		= STRING_NOT_INITIALIZED;
	private string _showStarterPack			= STRING_NOT_INITIALIZED;

	private int _sessionNumber 				= INT_NOT_INITIALIZED;
	private int _rateUsSessionNumber		= INT_NOT_INITIALIZED;

	/// <summary>
	/// Selected karma types, and the fills below, become two-entry arrays once loaded from storage
	/// or gPlayer.dataExt2. _questCardsData holds one state per quest tier once
	/// GetQuestCardFromTierID loads it.
	/// </summary>
	private int[] _tablesSelectedkarmaTypes = null;
	private int[] _questCardsData = null;

	private float[] _tablesSelectedkarmaFills = null;
	private string _userLikedUsOnFb			= STRING_NOT_INITIALIZED;
	private string _oldUserDeviceToken 		= STRING_NOT_INITIALIZED;

	private string _fallbackUrl				= STRING_NOT_INITIALIZED;
	private int _tutorialInfo				= INT_NOT_INITIALIZED;
	private string _oceanHudPrizeVisible	= STRING_NOT_INITIALIZED;
	private string _jungleHudPrizeVisible	= STRING_NOT_INITIALIZED;
	private int _lastTimePlayedTimeStamp	= INT_NOT_INITIALIZED;
	private int _consectivePlayDays			= INT_NOT_INITIALIZED;
	private string _vibrationOn				= STRING_NOT_INITIALIZED;
	private string _firstSession				= STRING_NOT_INITIALIZED;
	private string _fairyClickedFirstTime				= STRING_NOT_INITIALIZED;

	private int _iapCoinsCount = INT_NOT_INITIALIZED;
	private int _iapCoinsPrice = INT_NOT_INITIALIZED;
	private int _iapBucksCount = INT_NOT_INITIALIZED;
	private int _iapBucksPrice = INT_NOT_INITIALIZED;
	private int _iapSpinTokensCount = INT_NOT_INITIALIZED;
	private int _iapSpinTokensPrice = INT_NOT_INITIALIZED;
	private int _iapPotionsCount = INT_NOT_INITIALIZED;
	private int _iapPotionsPrice = INT_NOT_INITIALIZED;
	private int _iapGoldBarsCount = INT_NOT_INITIALIZED;
	private int _iapGoldBarsPrice = INT_NOT_INITIALIZED;

	private string _shuoldShowEventAwardBtn = STRING_NOT_INITIALIZED;
	private string _eventsServerDates = STRING_NOT_INITIALIZED;

	private int _starterPackFirstTimeStampValue = INT_NOT_INITIALIZED;
	private int _saleServerCheckValue = INT_NOT_INITIALIZED;
	private int _videoForPotionTimeStampValue = INT_NOT_INITIALIZED;

	/// <summary>
	/// Null until NonAwardedIAPS first reads it; SaveNonAwardedIAPS serialises this field directly.
	/// </summary>
	private List<MSIAPDetail> _nonAwardedIAPS = null;
	/// <summary>
	/// Stays null when no priorities were ever saved; the getter does not create a default.
	/// </summary>
	private IList<int> _adNetworkProritiesSaved;

	/// <summary>
	/// Set by Awake. Instance methods also reach the object through this static, for example
	/// Instance.UserFbId inside SetStateFromServerJson.
	/// </summary>
	public static cMasterPrefs Instance;
	/// <summary>
	/// Keeps the object alive across scene loads and publishes it; if several instances run Awake,
	/// the last one to run holds the static.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		Instance = this;
	}

	/// <summary>
	/// Property setters only call PlayPrefs setters. This method calls both flush routines,
	/// PlayPrefs.WriteToDisk first and then Unity's PlayerPrefs.Save.
	/// </summary>
	public void WriteToDisk()
	{
		PlayPrefs.WriteToDisk();
		PlayerPrefs.Save();
	}

	/// <summary>
	/// True only when the marker key holds its own name, which ConvertOldPrefsToToMaster and
	/// RepopulateAllMasterPrefs write as their last step.
	/// </summary>
	public bool HaveOldPrefsConvertedToMaster()
	{
		string oldPrefsConverted = PlayPrefs.GetString (kOldPrefsConverted, STRING_NOT_SAVED);
		return ( oldPrefsConverted == kOldPrefsConverted );
	}
	/// <summary>
	/// Forces each listed property to load or convert once, then sets the marker. The marker is
	/// written last, so if loading throws part-way the marker stays unset and the conversion runs
	/// again on the next check.
	/// </summary>
	public void ConvertOldPrefsToToMaster()
	{
		InitializeAllMasterPrefs ();
		PlayPrefs.SetString (kOldPrefsConverted, kOldPrefsConverted);
	}

	/// <summary>
	/// Rebuilds the master prefs from scratch: removes the conversion marker and the saved keys,
	/// resets the cached fields, reloads through InitializeAllMasterPrefs, and sets the marker
	/// again.
	/// </summary>
	public void RepopulateAllMasterPrefs()
	{
		// clear shown flag
		PlayerPrefs.DeleteKey (kOldPrefsConverted);
		DeleteMasterPrefsFromDisk ();
		// Must follow the key deletion. Getters only read storage when their field is back at a
		// sentinel or null, so without this step the old in-memory values would still be returned.
		ClearMasterPrefsValues ();
		// Runs the getters in InitializeAllMasterPrefs again against the emptied fields.
		InitializeAllMasterPrefs ();
		PlayPrefs.SetString (kOldPrefsConverted, kOldPrefsConverted);
	}

	/// <summary>
	/// Deletes the listed keys through Unity's PlayerPrefs. Keys not in this list are left in
	/// place, among them MPK_CURRENT_QUEST_CARD, MPK_DIAMONDS_COUNT, MPK_QUEST_DATA_BINARY,
	/// MPK_NON_AWARDED_IAPS and the session counters. A new key must be added here for
	/// RepopulateAllMasterPrefs to clear it.
	/// </summary>
	void DeleteMasterPrefsFromDisk()
	{
		PlayerPrefs.DeleteKey(MPK_OCEAN_TABLE_ITEMS);
		PlayerPrefs.DeleteKey(MPK_JUNGLE_TABLE_ITEMS);
		PlayerPrefs.DeleteKey(MPK_OCEAN_TABLE_PRIZES);
		PlayerPrefs.DeleteKey(MPK_JUNGLE_TABLE_PRIZES);
		PlayerPrefs.DeleteKey(MPK_UPGRADES_CHIPS);
		PlayerPrefs.DeleteKey(MPK_UPGRADES_KARMA);
		PlayerPrefs.DeleteKey(MPK_UPGRADES_SPECIAL);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_CANNON);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_SHIELD);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_DOZER);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_TORNADO);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_PIGMY);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_ANGRY_MONKEY);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_FENCE);
		PlayerPrefs.DeleteKey(MPK_QUEST_CARD_STATE_SPIRIT);

		PlayerPrefs.DeleteKey(MPK_ACHIEVEMENTS);
		PlayerPrefs.DeleteKey(MPK_DOLLARS_COUNT);
		PlayerPrefs.DeleteKey(MPK_COINS_COUNT);
		PlayerPrefs.DeleteKey(MPK_SPIN_TOKEN_COUNT);
		PlayerPrefs.DeleteKey(MPK_LEVEL_COUNT);
		PlayerPrefs.DeleteKey(MPK_XP_COUNT);
		PlayerPrefs.DeleteKey(MPK_AFX_SOUND_ON);
		PlayerPrefs.DeleteKey(MPK_MUSIC_SOUND_ON);
		PlayerPrefs.DeleteKey(MPK_NOTIFICATIONS_ON);
		PlayerPrefs.DeleteKey(MPK_NOTIFICATION_DATA);
		PlayerPrefs.DeleteKey(MPK_LOGIN_DIALOG_SHOWN_TIME);
		PlayerPrefs.DeleteKey(MPK_LOGIN_DIALOG_CANCELED);
		PlayerPrefs.DeleteKey(MPK_GOLD_BARS);
		PlayerPrefs.DeleteKey(MPK_COIN_SCORE);
		PlayerPrefs.DeleteKey(MPK_INSTANT_KARMA_COUNT);
		PlayerPrefs.DeleteKey(MPK_TABLE_ID);
		PlayerPrefs.DeleteKey(MPK_PRIZE_DROPPER_COINS);
		PlayerPrefs.DeleteKey(MPK_TOTAL_PRIZES_OCEAN_TABLE);
		PlayerPrefs.DeleteKey(MPK_USER_FB_ID);
		PlayerPrefs.DeleteKey(MPK_APP_REVIEWED);
		PlayerPrefs.DeleteKey(MPK_PAID_USER_EVENT_SENT);
		PlayerPrefs.DeleteKey(MPK_SHOW_STARTER_PACK);
		PlayerPrefs.DeleteKey(MPK_TIME_TO_AWARD_SPIN);
		PlayerPrefs.DeleteKey(MPK_TABLES_SELECTED_KARMA_TYPES);
		PlayerPrefs.DeleteKey(MPK_TABLES_SELECTED_KARMA_FILLS);
		PlayerPrefs.DeleteKey(MPK_USER_LIKED_US_FB);
		PlayerPrefs.DeleteKey(MPK_NEXT_PRIZES);
		PlayerPrefs.DeleteKey(MPK_TUTORIAL_INFO);
		PlayerPrefs.DeleteKey(MPK_OCEAN_HUD_PRIZE_VISIBLE);
		PlayerPrefs.DeleteKey(MPK_JUNGLE_HUD_PRIZE_VISIBLE);
		PlayerPrefs.DeleteKey(MPK_VIBRATION_ON);
		PlayerPrefs.DeleteKey(MPK_IAP_COINS_COUNT);
		PlayerPrefs.DeleteKey(MPK_IAP_COINS_PRICE);
		PlayerPrefs.DeleteKey(MPK_IAP_BUCKS_COUNT);
		PlayerPrefs.DeleteKey(MPK_IAP_BUCKS_PRICE);
		PlayerPrefs.DeleteKey(MPK_IAP_GOLDBARS_COUNT);
		PlayerPrefs.DeleteKey(MPK_IAP_GOLDBARS_PRICE);
		PlayerPrefs.DeleteKey(MPK_IAP_TOKENS_COUNT);
		PlayerPrefs.DeleteKey(MPK_IAP_TOKENS_PRICE);
		PlayerPrefs.DeleteKey(MPK_IAP_POTIONS_COUNT);
		PlayerPrefs.DeleteKey(MPK_IAP_POTIONS_PRICE);
		PlayerPrefs.DeleteKey(MPK_STARTERPACK_FIRST_TIMESTAMP);
		PlayerPrefs.DeleteKey(MPK_SALE_SERVER_CHECK);
		PlayerPrefs.DeleteKey(MPK_VIDEO_FOR_POTION_TIMESTAMP);
		PlayerPrefs.DeleteKey(MPK_IS_FIRST_SESSION);
		PlayerPrefs.DeleteKey(MPK_IS_FAIRY_CLICKED_FIRST_TIME);
	}

	/// <summary>
	/// Puts cached fields back to their sentinels or null so the next getter call reads storage
	/// again. Some fields are not reset here and keep their in-memory values, including
	/// _currentQuestCard, _currentQuestCardState, _diamonds, _consectivePlayDays,
	/// _lastTimePlayedTimeStamp and the ad-network ids.
	/// </summary>
	void ClearMasterPrefsValues()
	{
		_nonAwardedIAPS =  null;
		_oceanTableItems = null;
		_jungleTableItems= null;
		
		_oceanTablePrizes= null;
		_jungleTablePrizes= null;
		
		_chipUpgrades= null;
		_karmaUpgrades= null;
		_specialUpgrades= null;
		
		_questCardCannon=INT_NOT_INITIALIZED ;
		_questCardShield=INT_NOT_INITIALIZED ;
		_questCardDozer=INT_NOT_INITIALIZED ;
		_questCardTornado=INT_NOT_INITIALIZED ;
		_questCardPigmy=INT_NOT_INITIALIZED ;
		_questCardAngryMonkey=INT_NOT_INITIALIZED ;
		_questCardFence=INT_NOT_INITIALIZED ;
		_questCardSpirit=INT_NOT_INITIALIZED ;
		
		_achievements= null;
		_dollars= INT_NOT_INITIALIZED ;
		_coins= INT_NOT_INITIALIZED ;
		_spinTokens= INT_NOT_INITIALIZED ;
		_level= INT_NOT_INITIALIZED ;
		_xp=  INT_NOT_INITIALIZED ;
		_afxSoundOn= STRING_NOT_INITIALIZED ;
		_musicSoundOn= STRING_NOT_INITIALIZED ;
		_notificationsOn=STRING_NOT_INITIALIZED;
		_notificationInfo= null;
		_loginDailogShownTime=FLOAT_NOT_INITIALIZED ;
		_loginDailogCanceled= INT_NOT_INITIALIZED ;
		_goldBars= INT_NOT_INITIALIZED ;
		_coinScore= INT_NOT_INITIALIZED ;
		_instantKarmaCount= INT_NOT_INITIALIZED ;
		_instantKarmaUsedCount= INT_NOT_INITIALIZED ;
		_slotWinUsedCount= INT_NOT_INITIALIZED ;
		_spinWheelUsedCount= INT_NOT_INITIALIZED ;
		_instantKarmaFreeTries= INT_NOT_INITIALIZED ;
		_tableId= INT_NOT_INITIALIZED ;
		_prizeDropperCoins= INT_NOT_INITIALIZED ;
		_totalPrizesOceanTable= INT_NOT_INITIALIZED ;
		_userFbId= STRING_NOT_INITIALIZED ;
		_appReviewed= STRING_NOT_INITIALIZED ;
		_paidUserEventSent= STRING_NOT_INITIALIZED ;
		_showStarterPack= STRING_NOT_INITIALIZED ;
		_tablesSelectedkarmaTypes= null;
		_questCardsData = null;
		_tablesSelectedkarmaFills= null;
		_userLikedUsOnFb= STRING_NOT_INITIALIZED ;	
		_fallbackUrl= STRING_NOT_INITIALIZED ;	
		_sessionNumber= INT_NOT_INITIALIZED ;	
		_rateUsSessionNumber= INT_NOT_INITIALIZED ;	
		// _nextPrizes is declared beside NextPrizes further down; null makes that getter reload
		// it.
		_nextPrizes = null;
		_tutorialInfo= INT_NOT_INITIALIZED;
		_oceanHudPrizeVisible= STRING_NOT_INITIALIZED;
		_jungleHudPrizeVisible= STRING_NOT_INITIALIZED;
		_vibrationOn = STRING_NOT_INITIALIZED;

		_iapCoinsCount = INT_NOT_INITIALIZED;
		_iapCoinsPrice = INT_NOT_INITIALIZED;
		_iapBucksCount = INT_NOT_INITIALIZED;
		_iapBucksPrice = INT_NOT_INITIALIZED;
		_iapSpinTokensCount = INT_NOT_INITIALIZED;
		_iapSpinTokensPrice = INT_NOT_INITIALIZED;
		_iapPotionsCount = INT_NOT_INITIALIZED;
		_iapPotionsPrice = INT_NOT_INITIALIZED;
		_iapGoldBarsCount = INT_NOT_INITIALIZED;
		_iapGoldBarsPrice = INT_NOT_INITIALIZED;
		_shuoldShowEventAwardBtn = STRING_NOT_INITIALIZED;
		_eventsServerDates = STRING_NOT_INITIALIZED;
		_starterPackFirstTimeStampValue = INT_NOT_INITIALIZED;
		_saleServerCheckValue = INT_NOT_INITIALIZED;
		_videoForPotionTimeStampValue = INT_NOT_INITIALIZED;
		_firstSession = STRING_NOT_INITIALIZED;
		_fairyClickedFirstTime = STRING_NOT_INITIALIZED;
	}

	/// <summary>
	/// Reads each property once only to run its getter, which loads the saved value or, when none
	/// exists, builds the fallback and usually persists it. The Debug.Log calls do the same for
	/// values that are not ints; every result is discarded.
	/// </summary>
	void InitializeAllMasterPrefs()
	{
		// to call GETTER
		int val = Dollars;
		// The second read of Dollars returns the cached field, because the first read already
		// loaded it.
		val = Dollars;
		val = Coins;
		val = SpinTokens;
		val = Level;
		val = LoginDailogCanceled;
		val = GoldBars;
		val = CoinScore;
		val = InstantKarmaCount;
		val = InstantKarmaFreeTries;
		val = TableId;
		val = TotalPrizesOceanTable;
		val = TutorialInfo;

		// CurrentQuestCard is loaded before currentQuestCardState because the state's fallback is
		// computed from the current card.
		val = CurrentQuestCard;
		val = currentQuestCardState; 



		val = PrizeDropperCoins;
		bool boolVal = AfxSoundOn;
		boolVal = ShouldShowEventRewardBtn;
		boolVal = MusicSoundOn;
		boolVal = NotificationsOn;
		boolVal = PaidUserEventSent;
		boolVal = UserLikedUsOnFb;
		boolVal = OceanHudPrizeVisible;
		boolVal = JungleHudPrizeVisible;

		// Loading table items may call cMasterPrefsConverter and save the converted list.
		Debug.Log(OceanTableItems);
		Debug.Log(JungleTableItems);

		// Ids 0 and 1 are the only table ids the prize helpers accept; any other id is reported as
		// an error.
		GetTablePrizes(0);
		GetTablePrizes(1);
		GetUpgrades(UpgradeType.Chip);
		GetUpgrades(UpgradeType.Karma);
		GetUpgrades(UpgradeType.Special);
		// Each quest card getter falls back to the converter for its own tier id: 1, 2, 3, 4, 11,
		// 21, 31 and 71.
		Debug.Log(QuestCardCannon);
		Debug.Log(QuestCardShield);
		Debug.Log(QuestCardDozer);
		Debug.Log(QuestCardTornado);
		Debug.Log(QuestCardPigmy);
		Debug.Log(QuestCardAngryMonkey);
		Debug.Log(QuestCardFence);
		Debug.Log(QuestCardSpirit);
		// Loads the achievements, building and saving the converter's initial dictionary when none
		// is stored.
		GetAchievements();
		Debug.Log(Dollars);
		Debug.Log(Coins);
		Debug.Log(SpinTokens);
		Debug.Log(Level);
		Debug.Log(AfxSoundOn);
		Debug.Log(ShouldShowEventRewardBtn);
		Debug.Log(MusicSoundOn);
		Debug.Log(NotificationsOn);
		Debug.Log(NotificationInfo);
		Debug.Log(LoginDailogShownTime);
		Debug.Log(LoginDailogCanceled);
		Debug.Log(GoldBars);
		Debug.Log(CoinScore);
		Debug.Log(InstantKarmaCount);
		Debug.Log(InstantKarmaFreeTries);
		Debug.Log(TableId);
		Debug.Log(PrizeDropperCoins);
		Debug.Log(TotalPrizesOceanTable);
		Debug.Log(UserFbId);
		Debug.Log(AppReviewed);
		Debug.Log(PaidUserEventSent);
		Debug.Log(TablesSelectedkarmaTypes);
		Debug.Log(TablesSelectedkarmaFills);
		Debug.Log(UserLikedUsOnFb);
		Debug.Log(NextPrizes);
		Debug.Log(TutorialInfo);
		Debug.Log(OceanHudPrizeVisible);
		Debug.Log(JungleHudPrizeVisible);
		Debug.Log(CurrentQuestCard);
		Debug.Log(currentQuestCardState);
		Debug.Log(XP);
	}

	/// <summary>
	/// Applies a server JSON state to local prefs and returns a status string. It returns empty on
	/// full success, and "Server State Outdated." when the next-prizes or tutorial key is missing.
	/// It returns an error text for a null parse, an id mismatch or any exception. Required keys
	/// are read by indexer, so a missing one throws and is reported through the catch; values
	/// assigned before the throw stay applied and written.
	/// </summary>
	public string SetStateFromServerJson(string jsonString)
	{
		try
		{
			// Values come back as JSON primitives or nested Newtonsoft tokens. Nested objects are
			// turned back into JSON text with ToString and then deserialised to their own types.
			Dictionary<string, object> serverData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonString);
			// A literal JSON null parses to a null dictionary. This is reported without a stack
			// trace, and its description is returned as the status.
			if(serverData == null){

				string errorDesc = "Dictionary is null after parsing server json";
				SendErrorLog(gConstants.ErrorCodes.ErrorServerLoadStateNull, errorDesc, false);
				return errorDesc;
			}

			// The user id in the server copy decides whether anything is applied.
			string serverFbId = serverData[MPK_USER_FB_ID].ToString();

			// Reading the ocean items here means that key must exist even before the id check, or
			// the call ends in the catch.
			Debug.Log(serverData[MPK_OCEAN_TABLE_ITEMS].ToString());

			// Compared with the locally stored UserFbId. On mismatch nothing is written and the
			// mismatch message is returned.
			if(Instance.UserFbId.Equals(serverFbId))
			{
				// Table items, prizes and upgrades each replace both the cache and the stored
				// JSON.
				SRSetTableItems(0, serverData[MPK_OCEAN_TABLE_ITEMS]);
				SRSetTableItems(1, serverData[MPK_JUNGLE_TABLE_ITEMS]);
				SRSetTablePrizes(0, serverData);
				SRSetTablePrizes(1, serverData);
				SRSetUpgrades(UpgradeType.Chip, serverData);
				SRSetUpgrades(UpgradeType.Karma, serverData);
				SRSetUpgrades(UpgradeType.Special, serverData);

				// Card states arrive as base-2 strings, matching Convert.ToString(x, 2) in
				// GetStateJsonForServer; for example "101" becomes 5. The setter reports and drops
				// values outside 0..4095.
				QuestCardCannon = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_CANNON].ToString(), 2);
				QuestCardShield = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_SHIELD].ToString(), 2);
				QuestCardDozer = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_DOZER].ToString(), 2);
				QuestCardTornado = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_TORNADO].ToString(), 2);
				QuestCardPigmy = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_PIGMY].ToString(), 2);
				QuestCardAngryMonkey = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_ANGRY_MONKEY].ToString(), 2);
				QuestCardFence = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_FENCE].ToString(), 2);
				QuestCardSpirit = Convert.ToInt32(serverData[MPK_QUEST_CARD_STATE_SPIRIT].ToString(), 2);

				// Currency setters reject negatives with a log and keep the old value. Dollars,
				// SpinTokens, GoldBars and InstantKarmaCount also report the change from the
				// current value to analytics.
				Dollars = System.Convert.ToInt32(serverData[MPK_DOLLARS_COUNT]);
				Coins = System.Convert.ToInt32(serverData[MPK_COINS_COUNT]);
				SpinTokens = System.Convert.ToInt32(serverData[MPK_SPIN_TOKEN_COUNT]);
				Level = System.Convert.ToInt32(serverData[MPK_LEVEL_COUNT]);
				XP = System.Convert.ToInt32(serverData[MPK_XP_COUNT]);
				// Convert.ToBoolean accepts JSON booleans as well as the strings "true" and
				// "false" in any letter case.
				AfxSoundOn = System.Convert.ToBoolean(serverData[MPK_AFX_SOUND_ON]);
				MusicSoundOn = System.Convert.ToBoolean(serverData[MPK_MUSIC_SOUND_ON]);
				NotificationsOn = System.Convert.ToBoolean(serverData[MPK_NOTIFICATIONS_ON]);
				// The notification object is nested JSON, so it is turned back into text and
				// deserialised to mNotificationInfo.
				NotificationInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<mNotificationInfo>(serverData[MPK_NOTIFICATION_DATA].ToString());
				// float.Parse reads the text with the current culture's number format.
				LoginDailogShownTime = float.Parse(serverData[MPK_LOGIN_DIALOG_SHOWN_TIME].ToString());
				LoginDailogCanceled = System.Convert.ToInt32(serverData[MPK_LOGIN_DIALOG_CANCELED]);
				GoldBars = System.Convert.ToInt32(serverData[MPK_GOLD_BARS]);
				CoinScore = System.Convert.ToInt32(serverData[MPK_COIN_SCORE]);
				InstantKarmaCount = System.Convert.ToInt32(serverData[MPK_INSTANT_KARMA_COUNT]);

				// These three counters are treated as a group: only the first key is checked, and
				// the other two are then read by indexer.
				if(serverData.ContainsKey(MPK_INSTANT_KARMA_USED_COUNT))
				{
					InstantKarmaUsedCount = System.Convert.ToInt32(serverData[MPK_INSTANT_KARMA_USED_COUNT]);
					SlotWinUsedCount = System.Convert.ToInt32(serverData[MPK_WIN_SLOT_USED_COUNT]);
					SpinWheelUsedCount = System.Convert.ToInt32(serverData[MPK_SPIN_WHEEL_USED_COUNT]);
				}


				// From here on, an optional key that is absent keeps the local value unless an
				// else branch resets it.
				if(serverData.ContainsKey(MPK_CURRENT_QUEST_CARD_STATE))
				{
					currentQuestCardState = System.Convert.ToInt32(serverData[MPK_CURRENT_QUEST_CARD_STATE]);
				}

				// When the server has no current card, cQuestCardConvertor.ConvertServerQuestState
				// derives the local quest state instead. The card state set just above is already
				// applied in either case.
				if(serverData.ContainsKey(MPK_CURRENT_QUEST_CARD))
				{
					CurrentQuestCard = Convert.ToInt32(serverData[MPK_CURRENT_QUEST_CARD]);


				}
				else
				{
					cQuestCardConvertor.ConvertServerQuestState();
				}

				if(serverData.ContainsKey(MPK_INSTANT_KARMA_FREE_TRIES))
				{
					InstantKarmaFreeTries = System.Convert.ToInt32(serverData[MPK_INSTANT_KARMA_FREE_TRIES]);
				}


				TableId = System.Convert.ToInt32(serverData[MPK_TABLE_ID]);
				PrizeDropperCoins = System.Convert.ToInt32(serverData[MPK_PRIZE_DROPPER_COINS]);
				TotalPrizesOceanTable = System.Convert.ToInt32(serverData[MPK_TOTAL_PRIZES_OCEAN_TABLE]);
				AppReviewed = serverData[MPK_APP_REVIEWED].ToString();
				PaidUserEventSent = System.Convert.ToBoolean(serverData[MPK_PAID_USER_EVENT_SENT]);
				// Selected karma arrays are nested JSON arrays, parsed element by element; see
				// DeserialiseToIntArray.
				TablesSelectedkarmaTypes = DeserialiseToIntArray(serverData[MPK_TABLES_SELECTED_KARMA_TYPES].ToString());
				TablesSelectedkarmaFills = DeserialiseToFloatArray(serverData[MPK_TABLES_SELECTED_KARMA_FILLS].ToString());
				UserLikedUsOnFb = System.Convert.ToBoolean(serverData[MPK_USER_LIKED_US_FB]);

				// Set when the server copy lacks a key this client expects. The remaining keys are
				// still applied before the status is returned.
				bool serverStateOutdated = false;
				if(serverData.ContainsKey(MPK_NEXT_PRIZES))
				{
					NextPrizes = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int, mNextPrize>>(serverData[MPK_NEXT_PRIZES].ToString());
				}
				else
				{
					// Missing next prizes: the key is removed through Unity's PlayerPrefs and the
					// cache is cleared, and reading NextPrizes in the Debug.Log call reloads it
					// straight away.
					PlayerPrefs.DeleteKey(MPK_NEXT_PRIZES);
					_nextPrizes = null;
					Debug.Log(NextPrizes);
					serverStateOutdated = true;
				}

				if(serverData.ContainsKey(MPK_TUTORIAL_INFO))
				{
					TutorialInfo = System.Convert.ToInt32(serverData[MPK_TUTORIAL_INFO]);
				}
				else
				{
					// Same reset for TutorialInfo. The getter run by Debug.Log falls back to
					// INT_NON_TOTURIAL_SHOWN when it finds nothing stored.
					PlayerPrefs.DeleteKey(MPK_TUTORIAL_INFO);
					_tutorialInfo = INT_NOT_INITIALIZED;
					Debug.Log(TutorialInfo);
					serverStateOutdated = true;
				}

				if(serverData.ContainsKey(MPK_OCEAN_HUD_PRIZE_VISIBLE))
				{
					OceanHudPrizeVisible = System.Convert.ToBoolean(serverData[MPK_OCEAN_HUD_PRIZE_VISIBLE]);
				}
				else
				{
					// HUD prize flags absent on the server are forced to false through the setter,
					// without marking the state outdated.
					PlayerPrefs.DeleteKey(MPK_OCEAN_HUD_PRIZE_VISIBLE);
					OceanHudPrizeVisible = false;
					Debug.Log(OceanHudPrizeVisible);
				}

				if(serverData.ContainsKey(MPK_JUNGLE_HUD_PRIZE_VISIBLE))
				{
					JungleHudPrizeVisible = System.Convert.ToBoolean(serverData[MPK_JUNGLE_HUD_PRIZE_VISIBLE]);
				}
				else
				{
					PlayerPrefs.DeleteKey(MPK_JUNGLE_HUD_PRIZE_VISIBLE);
					JungleHudPrizeVisible = false;
					Debug.Log(JungleHudPrizeVisible);
				}
				
				// Diamonds and the IAP values below use the same reset-and-reload pattern. For the
				// IAP getters the fallback is 0, and it is not written back.
				if(serverData.ContainsKey(MPK_DIAMONDS_COUNT))
				{
					Diamonds = System.Convert.ToInt32(serverData[MPK_DIAMONDS_COUNT]);
				}
				else
				{
					PlayerPrefs.DeleteKey(MPK_DIAMONDS_COUNT);
					_diamonds = INT_NOT_INITIALIZED;
					Debug.Log(Diamonds);
				}

				if (serverData.ContainsKey(MPK_IAP_COINS_COUNT)) {
					IapCoinsCount = System.Convert.ToInt32 (serverData [MPK_IAP_COINS_COUNT]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_COINS_COUNT);
					_iapCoinsCount = INT_NOT_INITIALIZED;
					Debug.Log(IapCoinsCount);
				}

				if (serverData.ContainsKey(MPK_IAP_COINS_PRICE)) {
					IapCoinsPrice = System.Convert.ToInt32 (serverData [MPK_IAP_COINS_PRICE]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_COINS_PRICE);
					_iapCoinsPrice = INT_NOT_INITIALIZED;
					Debug.Log(IapCoinsPrice);
				}

				if (serverData.ContainsKey(MPK_IAP_BUCKS_COUNT)) {
					IapBucksCount = System.Convert.ToInt32 (serverData [MPK_IAP_BUCKS_COUNT]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_BUCKS_COUNT);
					_iapBucksCount = INT_NOT_INITIALIZED;
					Debug.Log(IapBucksCount);
				}

				if (serverData.ContainsKey(MPK_IAP_BUCKS_PRICE)) {
					IapBucksPrice = System.Convert.ToInt32 (serverData [MPK_IAP_BUCKS_PRICE]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_BUCKS_PRICE);
					_iapBucksPrice = INT_NOT_INITIALIZED;
					Debug.Log(IapBucksPrice);
				}

				if (serverData.ContainsKey(MPK_IAP_TOKENS_COUNT)) {
					IapTokenCount = System.Convert.ToInt32 (serverData [MPK_IAP_TOKENS_COUNT]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_TOKENS_COUNT);
					_iapSpinTokensCount = INT_NOT_INITIALIZED;
					Debug.Log(IapTokenCount);
				}

				if (serverData.ContainsKey(MPK_IAP_TOKENS_PRICE)) {
					IapTokenPrice = System.Convert.ToInt32 (serverData [MPK_IAP_TOKENS_PRICE]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_TOKENS_PRICE);
					_iapSpinTokensPrice = INT_NOT_INITIALIZED;
					Debug.Log(IapTokenPrice);
				}

				if (serverData.ContainsKey(MPK_IAP_POTIONS_COUNT)) {
					IapPotionsCount = System.Convert.ToInt32 (serverData [MPK_IAP_POTIONS_COUNT]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_POTIONS_COUNT);
					_iapPotionsCount = INT_NOT_INITIALIZED;
					Debug.Log(IapPotionsCount);
				}

				if (serverData.ContainsKey(MPK_IAP_POTIONS_PRICE)) {
					IapPotionsPrice = System.Convert.ToInt32 (serverData [MPK_IAP_POTIONS_PRICE]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_POTIONS_PRICE);
					_iapPotionsPrice = INT_NOT_INITIALIZED;
					Debug.Log(IapPotionsPrice);
				}

				if (serverData.ContainsKey(MPK_IAP_GOLDBARS_PRICE)) {
					IapGoldbarsPrice = System.Convert.ToInt32 (serverData [MPK_IAP_GOLDBARS_PRICE]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_GOLDBARS_PRICE);
					_iapGoldBarsPrice = INT_NOT_INITIALIZED;
					Debug.Log(IapGoldbarsPrice);
				}

				if (serverData.ContainsKey(MPK_IAP_GOLDBARS_COUNT)) {
					IapGoldbarsCount = System.Convert.ToInt32 (serverData [MPK_IAP_GOLDBARS_COUNT]);
				} else {
					PlayerPrefs.DeleteKey(MPK_IAP_GOLDBARS_COUNT);
					_iapGoldBarsCount = INT_NOT_INITIALIZED;
					Debug.Log(IapGoldbarsCount);
				}

				// Events data is replaced only when present; otherwise the local string is kept.
				if(serverData.ContainsKey(MPK_EVENTS_SERVER_KEYS))
				{
					EventsServerDates = serverData[MPK_EVENTS_SERVER_KEYS].ToString();
				}


				// The state has been applied at this point; only the returned status differs from
				// success.
				if(serverStateOutdated)
				{
					return "Server State Outdated.";
				}
				return string.Empty;
			}
			// Reached only on an id mismatch; no local value has changed by then.
			return "local and server facebook Ids mismatch.";
		}
		catch (Exception ex)
		{
			// Any parse failure or missing key lands here. The message is returned, not logged,
			// and earlier assignments are not undone.
			return "Exception: " + ex.Message;
		}
	}

	/// <summary>
	/// Deserialises one table's item list from the raw server token and stores it through
	/// SaveTableItems, which updates both the cache and the saved JSON.
	/// </summary>
	void SRSetTableItems(int tableId, object rawJson)
	{
		List<mTableItemState> itemSet = Newtonsoft.Json.JsonConvert.DeserializeObject<List<mTableItemState>>(rawJson.ToString());
		Debug.Log(tableId+"=-==-="+itemSet.Count);
		SaveTableItems(tableId, itemSet);
	}
	/// <summary>
	/// Looks up the prize JSON by the table's key, so only ids 0 and 1 resolve. The cache is set
	/// before the save.
	/// </summary>
	void SRSetTablePrizes(int tableId, Dictionary<string, object> wholeDict)
	{
		string prizesJson =  wholeDict[GetPrefsKeyForTablePrizes(tableId)].ToString();
		Dictionary<int, mPrizeSet> tablePrizes = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int, mPrizeSet>>(prizesJson);
		Debug.Log(tableId+"=-==-="+tablePrizes.Count);
		SetPrizesDictForTable(tableId, tablePrizes);
		SaveTablePrizes(tableId, tablePrizes);
	}
	/// <summary>
	/// SetUpgradesDict must come before SaveUpgrades, because SaveUpgrades serialises whatever
	/// dictionary is cached for the type.
	/// </summary>
	void SRSetUpgrades(UpgradeType upType, Dictionary<string, object> wholeDict)
	{
		string upgradesJson =  wholeDict[GetUpgradesKey(upType)].ToString();
		Dictionary<int, mUpgradeState> upData =  Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int, mUpgradeState>>(upgradesJson);
		Debug.Log(upType+"=-==-="+upData.Count);
		SetUpgradesDict(upType, upData);
		SaveUpgrades(upType);
	}

	/// <summary>
	/// Builds the server state as one JSON object. Each value is read through its getter, so
	/// anything not yet loaded is loaded, or converted and saved, as a side effect. Quest card
	/// masks go out as base-2 strings, for example 5 as "101", and MPK_TIME_TO_AWARD_SPIN carries
	/// cUtils' conversion of the current time. StarterPackFirstTimeStamp, SaleServerCheck,
	/// VideoForPotionTimeStamp and the award-spin time are sent, but SetStateFromServerJson does
	/// not read them back.
	/// </summary>
	public string GetStateJsonForServer()
	{
		// REGION: any new field that need to be saved, need to be added below in the new Dictionary 
		Dictionary<string,object> stateDictionary = new Dictionary<string,object>()
		{
			{MPK_USER_FB_ID,  UserFbId},
			{MPK_XP_COUNT, XP}, 
			{MPK_LEVEL_COUNT, Level},
			{MPK_COIN_SCORE, CoinScore},
			{MPK_COINS_COUNT, Coins}, 
			{MPK_DOLLARS_COUNT, Dollars},
			{MPK_GOLD_BARS, GoldBars},
			{MPK_SPIN_TOKEN_COUNT, SpinTokens},
			{MPK_INSTANT_KARMA_COUNT, InstantKarmaCount}, 
			{MPK_INSTANT_KARMA_USED_COUNT, InstantKarmaUsedCount},
			{MPK_WIN_SLOT_USED_COUNT, SlotWinUsedCount}, 
			{MPK_SPIN_WHEEL_USED_COUNT, SpinWheelUsedCount},
			{MPK_CURRENT_QUEST_CARD, CurrentQuestCard},
			{MPK_CURRENT_QUEST_CARD_STATE, currentQuestCardState},
			{MPK_INSTANT_KARMA_FREE_TRIES, InstantKarmaFreeTries},


			{GetPrefsKeyForTablePrizes(0),  GetTablePrizes(0)},
			{GetPrefsKeyForTablePrizes(1),  GetTablePrizes(1)},

			{MPK_QUEST_CARD_STATE_CANNON, Convert.ToString(QuestCardCannon, 2)},
			{MPK_QUEST_CARD_STATE_SHIELD, Convert.ToString(QuestCardShield, 2)}, 
			{MPK_QUEST_CARD_STATE_DOZER, Convert.ToString(QuestCardDozer, 2)},
			{MPK_QUEST_CARD_STATE_TORNADO, Convert.ToString(QuestCardTornado, 2)}, 
			{MPK_QUEST_CARD_STATE_PIGMY, Convert.ToString(QuestCardPigmy, 2)},
			{MPK_QUEST_CARD_STATE_ANGRY_MONKEY, Convert.ToString(QuestCardAngryMonkey, 2)}, 
			{MPK_QUEST_CARD_STATE_FENCE, Convert.ToString(QuestCardFence, 2)},
			{MPK_QUEST_CARD_STATE_SPIRIT, Convert.ToString(QuestCardSpirit, 2)},




			{GetUpgradesKey(UpgradeType.Chip),  GetUpgrades(UpgradeType.Chip)},
			{GetUpgradesKey(UpgradeType.Karma),  GetUpgrades(UpgradeType.Karma)},
			{GetUpgradesKey(UpgradeType.Special),  GetUpgrades(UpgradeType.Special)}, 
			{MPK_TABLE_ID, TableId},

			{MPK_OCEAN_TABLE_ITEMS, OceanTableItems}, 
			{MPK_JUNGLE_TABLE_ITEMS, JungleTableItems}, 
			
			{MPK_LOGIN_DIALOG_SHOWN_TIME, LoginDailogShownTime},
			{MPK_LOGIN_DIALOG_CANCELED, LoginDailogCanceled},
			
			{MPK_PRIZE_DROPPER_COINS, PrizeDropperCoins},
			{MPK_TOTAL_PRIZES_OCEAN_TABLE, TotalPrizesOceanTable},
			
			{MPK_TIME_TO_AWARD_SPIN, cUtils.ConvertFromTimeToUnix(DateTime.Now)},
			
			{MPK_TABLES_SELECTED_KARMA_TYPES, TablesSelectedkarmaTypes},
			{MPK_TABLES_SELECTED_KARMA_FILLS, TablesSelectedkarmaFills},

			{MPK_AFX_SOUND_ON, AfxSoundOn},
			{MPK_MUSIC_SOUND_ON, MusicSoundOn},
			{MPK_NOTIFICATIONS_ON, NotificationsOn},
			{MPK_NOTIFICATION_DATA,NotificationInfo},
			{MPK_USER_LIKED_US_FB, UserLikedUsOnFb},
			{MPK_PAID_USER_EVENT_SENT, PaidUserEventSent},
			{MPK_APP_REVIEWED, AppReviewed},
			
			{MPK_NEXT_PRIZES, NextPrizes},
			{MPK_TUTORIAL_INFO, TutorialInfo},
			{MPK_OCEAN_HUD_PRIZE_VISIBLE, OceanHudPrizeVisible},
			{MPK_JUNGLE_HUD_PRIZE_VISIBLE, JungleHudPrizeVisible},

			{MPK_DIAMONDS_COUNT, Diamonds},
			{MPK_IAP_COINS_COUNT,  IapCoinsCount},
			{MPK_IAP_COINS_PRICE,  IapCoinsPrice},
			{MPK_IAP_BUCKS_COUNT,  IapBucksCount},
			{MPK_IAP_BUCKS_PRICE,  IapBucksPrice},
			{MPK_IAP_TOKENS_COUNT,  IapTokenCount},
			{MPK_IAP_TOKENS_PRICE,  IapTokenPrice},
			{MPK_IAP_POTIONS_COUNT,  IapPotionsCount},
			{MPK_IAP_POTIONS_PRICE, IapPotionsPrice},
			{MPK_IAP_GOLDBARS_COUNT,  IapGoldbarsCount},
			{MPK_IAP_GOLDBARS_PRICE, IapGoldbarsPrice},
			{MPK_EVENTS_SERVER_KEYS, EventsServerDates},

			{MPK_STARTERPACK_FIRST_TIMESTAMP, StarterPackFirstTimeStamp},
			{MPK_SALE_SERVER_CHECK, SaleServerCheck},
			{MPK_VIDEO_FOR_POTION_TIMESTAMP, VideoForPotionTimeStamp},
		};
		// Nested collections and objects are serialised inline as JSON objects and arrays, which
		// SetStateFromServerJson re-reads through ToString. A key added here needs matching
		// handling on the read side to round-trip.
		return Newtonsoft.Json.JsonConvert.SerializeObject(stateDictionary);
	}

	/// <summary>
	/// Ocean table items, table id 0. Load order is the cache, then the saved JSON, then
	/// cMasterPrefsConverter.GetConvertedTableItems(0). The converted list is saved at once, so the
	/// conversion runs only while nothing is stored.
	/// </summary>
	public List<mTableItemState> OceanTableItems
	{
		get 
		{
			if(_oceanTableItems == null)
			{
				string jsonTableItems = PlayPrefs.GetString(MPK_OCEAN_TABLE_ITEMS, STRING_NOT_SAVED);
				if(jsonTableItems == STRING_NOT_SAVED)
				{
					_oceanTableItems = cMasterPrefsConverter.GetConvertedTableItems (0);
					SaveOceanTableItems (_oceanTableItems);
				}
				else
				{
					_oceanTableItems = Newtonsoft.Json.JsonConvert.DeserializeObject<List<mTableItemState>>(jsonTableItems);
				}
			}
			return _oceanTableItems;
		}
	}

	/// <summary>
	/// Jungle counterpart, using table id 1 and its own key.
	/// </summary>
	public List<mTableItemState> JungleTableItems
	{
		get 
		{
			if(_jungleTableItems == null)
			{
				string jsonTableItems = PlayPrefs.GetString(MPK_JUNGLE_TABLE_ITEMS, STRING_NOT_SAVED);
				if(jsonTableItems == STRING_NOT_SAVED)
				{
					_jungleTableItems = cMasterPrefsConverter.GetConvertedTableItems (1);
					SaveJungleTableItems (_jungleTableItems);
				}
				else
				{
					_jungleTableItems = Newtonsoft.Json.JsonConvert.DeserializeObject<List<mTableItemState>>(jsonTableItems);
				}
			}
			return _jungleTableItems;
		}
	}

	/// <summary>
	/// Routes by table id: 0 goes to ocean and 1 to jungle. Any other id only logs an error and
	/// saves nothing.
	/// </summary>
	public void SaveTableItems(int tableId, List<mTableItemState> items)
	{
		switch(tableId)
		{
		case 0:
			SaveOceanTableItems (items);
			break;
		case 1:
			SaveJungleTableItems (items);
			break;
		default:
			Debug.LogError ("Invalid tableId : " + tableId);
			break;
		}
	}

	/// <summary>
	/// Replaces the cached list with the caller's list object and writes it as JSON. Later edits
	/// the caller makes to that list show up in the cache, but reach storage only on the next save.
	/// </summary>
	void SaveOceanTableItems(List<mTableItemState> items)
	{
		_oceanTableItems = items;

		Debug.Log("ocean table items: " + _oceanTableItems.Count);

		string jsonOceanItems = Newtonsoft.Json.JsonConvert.SerializeObject(_oceanTableItems);

		PlayPrefs.SetString (MPK_OCEAN_TABLE_ITEMS, jsonOceanItems);
	}
	/// <summary>
	/// Same as SaveOceanTableItems, for the jungle key.
	/// </summary>
	void SaveJungleTableItems(List<mTableItemState> items)
	{
		_jungleTableItems = items;
		
		Debug.Log("jungle table items: " + _jungleTableItems.Count);
		
		string jsonJungItems = Newtonsoft.Json.JsonConvert.SerializeObject(_jungleTableItems);

		PlayPrefs.SetString (MPK_JUNGLE_TABLE_ITEMS, jsonJungItems);
	}

	/// <summary>
	/// Captures the live table objects as saved item states. It runs only while cUI.activeId is
	/// mainMenu, and then only when the loaded scene's name equals Scenes.SceneJungle; otherwise it
	/// logs an error and saves nothing.
	/// </summary>
	public void CopyTableItemsToPrefsData()
	{
		Debug.Log("Copying table items to player data.");

		if(cUI.activeId != cUI.UI.mainMenu)
		{
			return;
		}

		bool IsJungle =  Application.loadedLevelName == Scenes.SceneJungle.ToString();
		if(IsJungle == true)
		{
			// create list to save states, or save the list it self
			List<mTableItemState> savingStates = new List<mTableItemState>();
			List<mTableInstance> tableItems = null;
			// The item source follows TableId: 0 uses gSimulation.tableItems_Ocean, and any other
			// value uses the jungle list.
			if(Instance.TableId == 0)
			{
				tableItems = gSimulation.tableItems_Ocean;
			}
			else
			{
				tableItems = gSimulation.tableItems_Jungle;
			}

			foreach (mTableInstance item in tableItems) 
			{
				// Entries with no item or no instance are skipped, so the saved list can be
				// shorter than the live one.
				if(item != null && item.instance != null)
				{
					mTableItemState state = new mTableItemState();
					state.Populate(item);
					savingStates.Add(state);
				}
			}


			// Saved under TableId, so a TableId outside 0 and 1 reaches SaveTableItems' error
			// branch.
			SaveTableItems(TableId, savingStates);
		}
		else
		{
			Debug.LogError("ERROR!!!!! cUI.activeId:" + cUI.activeId);	
		}

	}

	/// <summary>
	/// Returns a table's prize dictionary, keyed by prize id. Load order is the cache, then the
	/// saved JSON, then cMasterPrefsConverter.GetConvertedPrizes, which is saved at once. The
	/// result is cached, and callers receive that cached dictionary object itself.
	/// </summary>
	public Dictionary<int,mPrizeSet> GetTablePrizes(int tableId)
	{
		// An invalid table id makes this return null after an error report.
		Dictionary<int,mPrizeSet> tablePrizes = GetPrizesDictForTable(tableId);
		if(tablePrizes ==  null)
		{
			string prefKey = GetPrefsKeyForTablePrizes(tableId);
			string jsonPrizes = PlayPrefs.GetString(prefKey, STRING_NOT_SAVED);
			if(jsonPrizes == STRING_NOT_SAVED)
			{
				tablePrizes = cMasterPrefsConverter.GetConvertedPrizes(tableId);
				SaveTablePrizes (tableId, tablePrizes);
			}
			else
			{
				tablePrizes = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int,mPrizeSet>>(jsonPrizes);
			}
			// Cached on both paths, so later calls skip storage.
			SetPrizesDictForTable(tableId, tablePrizes);
		}
		return tablePrizes;
	}

	/// <summary>
	/// Adds count, which is negative to consume, to one color tally of one prize: color 0 is
	/// yellow, 1 blue, 2 red. Example: yellowCount 2 with count -3 gives -1, which fails
	/// IsValidPrizeUpdate, so an error is reported and nothing is saved.
	/// </summary>
	public void AddTablePrizeCount(int tableId, int prizeId, int color, int count)
	{
		Dictionary<int,mPrizeSet> tablePrizes = GetTablePrizes(tableId);
		// An unknown table or prize id is reported as an error with the full argument list, and
		// nothing changes.
		if(tablePrizes != null && tablePrizes.ContainsKey(prizeId))
		{
			mPrizeSet prizeSet = tablePrizes[prizeId];
			switch(color)
			{
				case 0:
					prizeSet.yellowCount += count;
				break;
				case 1:
					prizeSet.blueCount += count;
				break;
				case 2:
					prizeSet.redCount += count;
				break;
				// An unknown color returns early, without saving or reporting to the server.
				default:
					Debug.Log("tried to update invalid color :" + color);
				return;
			}
			// The whole dictionary for the table is saved, not only the changed prize.
			if(IsValidPrizeUpdate(prizeSet))
			{
				SaveTablePrizes(tableId, tablePrizes);
			}
			else
			{
				string reason = "tableId=" + tableId + ",prizeId=" + prizeId + ",color=" + color + ",count=" + count;
				SendErrorLog(gConstants.ErrorCodes.ErrorPrizeNegativeComsume, reason, true);
				// The change is dropped: the prizes are read again from the last save.
				SetPrizesDictForTable(tableId, null);
			}
		}
		else
		{
			string reason = "tableId=" + tableId + ",prizeId=" + prizeId + ",color=" + color + ",count=" + count;
			SendErrorLog(gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull, reason, true);
		}
	}

	/// <summary>
	/// Writes a table's prize dictionary as JSON under the table's key; an empty serialisation is
	/// reported with the user id and skipped.
	/// </summary>
	void SaveTablePrizes(int tableId, Dictionary<int,mPrizeSet> tablePrizes)
	{
		string jsonPrizes = Newtonsoft.Json.JsonConvert.SerializeObject(tablePrizes);

		if(string.IsNullOrEmpty(jsonPrizes))
		{
			string reason = "user's fbId=" + Instance.UserFbId;
			SendErrorLog(gConstants.ErrorCodes.ErrorPrizePrizeJsonNullOnSave, reason, true);
			return;
		}

		string prefKey = GetPrefsKeyForTablePrizes(tableId);
		
		PlayPrefs.SetString (prefKey, jsonPrizes);
	}

	/// <summary>
	/// Accepts a prize set only when all three color counts are 0 or more.
	/// </summary>
	bool IsValidPrizeUpdate(mPrizeSet updatedPrize)
	{
		return (updatedPrize.yellowCount > -1 && updatedPrize.blueCount > -1 && updatedPrize.redCount > -1);
	}

	/// <summary>
	/// Returns the cache for table 0 or 1; any other id is reported and gives null.
	/// </summary>
	Dictionary<int,mPrizeSet> GetPrizesDictForTable(int tableId)
	{
		if(tableId == 0)
			return _oceanTablePrizes;
		if(tableId == 1)
			return _jungleTablePrizes;
		string reason = "Invalid tableId passed on GetPrizesDict tableId=" + tableId;
		SendErrorLog(gConstants.ErrorCodes.ErrorPrizeInvalidTableId, reason, true);
		return null;
	}

	/// <summary>
	/// Stores or clears the cache for table 0 or 1. Passing null makes the next GetTablePrizes
	/// reload from storage.
	/// </summary>
	void SetPrizesDictForTable(int tableId, Dictionary<int,mPrizeSet> serializedDict)
	{
		if(tableId == 0)
			_oceanTablePrizes = serializedDict;
		else if(tableId == 1)
			_jungleTablePrizes = serializedDict;
		else
		{
			string reason = "Invalid tableId passed on SetPrizesDict tableId=" + tableId;
			SendErrorLog(gConstants.ErrorCodes.ErrorPrizeInvalidTableId, reason, true);
		}
	}

	/// <summary>
	/// Maps tables 0 and 1 to their keys; any other id is reported and an empty key is returned.
	/// </summary>
	string GetPrefsKeyForTablePrizes(int tableId)
	{
		string prefKey = string.Empty;
		if(tableId == 0)
			prefKey = MPK_OCEAN_TABLE_PRIZES;
		else if(tableId == 1)
			prefKey = MPK_JUNGLE_TABLE_PRIZES;
		else
		{
			string reason = "Invalid tableId passed on GetPrefsKeyForTablePrizes tableId=" + tableId;
			SendErrorLog(gConstants.ErrorCodes.ErrorPrizeInvalidTableId, reason, true);
		}
		return prefKey;
	}


	/// <summary>
	/// Same cache, storage and converter order as GetTablePrizes, keyed by upgrade type. Here an
	/// empty stored string also counts as not saved, since the GetString default is string.Empty.
	/// </summary>
	Dictionary<int,mUpgradeState> GetUpgrades(UpgradeType upgradeType_)
	{
		Dictionary<int,mUpgradeState> upgrades = GetUpgradesDict(upgradeType_);
		if(upgrades ==  null)
		{
			string upKey = GetUpgradesKey(upgradeType_);
			string jsonCardUpgrades = PlayPrefs.GetString(upKey, string.Empty);
			if(string.IsNullOrEmpty(jsonCardUpgrades))
			{
				upgrades = cMasterPrefsConverter.GetConvertedUpgrades(upgradeType_);
				SetUpgradesDict(upgradeType_, upgrades);
				SaveUpgrades(upgradeType_);
			}
			else
			{
				upgrades = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int,mUpgradeState>>(jsonCardUpgrades);
				SetUpgradesDict(upgradeType_, upgrades);
			}
		}
		return upgrades;
	}

	/// <summary>
	/// Looks up one upgrade. An unknown id is reported to the server and gives null, so callers
	/// must handle null.
	/// </summary>
	public mUpgradeState GetUpgrade(UpgradeType upgradeType_, int upgradeId)
	{
		Dictionary<int,mUpgradeState> upgrades = GetUpgrades(upgradeType_);
		if(upgrades.ContainsKey(upgradeId))
		{
			return upgrades[upgradeId];
		}
		else
		{	
			string reason = "Invalid upgradeId passed =" + upgradeId;
			SendErrorLog(gConstants.ErrorCodes.ErrorUpgradesInvalidId, reason, true);
			return null;
		}
	}

	/// <summary>
	/// Chip and Karma have their own keys; every other UpgradeType maps to the special key.
	/// </summary>
	string GetUpgradesKey(UpgradeType upgradeType_)
	{
		if(upgradeType_ == UpgradeType.Chip)
		{
			return MPK_UPGRADES_CHIPS;
		}
		else if (upgradeType_ == UpgradeType.Karma)
		{
			return MPK_UPGRADES_KARMA; 
		}
		else
		{
			return MPK_UPGRADES_SPECIAL;
		}
	}

	/// <summary>
	/// Same three-way mapping as GetUpgradesKey, returning the cached dictionary.
	/// </summary>
	Dictionary<int,mUpgradeState> GetUpgradesDict(UpgradeType upgradeType_)
	{
		if(upgradeType_ == UpgradeType.Chip)
		{
			return _chipUpgrades;
		}
		else if (upgradeType_ == UpgradeType.Karma)
		{
			return _karmaUpgrades; 
		}
		else
		{
			return _specialUpgrades;
		}
	}

	/// <summary>
	/// Same mapping, replacing the cached dictionary.
	/// </summary>
	void SetUpgradesDict(UpgradeType upgradeType_, Dictionary<int,mUpgradeState> deserializedDict)
	{
		if(upgradeType_ == UpgradeType.Chip)
		{
			_chipUpgrades = deserializedDict;
		}
		else if (upgradeType_ == UpgradeType.Karma)
		{
			_karmaUpgrades = deserializedDict; 
		}
		else
		{
			_specialUpgrades = deserializedDict;
		}
	}

	/// <summary>
	/// Serialises whatever dictionary is cached for the type and writes it under the type's key; an
	/// empty serialisation is reported with the user id and skipped.
	/// </summary>
	public void SaveUpgrades(UpgradeType upgradeType_)
	{
		Dictionary<int,mUpgradeState> dictUpgrades = GetUpgradesDict(upgradeType_);

		string upgradesJson = Newtonsoft.Json.JsonConvert.SerializeObject(dictUpgrades);

		if(string.IsNullOrEmpty(upgradesJson))
		{
			string reason = "user's fbId=" + Instance.UserFbId;
			SendErrorLog(gConstants.ErrorCodes.ErrorUpgradesJsonNullOnSave, reason, true);
			return;
		}

		string upKey = GetUpgradesKey(upgradeType_);

		PlayPrefs.SetString (upKey, upgradesJson);
	}

	/// <summary>
	/// The quest card properties share one pattern. The getter loads the saved mask, or the
	/// converter's value for the card's tier (tier 1 here), and saves it. The setter accepts only
	/// 0..4095 and writes through.
	/// </summary>
	public int QuestCardCannon
	{
		get
		{
			if(_questCardCannon == INT_NOT_INITIALIZED)
			{
				_questCardCannon = GetSavedCardState(1, MPK_QUEST_CARD_STATE_CANNON);
			}
			return _questCardCannon;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardCannon = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_CANNON, _questCardCannon);
			}
		}
	}

	/// <summary>
	/// Tier 2 card, same pattern.
	/// </summary>
	public int QuestCardShield
	{
		get
		{
			if(_questCardShield == INT_NOT_INITIALIZED)
			{
				_questCardShield = GetSavedCardState(2, MPK_QUEST_CARD_STATE_SHIELD);
			}
			return _questCardShield;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardShield = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_SHIELD, _questCardShield);
			}
		}
	}

	/// <summary>
	/// Tier 3 card, same pattern.
	/// </summary>
	public int QuestCardDozer
	{
		get
		{
			if(_questCardDozer == INT_NOT_INITIALIZED)
			{
				_questCardDozer = GetSavedCardState(3, MPK_QUEST_CARD_STATE_DOZER);
			}
			return _questCardDozer;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardDozer = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_DOZER, _questCardDozer);
			}
		}
	}


	/// <summary>
	/// Returns a tier's state from the array-based store, with tiers numbered from 1 to
	/// cQuestData.MAX_QUEST; tier 1 reads index 0. Out-of-range tiers log an error and return 0
	/// without loading anything. On first use the array is read from JSON, or built with one entry
	/// per tier from InitCardState and saved.
	/// </summary>
	public int GetQuestCardFromTierID(int tierID)
	{
		if (tierID < 1 || tierID > cQuestData.MAX_QUEST) {

			Debug.LogError ("INVALID QUEST ID :: "+tierID);
			return 0;
		}
		// new binary saving 
		if (_questCardsData == null) 
		{
			string jsonQuestCardsData = PlayPrefs.GetString(MPK_QUEST_DATA_BINARY, string.Empty);
			if(string.IsNullOrEmpty(jsonQuestCardsData))
			{
				// InitCardState receives the 0-based index here; with every flag false it yields 0
				// for each entry.
				_questCardsData = new int[cQuestData.MAX_QUEST];
				for (int i = 0; i < _questCardsData.Length; i++) 
				{
					_questCardsData[i] = InitCardState(i);
				}
				SaveQuestCardData();
			}
			else
			{
				_questCardsData = Newtonsoft.Json.JsonConvert.DeserializeObject<int[]>(jsonQuestCardsData);
			}
		}
		return _questCardsData[tierID - 1];
	}

	/// <summary>
	/// The caller must pass a tier in 1..cQuestData.MAX_QUEST: this method checks only the value's
	/// range, and the tier check lives in the getter.
	/// </summary>
	public void SetQuestCardFromTierID(int tierID, int value)
	{
		if(IsValidCardUpdation(value))
		{
			// The getter loads the saved data first; tiers are 1-based like the getter's.
			GetQuestCardFromTierID(tierID);
			_questCardsData[tierID - 1] = value;
			SaveQuestCardData();
		}
	}

	/// <summary>
	/// Writes the whole tier array as JSON.
	/// </summary>
	void SaveQuestCardData()
	{
		string jsonQuestCardsData = Newtonsoft.Json.JsonConvert.SerializeObject(_questCardsData);
		PlayPrefs.SetString(MPK_QUEST_DATA_BINARY, jsonQuestCardsData);
	}

	/// <summary>
	/// Tier 4 card, same pattern.
	/// </summary>
	public int QuestCardTornado
	{
		get
		{
			if(_questCardTornado == INT_NOT_INITIALIZED)
			{
				_questCardTornado = GetSavedCardState(4, MPK_QUEST_CARD_STATE_TORNADO);
			}
			return _questCardTornado;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardTornado = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_TORNADO, _questCardTornado);
			}
		}
	}

	/// <summary>
	/// Current quest card. The first load falls back to cQuestCardConvertor.ConvertOldQuests and
	/// saves the result. The setter keeps only values from 1 to 71 and silently ignores others.
	/// </summary>
	public int CurrentQuestCard
	{
		get
		{
			if(_currentQuestCard == INT_NOT_INITIALIZED)
			{
				_currentQuestCard = PlayPrefs.GetInt(MPK_CURRENT_QUEST_CARD, INT_NOT_SAVED);
				if(_currentQuestCard == INT_NOT_SAVED)
				{
					_currentQuestCard = cQuestCardConvertor.ConvertOldQuests();
					PlayPrefs.SetInt(MPK_CURRENT_QUEST_CARD, _currentQuestCard);
					// Runs the getter again; the field is already set, so it returns the cached
					// value.
					Debug.Log(CurrentQuestCard);

				}
			}
			return _currentQuestCard;
		}
		set
		{
			if(value >0 && value <= 71)
			{
				_currentQuestCard = value;
				PlayPrefs.SetInt(MPK_CURRENT_QUEST_CARD, _currentQuestCard);
			}
		}
	}

	/// <summary>
	/// State of the current card. Its fallback comes from InitCardState(CurrentQuestCard), which
	/// yields 0, and is saved. The setter uses the same 0..4095 check as the card masks.
	/// </summary>
	public int currentQuestCardState
	{
		get
		{
			if(_currentQuestCardState == INT_NOT_INITIALIZED)
			{
				_currentQuestCardState = PlayPrefs.GetInt(MPK_CURRENT_QUEST_CARD_STATE, INT_NOT_SAVED);
				
				if(_currentQuestCardState == INT_NOT_SAVED)
				{
					_currentQuestCardState = InitCardState(CurrentQuestCard);
					PlayPrefs.SetInt(MPK_CURRENT_QUEST_CARD_STATE, _currentQuestCardState);
				}
			}
			return _currentQuestCardState;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_currentQuestCardState = value;
				PlayPrefs.SetInt(MPK_CURRENT_QUEST_CARD_STATE, _currentQuestCardState);
			}
		}
	}

	/// <summary>
	/// Tier 11 card, same pattern.
	/// </summary>
	public int QuestCardPigmy
	{
		get
		{
			if(_questCardPigmy == INT_NOT_INITIALIZED)
			{
				_questCardPigmy = GetSavedCardState(11, MPK_QUEST_CARD_STATE_PIGMY);
			}
			return _questCardPigmy;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardPigmy = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_PIGMY, _questCardPigmy);
			}
		}
	}

	/// <summary>
	/// Tier 21 card, same pattern.
	/// </summary>
	public int QuestCardAngryMonkey
	{
		get
		{
			if(_questCardAngryMonkey == INT_NOT_INITIALIZED)
			{
				_questCardAngryMonkey = GetSavedCardState(21, MPK_QUEST_CARD_STATE_ANGRY_MONKEY);
			}
			return _questCardAngryMonkey;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardAngryMonkey = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_ANGRY_MONKEY, _questCardAngryMonkey);
			}
		}
	}

	/// <summary>
	/// Tier 31 card, same pattern.
	/// </summary>
	public int QuestCardFence
	{
		get
		{
			if(_questCardFence == INT_NOT_INITIALIZED)
			{
				_questCardFence = GetSavedCardState(31, MPK_QUEST_CARD_STATE_FENCE);
			}
			return _questCardFence;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardFence = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_FENCE, _questCardFence);
			}
		}
	}

	/// <summary>
	/// Tier 71 card, the highest value CurrentQuestCard accepts.
	/// </summary>
	public int QuestCardSpirit
	{
		get
		{
			if(_questCardSpirit == INT_NOT_INITIALIZED)
			{
				_questCardSpirit = GetSavedCardState(71, MPK_QUEST_CARD_STATE_SPIRIT);
			}
			return _questCardSpirit;
		}
		set
		{
			if(IsValidCardUpdation(value))
			{
				_questCardSpirit = value;
				PlayPrefs.SetInt(MPK_QUEST_CARD_STATE_SPIRIT, _questCardSpirit);
			}
		}
	}

	/// <summary>
	/// Reads a card mask. If none is stored, it takes cMasterPrefsConverter's state for the tier
	/// and saves it, so the conversion is not repeated.
	/// </summary>
	int GetSavedCardState(int tierId, string cardSaveKey)
	{
		int cardState = PlayPrefs.GetInt(cardSaveKey, INT_NOT_SAVED);
		if(cardState == INT_NOT_SAVED)
		{
			cardState = cMasterPrefsConverter.GetConvertedQuestCardState(tierId);
			PlayPrefs.SetInt(cardSaveKey, cardState);
		}
		return cardState;
	}


	/// <summary>
	/// Thin wrapper over InitializeCardStates.
	/// </summary>
	int InitCardState(int tierId)
	{
		return InitializeCardStates(tierId);
	}

	/// <summary>
	/// Builds a 12-bit mask from 12 flags, setting bit i when flag i is true. Every flag is false,
	/// so the result is 0 for any valid tier, and an out-of-range tier logs an error and also
	/// returns 0. Unlike GetQuestCardFromTierID it accepts 0, which the array initialiser passes.
	/// </summary>
	int InitializeCardStates(int tierId)
	{
		if(tierId < 0 || tierId > cQuestData.MAX_QUEST)
		{
			Debug.LogError("Error! value is invalid." + tierId);
			return 0;
		}
		bool[] cardStates = new bool[12];
		for (int i = 0; i < 12; i++)
		{
			cardStates[i] = false;
		}
		int state = 0;
		for (int i = 0; i < 12; i++)
		{
			if(cardStates[i])
			{
				state |= 1 << i;
			}
		}
		return state;
	}

	/// <summary>
	/// Accepts 0 through 4095, the largest 12-bit mask; anything else is reported to the server
	/// with the user id and rejected. Example: 4096 (bit 12) fails, while 2049 (bits 0 and 11)
	/// passes.
	/// </summary>
	bool IsValidCardUpdation(int newState)
	{
		int MAX_QUEST_STATE_VALUE = Convert.ToInt32("111111111111", 2);
		if(newState < 0 || newState > MAX_QUEST_STATE_VALUE)
		{
			// posibile states = 111111111111 = 4095
			string error = "Error! New quest card state value is invalid";
			error += "user's fbId=" + Instance.UserFbId;
			SendErrorLog(gConstants.ErrorCodes.ErrorQuestCardInvalideState, error, true);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Lazy loader for the achievement dictionary keyed by id: the saved JSON, or else the
	/// converter's initial set, which is saved at once.
	/// </summary>
	Dictionary<int, int> GetAchievements()
	{
		if(_achievements == null)
		{
			string jsonAchievements = PlayPrefs.GetString(MPK_ACHIEVEMENTS, string.Empty);
			if(string.IsNullOrEmpty(jsonAchievements))
			{
				_achievements = cMasterPrefsConverter.InitializeAchievements();
				SaveAchievements();
			}
			else
			{
				_achievements = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int,int>>(jsonAchievements);
			}
		}
		return _achievements;
	}
	/// <summary>
	/// Replaces and saves the whole dictionary.
	/// </summary>
	void SetAchievements(Dictionary<int, int> achDict)
	{
		_achievements = achDict;
		SaveAchievements();
	}

	/// <summary>
	/// Returns an achievement's state, or -1 (INT_NOT_INITIALIZED) after an error log for an
	/// unknown id.
	/// </summary>
	public int GetAchievement(int achievementId)
	{
		Dictionary<int, int> achievements = GetAchievements();
		if(IsAchievementIdValid(achievementId))
			return achievements[achievementId];
		return INT_NOT_INITIALIZED;
	}

	/// <summary>
	/// Sets a known achievement and saves only when the state changes. An equal state logs a
	/// warning, and an unknown id logs an error.
	/// </summary>
	public void SetAchievement(int achievementId, int newState)
	{
		Dictionary<int, int> achievements = GetAchievements();
		if(IsAchievementIdValid(achievementId))
		{
			if(achievements[achievementId] != newState)
			{
				achievements[achievementId] = newState;
				SaveAchievements();
			}
			else
			{
				Debug.LogWarning("Tried to SetAcheivement to same state.");
			}
		}
	}

	/// <summary>
	/// An empty serialisation is logged and not written.
	/// </summary>
	void SaveAchievements()
	{
		string jsonAchs = Newtonsoft.Json.JsonConvert.SerializeObject(_achievements);
		if(string.IsNullOrEmpty(jsonAchs))
		{
			Debug.LogError("Fetal error while trying to save achievements.");
			return;
		}
		PlayPrefs.SetString(MPK_ACHIEVEMENTS, jsonAchs);
	}

	/// <summary>
	/// Checks the cached dictionary directly, so GetAchievements must have run first; both public
	/// callers do that.
	/// </summary>
	bool IsAchievementIdValid(int achvId)
	{
		if(_achievements.ContainsKey(achvId))
			return true;
		else
		{
			Debug.LogError("AchievementId is invalide :" + achvId + ".");
			return false;
		}
	}

	/// <summary>
	/// Bucks balance. The getter falls back to gPlayer.data.dollars through
	/// GetMPlayerPrimitiveSavedValue, and the setter rejects negatives with an error log.
	/// </summary>
	public int Dollars
	{
		get
		{
			if(_dollars == INT_NOT_INITIALIZED)
			{
				_dollars = GetMPlayerPrimitiveSavedValue(MPK_DOLLARS_COUNT);
			}
			return _dollars;
		}
		set
		{
			if(value >= 0)
			{
				// The delta is taken before the assignment, while Dollars still returns the old
				// value: going from 100 to 150 reports +50. Assigning first would report 0.
				cAnalyticsInterface.SoftCurrency(SoftCurrencyType.Bucks, value - Dollars);
				_dollars = value;
				PlayPrefs.SetInt(MPK_DOLLARS_COUNT, _dollars);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}

		}
	}
	/// <summary>
	/// Coins follow the same pattern, without analytics reporting.
	/// </summary>
	public int Coins
	{
		get
		{
			if(_coins == INT_NOT_INITIALIZED)
			{
				_coins = GetMPlayerPrimitiveSavedValue(MPK_COINS_COUNT);
			}
			return _coins;
		}
		set
		{
			if(value >= 0)
			{
				_coins = value;
				PlayPrefs.SetInt(MPK_COINS_COUNT, _coins);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}
	/// <summary>
	/// Diamonds fall back to 0; a negative assignment is ignored without any log.
	/// </summary>
	public int Diamonds
	{
		get
		{
			if(_diamonds == INT_NOT_INITIALIZED)
			{
				_diamonds = GetMPlayerPrimitiveSavedValue(MPK_DIAMONDS_COUNT);
			}
			return _diamonds;
		}
		set
		{
			if(value >= 0)
			{
				_diamonds = value;
				PlayPrefs.SetInt(MPK_DIAMONDS_COUNT, _diamonds);
				Debug.Log("Saving Pref");
			}
		}
	}
	/// <summary>
	/// Spin tokens, with the same delta-before-assign analytics as Dollars.
	/// </summary>
	public int SpinTokens
	{
		get
		{
			if(_spinTokens == INT_NOT_INITIALIZED)
			{
				_spinTokens = GetMPlayerPrimitiveSavedValue(MPK_SPIN_TOKEN_COUNT);
			}
			return _spinTokens;
		}
		set
		{
			if(value >= 0)
			{
				cAnalyticsInterface.SoftCurrency(SoftCurrencyType.SpinTokens, value - SpinTokens);
				_spinTokens = value;
				PlayPrefs.SetInt(MPK_SPIN_TOKEN_COUNT, _spinTokens);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}
	/// <summary>
	/// Gold bars fall back to gPlayer.dataExt.bonusCoins on first load and report deltas to
	/// analytics like Dollars.
	/// </summary>
	public int GoldBars
	{
		get
		{
			if(_goldBars == INT_NOT_INITIALIZED)
			{
				_goldBars = PlayPrefs.GetInt(MPK_GOLD_BARS, INT_NOT_SAVED);
				if(_goldBars == INT_NOT_SAVED)
				{
					_goldBars = gPlayer.dataExt.bonusCoins;
					PlayPrefs.SetInt(MPK_GOLD_BARS, _goldBars);
				}
			}
			return _goldBars;
		}
		set
		{
			if(value >= 0)
			{
				cAnalyticsInterface.SoftCurrency(SoftCurrencyType.GoldBars, value - GoldBars);
				_goldBars = value;
				PlayPrefs.SetInt(MPK_GOLD_BARS, _goldBars);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	

	/// <summary>
	/// Instant karma balance; the first load falls back to gPlayer.dataExt.instantKarmaCount.
	/// </summary>
	public int InstantKarmaCount
	{
		get
		{
			if(_instantKarmaCount == INT_NOT_INITIALIZED)
			{
				_instantKarmaCount = PlayPrefs.GetInt(MPK_INSTANT_KARMA_COUNT, INT_NOT_SAVED);
				if(_instantKarmaCount == INT_NOT_SAVED)
				{
					_instantKarmaCount = gPlayer.dataExt.instantKarmaCount;
					PlayPrefs.SetInt(MPK_INSTANT_KARMA_COUNT, _instantKarmaCount);
				}
			}
			return _instantKarmaCount;
		}
		set
		{
			if(value >= 0)
			{
				cAnalyticsInterface.SoftCurrency(SoftCurrencyType.InstantKarma, value - InstantKarmaCount);
				_instantKarmaCount = value;
				PlayPrefs.SetInt(MPK_INSTANT_KARMA_COUNT, _instantKarmaCount);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	/// <summary>
	/// This usage counter and the two below start at 0 when nothing is stored, and reject
	/// negatives.
	/// </summary>
	public int InstantKarmaUsedCount
	{
		get
		{
			if(_instantKarmaUsedCount == INT_NOT_INITIALIZED)
			{
				_instantKarmaUsedCount = PlayPrefs.GetInt(MPK_INSTANT_KARMA_USED_COUNT, INT_NOT_SAVED);
				if(_instantKarmaUsedCount == INT_NOT_SAVED)
				{
					_instantKarmaUsedCount = 0;
					PlayPrefs.SetInt(MPK_INSTANT_KARMA_USED_COUNT, _instantKarmaUsedCount);
				}
			}
			return _instantKarmaUsedCount;
		}
		set
		{
			if(value >= 0)
			{
				_instantKarmaUsedCount = value;
				PlayPrefs.SetInt(MPK_INSTANT_KARMA_USED_COUNT, _instantKarmaUsedCount);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	/// <summary>
	/// Session counter with no stored default: when the key is missing, the field becomes -2 and is
	/// returned as is. Because -2 is not the -1 sentinel, storage is not read again until the
	/// setter runs. The setter accepts any value.
	/// </summary>
	public int SessionNumber
	{
		get
		{
			if(_sessionNumber == INT_NOT_INITIALIZED)
			{
				_sessionNumber = PlayPrefs.GetInt(MPK_SESSION_COUNT, INT_NOT_SAVED);
			}
			return _sessionNumber;
		}
		set
		{

			_sessionNumber = value;
			PlayPrefs.SetInt(MPK_SESSION_COUNT, _sessionNumber);
		}
	}

	/// <summary>
	/// Defaults to true and saves that on first read, so it stays true until set to false.
	/// </summary>
	public bool IsFirstSession
	{
		get
		{
			if(_firstSession == STRING_NOT_INITIALIZED)
			{
				_firstSession = PlayPrefs.GetString(MPK_IS_FIRST_SESSION, STRING_NOT_SAVED);
				if(_firstSession == STRING_NOT_SAVED)
				{
					_firstSession = GetBoolString(true);
					PlayPrefs.SetString(MPK_IS_FIRST_SESSION, _firstSession);
				}
			}
			return _firstSession == kStringTrue;
		}
		set
		{
			_firstSession = GetBoolString(value);
			PlayPrefs.SetString(MPK_IS_FIRST_SESSION, _firstSession);
		}
	}

	/// <summary>
	/// Same -2 behaviour as SessionNumber.
	/// </summary>
	public int RateUsSessionNumber
	{
		get
		{
			if(_rateUsSessionNumber == INT_NOT_INITIALIZED)
			{
				_rateUsSessionNumber = PlayPrefs.GetInt(MPK_RATE_US_SESSION, INT_NOT_SAVED);
			}
			return _rateUsSessionNumber;
		}
		set
		{
			_rateUsSessionNumber = value;
			PlayPrefs.SetInt(MPK_RATE_US_SESSION, _rateUsSessionNumber);
		}
	}

	public int SlotWinUsedCount
	{
		get
		{
			if(_slotWinUsedCount == INT_NOT_INITIALIZED)
			{
				_slotWinUsedCount = PlayPrefs.GetInt(MPK_WIN_SLOT_USED_COUNT, INT_NOT_SAVED);
				if(_slotWinUsedCount == INT_NOT_SAVED)
				{
					_slotWinUsedCount = 0;
					PlayPrefs.SetInt(MPK_WIN_SLOT_USED_COUNT, _slotWinUsedCount);
				}
			}
			return _slotWinUsedCount;
		}
		set
		{
			if(value >= 0)
			{
				_slotWinUsedCount = value;
				PlayPrefs.SetInt(MPK_WIN_SLOT_USED_COUNT, _slotWinUsedCount);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	public int SpinWheelUsedCount
	{
		get
		{
			if(_spinWheelUsedCount == INT_NOT_INITIALIZED)
			{
				_spinWheelUsedCount = PlayPrefs.GetInt(MPK_SPIN_WHEEL_USED_COUNT, INT_NOT_SAVED);
				if(_spinWheelUsedCount == INT_NOT_SAVED)
				{
					_spinWheelUsedCount = 0;
					PlayPrefs.SetInt(MPK_SPIN_WHEEL_USED_COUNT, _spinWheelUsedCount);
				}
			}
			return _spinWheelUsedCount;
		}
		set
		{
			if(value >= 0)
			{
				_spinWheelUsedCount = value;
				PlayPrefs.SetInt(MPK_SPIN_WHEEL_USED_COUNT, _spinWheelUsedCount);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	/// <summary>
	/// Free tries start at 3 when nothing is stored.
	/// </summary>
	public int InstantKarmaFreeTries
	{
		get
		{
			if(_instantKarmaFreeTries == INT_NOT_INITIALIZED)
			{
				_instantKarmaFreeTries = PlayPrefs.GetInt(MPK_INSTANT_KARMA_FREE_TRIES, INT_NOT_SAVED);
				if(_instantKarmaFreeTries == INT_NOT_SAVED)
				{
					_instantKarmaFreeTries = 3;
					PlayPrefs.SetInt(MPK_INSTANT_KARMA_FREE_TRIES, _instantKarmaFreeTries);
				}
			}
			return _instantKarmaFreeTries;
		}
		set
		{
			if(value >= 0)
			{
				_instantKarmaFreeTries = value;
				PlayPrefs.SetInt(MPK_INSTANT_KARMA_FREE_TRIES, _instantKarmaFreeTries);
			}
			else
			{
				Debug.LogError("Invalid updation.");
			}
		}
	}

	/// <summary>
	/// Level and XP fall back to gPlayer.data and accept any assigned value. Assigning -1 would
	/// make the next read go back to storage.
	/// </summary>
	public int Level
	{
		get
		{
			if(_level == INT_NOT_INITIALIZED)
			{
				_level = GetMPlayerPrimitiveSavedValue(MPK_LEVEL_COUNT);
			}
			return _level;
		}
		set
		{
			_level = value;
			PlayPrefs.SetInt(MPK_LEVEL_COUNT, _level);
		}
	}
	public int XP
	{
		get
		{
			if(_xp == INT_NOT_INITIALIZED)
			{
				_xp = GetMPlayerPrimitiveSavedValue(MPK_XP_COUNT);
			}
			return _xp;
		}
		set
		{
			_xp = value;
			PlayPrefs.SetInt(MPK_XP_COUNT, _xp);
		}
	}
	/// <summary>
	/// Sound effects flag; the first load converts gPlayer.data.soundOn to the bool string and
	/// saves it.
	/// </summary>
	public bool AfxSoundOn
	{
		get
		{
			if(_afxSoundOn == STRING_NOT_INITIALIZED)
			{
				_afxSoundOn = PlayPrefs.GetString(MPK_AFX_SOUND_ON, STRING_NOT_SAVED);
				if(_afxSoundOn == STRING_NOT_SAVED)
				{
					_afxSoundOn = GetBoolString(gPlayer.data.soundOn);
					PlayPrefs.SetString(MPK_AFX_SOUND_ON, _afxSoundOn);
				}
			}
			return _afxSoundOn == kStringTrue;
		}
		set
		{
			_afxSoundOn =GetBoolString(value);
			PlayPrefs.SetString(MPK_AFX_SOUND_ON, _afxSoundOn);
		}
	}

	/// <summary>
	/// Defaults to true, saved on first read.
	/// </summary>
	public bool IsFairyClickedFirstTime
	{
		get
		{
			if(_fairyClickedFirstTime == STRING_NOT_INITIALIZED)
			{
				_fairyClickedFirstTime = PlayPrefs.GetString(MPK_IS_FAIRY_CLICKED_FIRST_TIME, STRING_NOT_SAVED);
				if(_fairyClickedFirstTime == STRING_NOT_SAVED)
				{
					_fairyClickedFirstTime = GetBoolString(true);
					PlayPrefs.SetString(MPK_IS_FAIRY_CLICKED_FIRST_TIME, _fairyClickedFirstTime);
				}
			}
			return _fairyClickedFirstTime == kStringTrue;
		}
		set
		{
			_fairyClickedFirstTime =GetBoolString(value);
			PlayPrefs.SetString(MPK_IS_FAIRY_CLICKED_FIRST_TIME, _fairyClickedFirstTime);
		}
	}

	/// <summary>
	/// Defaults to false, saved on first read.
	/// </summary>
	public bool ShouldShowEventRewardBtn
	{
		get
		{
			if(_shuoldShowEventAwardBtn == STRING_NOT_INITIALIZED)
			{
				_shuoldShowEventAwardBtn = PlayPrefs.GetString(MPK_SHOULD_SHOW_EVENT_BTN, STRING_NOT_SAVED);
				if(_shuoldShowEventAwardBtn == STRING_NOT_SAVED)
				{
					_shuoldShowEventAwardBtn = GetBoolString(false);
					PlayPrefs.SetString(MPK_SHOULD_SHOW_EVENT_BTN, _shuoldShowEventAwardBtn);
				}
			}
			return _shuoldShowEventAwardBtn == kStringTrue;
		}
		set
		{
			_shuoldShowEventAwardBtn =GetBoolString(value);
			PlayPrefs.SetString(MPK_SHOULD_SHOW_EVENT_BTN, _shuoldShowEventAwardBtn);
		}
	}

	/// <summary>
	/// Fixed at the first read: when nothing is stored, cUtils' conversion of the current time is
	/// saved, so later reads return that first moment.
	/// </summary>
	public int StarterPackFirstTimeStamp
	{
		get
		{
			if(_starterPackFirstTimeStampValue == INT_NOT_INITIALIZED)
			{
				_starterPackFirstTimeStampValue = PlayPrefs.GetInt(MPK_STARTERPACK_FIRST_TIMESTAMP, INT_NOT_SAVED);
				if(_starterPackFirstTimeStampValue == INT_NOT_SAVED)
				{
					_starterPackFirstTimeStampValue = cUtils.ConvertFromTimeToUnix(DateTime.Now);
					PlayPrefs.SetInt(MPK_STARTERPACK_FIRST_TIMESTAMP, _starterPackFirstTimeStampValue);
				}
			}
			return _starterPackFirstTimeStampValue;
		}
		set
		{
			_starterPackFirstTimeStampValue = value;
			PlayPrefs.SetInt(MPK_STARTERPACK_FIRST_TIMESTAMP, _starterPackFirstTimeStampValue);
		}
	}

	/// <summary>
	/// The first default is the current converted time minus gConstants.kSecsInTwoDays, saved on
	/// first read.
	/// </summary>
	public int VideoForPotionTimeStamp
	{
		get
		{
			if(_videoForPotionTimeStampValue == INT_NOT_INITIALIZED)
			{
				_videoForPotionTimeStampValue = PlayPrefs.GetInt(MPK_VIDEO_FOR_POTION_TIMESTAMP, INT_NOT_SAVED);
				if(_videoForPotionTimeStampValue == INT_NOT_SAVED)
				{
					_videoForPotionTimeStampValue = cUtils.ConvertFromTimeToUnix(DateTime.Now) - gConstants.kSecsInTwoDays;
					PlayPrefs.SetInt(MPK_VIDEO_FOR_POTION_TIMESTAMP, _videoForPotionTimeStampValue);
				}
			}
			return _videoForPotionTimeStampValue;
		}
		set
		{
			_videoForPotionTimeStampValue = value;
			PlayPrefs.SetInt(MPK_VIDEO_FOR_POTION_TIMESTAMP, _videoForPotionTimeStampValue);
		}
	}

	/// <summary>
	/// Defaults to 0, saved on first read; the setter accepts any value.
	/// </summary>
	public int SaleServerCheck
	{
		get
		{
			if(_saleServerCheckValue == INT_NOT_INITIALIZED)
			{
				_saleServerCheckValue = PlayPrefs.GetInt(MPK_SALE_SERVER_CHECK, INT_NOT_SAVED);
				if(_saleServerCheckValue == INT_NOT_SAVED)
				{
					_saleServerCheckValue = 0;
					PlayPrefs.SetInt(MPK_SALE_SERVER_CHECK, _saleServerCheckValue);
				}
			}
			return _saleServerCheckValue;
		}
		set
		{
			_saleServerCheckValue = value;
			PlayPrefs.SetInt(MPK_SALE_SERVER_CHECK, _saleServerCheckValue);
		}
	}

	/// <summary>
	/// Music flag. The fallback copies gPlayer.dataExt.musicState as a raw string, so the getter
	/// returns true only if that string is exactly "true".
	/// </summary>
	public bool MusicSoundOn
	{
		get
		{
			if(_musicSoundOn == STRING_NOT_INITIALIZED)
			{
				_musicSoundOn = PlayPrefs.GetString(MPK_MUSIC_SOUND_ON, STRING_NOT_SAVED);
				if(_musicSoundOn == STRING_NOT_SAVED)
				{
					_musicSoundOn = gPlayer.dataExt.musicState;
					PlayPrefs.SetString(MPK_MUSIC_SOUND_ON, _musicSoundOn);
				}
			}
			return _musicSoundOn == kStringTrue;
		}
		set
		{
			_musicSoundOn =GetBoolString(value);
			PlayPrefs.SetString(MPK_MUSIC_SOUND_ON, _musicSoundOn);
		}
	}

	/// <summary>
	/// Notifications flag; the first load converts gPlayer.data.notificationsOn.
	/// </summary>
	public bool NotificationsOn
	{
		get
		{
			if(_notificationsOn == STRING_NOT_INITIALIZED)
			{
				_notificationsOn = PlayPrefs.GetString(MPK_NOTIFICATIONS_ON, STRING_NOT_SAVED);
				if(_notificationsOn == STRING_NOT_SAVED)
				{
					_notificationsOn = GetBoolString(gPlayer.data.notificationsOn);
					PlayPrefs.SetString(MPK_NOTIFICATIONS_ON, _notificationsOn);
				}
			}
			return _notificationsOn == kStringTrue;
		}
		set
		{
			_notificationsOn =GetBoolString(value);
			PlayPrefs.SetString(MPK_NOTIFICATIONS_ON, _notificationsOn);
		}
	}

	/// <summary>
	/// Vibration defaults to on, saved on first read.
	/// </summary>
	public bool VibrationOn
	{
		get
		{
			if(_vibrationOn == STRING_NOT_INITIALIZED)
			{
				_vibrationOn = PlayPrefs.GetString(MPK_VIBRATION_ON, STRING_NOT_SAVED);
				if(_vibrationOn == STRING_NOT_SAVED)
				{
					_vibrationOn = GetBoolString(true);
					PlayPrefs.SetString(MPK_VIBRATION_ON, _vibrationOn);
				}
			}
			return _vibrationOn == kStringTrue;
		}
		set
		{
			_vibrationOn =GetBoolString(value);
			PlayPrefs.SetString(MPK_VIBRATION_ON, _vibrationOn);
		}
	}

	/// <summary>
	/// This IAP getter and the ones below read with a default of 0, which is cached but never
	/// written; their setters silently ignore negatives.
	/// </summary>
	public int IapCoinsCount
	{
		get {
			if (_iapCoinsCount == INT_NOT_INITIALIZED) {
				_iapCoinsCount = PlayPrefs.GetInt (MPK_IAP_COINS_COUNT, 0);
			}
			return _iapCoinsCount;
		}
		set {
			if (value >= 0) {
				_iapCoinsCount = value;
				PlayPrefs.SetInt (MPK_IAP_COINS_COUNT, _iapCoinsCount);
			}
		}
	}
	public int IapCoinsPrice
	{
		get {
			if (_iapCoinsPrice == INT_NOT_INITIALIZED) {
				_iapCoinsPrice = PlayPrefs.GetInt (MPK_IAP_COINS_PRICE, 0);
			}
			return _iapCoinsPrice;
		}
		set {
			if (value >= 0) {
				_iapCoinsPrice = value;
				PlayPrefs.SetInt (MPK_IAP_COINS_PRICE, _iapCoinsPrice);
			}
		}
	}

	public int IapBucksPrice
	{
		get {
			if (_iapBucksPrice == INT_NOT_INITIALIZED) {
				_iapBucksPrice = PlayPrefs.GetInt (MPK_IAP_BUCKS_PRICE, 0);
			}
			return _iapBucksPrice;
		}
		set {
			if (value >= 0) {
				_iapBucksPrice = value;
				PlayPrefs.SetInt (MPK_IAP_BUCKS_PRICE, _iapBucksPrice);
			}
		}
	}

	public int IapBucksCount
	{
		get {
			if (_iapBucksCount == INT_NOT_INITIALIZED) {
				_iapBucksCount = PlayPrefs.GetInt (MPK_IAP_BUCKS_COUNT, 0);
			}
			return _iapBucksCount;
		}
		set {
			if (value >= 0) {
				_iapBucksCount = value;
				PlayPrefs.SetInt (MPK_IAP_BUCKS_COUNT, _iapBucksCount);
			}
		}
	}

	public int IapTokenCount
	{
		get {
			if (_iapSpinTokensCount == INT_NOT_INITIALIZED) {
				_iapSpinTokensCount = PlayPrefs.GetInt (MPK_IAP_TOKENS_COUNT, 0);
			}
			return _iapSpinTokensCount;
		}
		set {
			if (value >= 0) {
				_iapSpinTokensCount = value;
				PlayPrefs.SetInt (MPK_IAP_TOKENS_COUNT, _iapSpinTokensCount);
			}
		}
	}
	public int IapTokenPrice
	{
		get {
			if (_iapSpinTokensPrice == INT_NOT_INITIALIZED) {
				_iapSpinTokensPrice = PlayPrefs.GetInt (MPK_IAP_TOKENS_PRICE, 0);
			}
			return _iapSpinTokensPrice;
		}
		set {
			if (value >= 0) {
				_iapSpinTokensPrice = value;
				PlayPrefs.SetInt (MPK_IAP_TOKENS_PRICE, _iapSpinTokensPrice);
			}
		}
	}
	public int IapPotionsCount
	{
		get {
			if (_iapPotionsCount == INT_NOT_INITIALIZED) {
				_iapPotionsCount = PlayPrefs.GetInt (MPK_IAP_POTIONS_COUNT, 0);
			}
			return _iapPotionsCount;
		}
		set {
			if (value >= 0) {
				_iapPotionsCount = value;
				PlayPrefs.SetInt (MPK_IAP_POTIONS_COUNT, _iapPotionsCount);
				Debug.Log("Saving Pref");
			}
		}
	}
	public int IapPotionsPrice
	{
		get {
			if (_iapPotionsPrice == INT_NOT_INITIALIZED) {
				_iapPotionsPrice = PlayPrefs.GetInt (MPK_IAP_POTIONS_PRICE, 0);
			}
			return _iapPotionsPrice;
		}
		set {
			if (value >= 0) {
				_iapPotionsPrice = value;
				PlayPrefs.SetInt (MPK_IAP_POTIONS_PRICE, _iapPotionsPrice);
			}
		}
	}
	public int IapGoldbarsCount
	{
		get {
			if (_iapGoldBarsCount == INT_NOT_INITIALIZED) {
				_iapGoldBarsCount = PlayPrefs.GetInt (MPK_IAP_GOLDBARS_COUNT, 0);
			}
			return _iapGoldBarsCount;
		}
		set {
			if (value >= 0) {
				_iapGoldBarsCount = value;
				PlayPrefs.SetInt (MPK_IAP_GOLDBARS_COUNT, _iapGoldBarsCount);
			}
		}
	}
	public int IapGoldbarsPrice
	{
		get {
			
			if (_iapGoldBarsPrice == INT_NOT_INITIALIZED) {
				_iapGoldBarsPrice = PlayPrefs.GetInt (MPK_IAP_GOLDBARS_PRICE, 0);
			}
			return _iapGoldBarsPrice;
		}
		set {
			if (value >= 0) {
				_iapGoldBarsPrice = value;
				PlayPrefs.SetInt (MPK_IAP_GOLDBARS_PRICE, _iapGoldBarsPrice);
			}
		}
	}

	/// <summary>
	/// Loads one of the primitive counters. When the key is missing, the value comes from the
	/// matching gPlayer.data field, or 0 for diamonds, and is saved, so the old data is copied only
	/// once.
	/// </summary>
	int GetMPlayerPrimitiveSavedValue(string prefKey)
	{
		int val = PlayPrefs.GetInt(prefKey, INT_NOT_SAVED);
		if(val == INT_NOT_SAVED)
		{
			switch(prefKey)
			{
			case MPK_DOLLARS_COUNT:
				val = gPlayer.data.dollars;
				break;
			case MPK_COINS_COUNT:
				val = gPlayer.data.coins;
				break;
			case MPK_SPIN_TOKEN_COUNT:
				val = gPlayer.data.spinTokens;
				break;
			case MPK_LEVEL_COUNT:
				val = gPlayer.data.level;
				break;
			case MPK_XP_COUNT:
				val = gPlayer.data.xp;
				break;
			case MPK_DIAMONDS_COUNT:
				val = 0;
				break;
			// An unlisted key leaves val at -2, which is then saved and returned.
			default:
				Debug.LogError("Error! Given key is not handled in GetMPlayerPrimitiveSavedValue() yet.");
				break;
			}
			PlayPrefs.SetInt(prefKey, val);
		}
		return val;
	}
	
	/// <summary>
	/// Notification settings object: the cache, the saved JSON, or
	/// cMasterPrefsConverter.GetConvertedNotification, with kStringNotFound as the missing marker.
	/// The setter replaces and saves the whole object.
	/// </summary>
	public mNotificationInfo NotificationInfo
	{
		get {
			if(_notificationInfo == null)
			{
				string jsonNotifInfo = PlayPrefs.GetString(MPK_NOTIFICATION_DATA, kStringNotFound);
				if(jsonNotifInfo == kStringNotFound)
				{
					_notificationInfo = cMasterPrefsConverter.GetConvertedNotification();
					SaveNotificationData();
				}
				else
				{
					_notificationInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<mNotificationInfo>(jsonNotifInfo);
				}
			}
			return _notificationInfo;
		}
		set {
			_notificationInfo = value;
			SaveNotificationData();
		}
	}

	void SaveNotificationData()
	{
		string jsonNotifInfo = Newtonsoft.Json.JsonConvert.SerializeObject(_notificationInfo);
		PlayPrefs.SetString(MPK_NOTIFICATION_DATA, jsonNotifInfo);
	}
	
	/// <summary>
	/// Float counterpart of the int pattern; the fallback comes from
	/// gPlayer.dataExt.loginDailogShownTime.
	/// </summary>
	public float LoginDailogShownTime
	{
		get {
			if(_loginDailogShownTime == FLOAT_NOT_INITIALIZED)
			{
				_loginDailogShownTime = PlayPrefs.GetFloat(MPK_LOGIN_DIALOG_SHOWN_TIME, FLOAT_NOT_SAVED);
				if(_loginDailogShownTime == FLOAT_NOT_SAVED)
				{
					_loginDailogShownTime = gPlayer.dataExt.loginDailogShownTime;
					PlayPrefs.SetFloat(MPK_LOGIN_DIALOG_SHOWN_TIME, _loginDailogShownTime);
				}
			}
			return _loginDailogShownTime;
		}
		set {
			_loginDailogShownTime = value;
			PlayPrefs.SetFloat(MPK_LOGIN_DIALOG_SHOWN_TIME, _loginDailogShownTime);
		}
	}
	/// <summary>
	/// Fallback from gPlayer.dataExt.loginDailogCanceled; the setter takes any value.
	/// </summary>
	public int LoginDailogCanceled
	{
		get {
			if(_loginDailogCanceled == INT_NOT_INITIALIZED)
			{
				_loginDailogCanceled = PlayPrefs.GetInt(MPK_LOGIN_DIALOG_CANCELED, INT_NOT_SAVED);
				if(_loginDailogCanceled == INT_NOT_SAVED)
				{
					_loginDailogCanceled = gPlayer.dataExt.loginDailogCanceled;
					PlayPrefs.SetInt(MPK_LOGIN_DIALOG_CANCELED, _loginDailogCanceled);
				}
			}
			return _loginDailogCanceled;
		}
		set {
			_loginDailogCanceled = value;
			PlayPrefs.SetInt(MPK_LOGIN_DIALOG_CANCELED, _loginDailogCanceled);
		}
	}

	/// <summary>
	/// Fallback from gPlayer.dataExt.coinScore; the setter takes any value.
	/// </summary>
	public int CoinScore
	{
		get
		{
			if(_coinScore == INT_NOT_INITIALIZED)
			{
				_coinScore = PlayPrefs.GetInt(MPK_COIN_SCORE, INT_NOT_SAVED);
				if(_coinScore == INT_NOT_SAVED)
				{
					_coinScore = gPlayer.dataExt.coinScore;
					PlayPrefs.SetInt(MPK_COIN_SCORE, _coinScore);
				}
			}
			return _coinScore;
		}
		set
		{
			_coinScore = value;
			PlayPrefs.SetInt(MPK_COIN_SCORE, _coinScore);
		}
	}

	/// <summary>
	/// Selected table id, which defaults to 1 and is saved. The setter does not check the range,
	/// though the table helpers accept only 0 and 1.
	/// </summary>
	public int TableId
	{
		get
		{
			if(_tableId == INT_NOT_INITIALIZED)
			{
				_tableId = PlayPrefs.GetInt(MPK_TABLE_ID, INT_NOT_SAVED);
				if(_tableId == INT_NOT_SAVED)
				{
					_tableId = 1;
					PlayPrefs.SetInt(MPK_TABLE_ID, _tableId);
				}
			}
			return _tableId;
		}
		set
		{
			_tableId = value;
			PlayPrefs.SetInt(MPK_TABLE_ID, _tableId);
		}
	}

	/// <summary>
	/// Fallback from gPlayer.dataExt.prizeDropperCoins.
	/// </summary>
	public int PrizeDropperCoins
	{
		get {
			if(_prizeDropperCoins == INT_NOT_INITIALIZED)
			{
				_prizeDropperCoins = PlayPrefs.GetInt(MPK_PRIZE_DROPPER_COINS, INT_NOT_SAVED);
				if(_prizeDropperCoins == INT_NOT_SAVED)
				{
					_prizeDropperCoins = gPlayer.dataExt.prizeDropperCoins;
					PlayPrefs.SetInt(MPK_PRIZE_DROPPER_COINS, _prizeDropperCoins);
				}
			}
			return _prizeDropperCoins;
		}
		set {
			_prizeDropperCoins = value;
			PlayPrefs.SetInt(MPK_PRIZE_DROPPER_COINS, _prizeDropperCoins);
		}
	}

	/// <summary>
	/// Fallback from gPlayer.dataExt.totalPrizesForOceanTable.
	/// </summary>
	public int TotalPrizesOceanTable
	{
		get {
			if(_totalPrizesOceanTable == INT_NOT_INITIALIZED)
			{
				_totalPrizesOceanTable = PlayPrefs.GetInt(MPK_TOTAL_PRIZES_OCEAN_TABLE, INT_NOT_SAVED);
				if(_totalPrizesOceanTable == INT_NOT_SAVED)
				{
					_totalPrizesOceanTable = gPlayer.dataExt.totalPrizesForOceanTable;
					PlayPrefs.SetInt(MPK_TOTAL_PRIZES_OCEAN_TABLE, _totalPrizesOceanTable);
				}
			}
			return _totalPrizesOceanTable;
		}
		set {
			_totalPrizesOceanTable = value;
			PlayPrefs.SetInt(MPK_TOTAL_PRIZES_OCEAN_TABLE, _totalPrizesOceanTable);
		}
	}

	/// <summary>
	/// Stored user id, defaulting to an empty string that is saved. SetStateFromServerJson applies
	/// server data only when this equals the server's id.
	/// </summary>
	public string UserFbId
	{
		get {
			if(_userFbId == STRING_NOT_INITIALIZED)
			{
				_userFbId = PlayPrefs.GetString(MPK_USER_FB_ID, STRING_NOT_SAVED);
				if(_userFbId == STRING_NOT_SAVED)
				{
					_userFbId = string.Empty;
					PlayPrefs.SetString(MPK_USER_FB_ID, _userFbId);
				}
			}
			return _userFbId;
		}
		set {
			// Logs the previous id before it is replaced.
			Debug.Log("_userFbId: " + _userFbId);
			_userFbId = value;
			PlayPrefs.SetString(MPK_USER_FB_ID, _userFbId);
		}
	}

	/// <summary>
	/// Review status string. The first load copies gPlayer.dataExt.appReviewed when dataExt exists,
	/// and otherwise stores kStringNotFound.
	/// </summary>
	public string AppReviewed
	{
		get {
			if(_appReviewed == STRING_NOT_INITIALIZED)
			{
				_appReviewed = PlayPrefs.GetString(MPK_APP_REVIEWED, STRING_NOT_SAVED);
				if(_appReviewed == STRING_NOT_SAVED)
				{
					if (gPlayer.dataExt != null)
					{
						_appReviewed = gPlayer.dataExt.appReviewed;
					}
					else
					{
						_appReviewed = kStringNotFound;
					}
					
					PlayPrefs.SetString(MPK_APP_REVIEWED, _appReviewed);
				}
			}
			return _appReviewed;
		}
		set {
			_appReviewed = value;
			PlayPrefs.SetString(MPK_APP_REVIEWED, _appReviewed);
		}
	}

	/// <summary>
	/// True only when the status equals kAppReviewed.
	/// </summary>
	public bool IsReviewDialogAccepted()
	{
		return AppReviewed == kAppReviewed;
	}

	public void SetReviewDialogAccepted()
	{
		AppReviewed = kAppReviewed;
	}

	/// <summary>
	/// Stores any status string as given.
	/// </summary>
	public void SetReviewStatus(string status)
	{
		AppReviewed = status;
	}

	/// <summary>
	/// Fallback from gPlayer.dataExt.paidUserEventSent.
	/// </summary>
	public bool PaidUserEventSent
	{
		get {
			if(_paidUserEventSent == STRING_NOT_INITIALIZED)
			{
				_paidUserEventSent = PlayPrefs.GetString(MPK_PAID_USER_EVENT_SENT, STRING_NOT_SAVED);
				if(_paidUserEventSent == STRING_NOT_SAVED)
				{
					_paidUserEventSent = GetBoolString(gPlayer.dataExt.paidUserEventSent);
					PlayPrefs.SetString(MPK_PAID_USER_EVENT_SENT, _paidUserEventSent);
				}
			}
			return _paidUserEventSent == kStringTrue;
		}
		set {
			_paidUserEventSent = GetBoolString(value);
			PlayPrefs.SetString(MPK_PAID_USER_EVENT_SENT, _paidUserEventSent);
		}
	}

	/// <summary>
	/// Defaults to false, saved on first read.
	/// </summary>
	public bool ShowStarterPack
	{
		get {
			if(_showStarterPack == STRING_NOT_INITIALIZED)
			{
				_showStarterPack = PlayPrefs.GetString(MPK_SHOW_STARTER_PACK, STRING_NOT_SAVED);
				if(_showStarterPack == STRING_NOT_SAVED)
				{
					_showStarterPack = GetBoolString(false);
					PlayPrefs.SetString(MPK_SHOW_STARTER_PACK, _showStarterPack);
				}
			}
			return _showStarterPack == kStringTrue;
		}
		set {
			_showStarterPack = GetBoolString(value);
			PlayPrefs.SetString(MPK_SHOW_STARTER_PACK, _showStarterPack);
		}
	}

	/// <summary>
	/// Two-entry array. The first load copies indexes 0 and 1 of gPlayer.dataExt2.karmaTypes and
	/// saves them. The setter stores the caller's array object, so later edits to it change the
	/// cache but reach storage only after another set.
	/// </summary>
	public int[] TablesSelectedkarmaTypes
	{
		get {
			if(_tablesSelectedkarmaTypes == null )
			{
				string jsonTypes = PlayPrefs.GetString(MPK_TABLES_SELECTED_KARMA_TYPES, string.Empty);
				
				if(string.IsNullOrEmpty(jsonTypes))
				{
					_tablesSelectedkarmaTypes = new int[2];
					_tablesSelectedkarmaTypes[0] = gPlayer.dataExt2.karmaTypes[0];
					_tablesSelectedkarmaTypes[1] = gPlayer.dataExt2.karmaTypes[1];
					SaveTablesSelectedKarmaTypes();
				}
				else
				{
					_tablesSelectedkarmaTypes = DeserialiseToIntArray(jsonTypes);
				}
			}
			return _tablesSelectedkarmaTypes;
		}
		set
		{
			_tablesSelectedkarmaTypes = value;
			SaveTablesSelectedKarmaTypes();
		}
	}

	/// <summary>
	/// Writes the cached array as JSON.
	/// </summary>
	void SaveTablesSelectedKarmaTypes()
	{
		string jsonTypes = Newtonsoft.Json.JsonConvert.SerializeObject(_tablesSelectedkarmaTypes);
		PlayPrefs.SetString(MPK_TABLES_SELECTED_KARMA_TYPES, jsonTypes);
	}

	/// <summary>
	/// Float counterpart, using gPlayer.dataExt2.karmaFills.
	/// </summary>
	public float[] TablesSelectedkarmaFills
	{
		get {
			if(_tablesSelectedkarmaFills == null )
			{
				string jsonFills = PlayPrefs.GetString(MPK_TABLES_SELECTED_KARMA_FILLS, string.Empty);
				
				if(string.IsNullOrEmpty(jsonFills))
				{
					_tablesSelectedkarmaFills = new float[2];
					_tablesSelectedkarmaFills[0] = gPlayer.dataExt2.karmaFills[0];
					_tablesSelectedkarmaFills[1] = gPlayer.dataExt2.karmaFills[1];
					SaveTablesSelectedKarmaFills();
				}
				else
				{
					_tablesSelectedkarmaFills = DeserialiseToFloatArray(jsonFills);
				}
			}
			return _tablesSelectedkarmaFills;
		}
		set
		{
			_tablesSelectedkarmaFills = value;
			SaveTablesSelectedKarmaFills();
		}
	}

	void SaveTablesSelectedKarmaFills()
	{
		string jsonFills = Newtonsoft.Json.JsonConvert.SerializeObject(_tablesSelectedkarmaFills);
		PlayPrefs.SetString(MPK_TABLES_SELECTED_KARMA_FILLS, jsonFills);
	}

	/// <summary>
	/// Fallback from gPlayer.dataExt2.userLikedUsOnFb.
	/// </summary>
	public bool UserLikedUsOnFb
	{
		get {
			if(_userLikedUsOnFb == STRING_NOT_INITIALIZED)
			{
				_userLikedUsOnFb = PlayPrefs.GetString(MPK_USER_LIKED_US_FB, STRING_NOT_SAVED);
				if(_userLikedUsOnFb == STRING_NOT_SAVED)
				{
					_userLikedUsOnFb = GetBoolString(gPlayer.dataExt2.userLikedUsOnFb);
					PlayPrefs.SetString(MPK_USER_LIKED_US_FB, _userLikedUsOnFb);
				}
			}
			return _userLikedUsOnFb == kStringTrue;
		}
		set {
			_userLikedUsOnFb = GetBoolString(value);
			PlayPrefs.SetString(MPK_USER_LIKED_US_FB, _userLikedUsOnFb);
		}
	}
	/// <summary>
	/// Defaults to an empty string when nothing is stored, without writing it back.
	/// </summary>
	public string FallBackUrl
	{
		get {
			if(_fallbackUrl == STRING_NOT_INITIALIZED)
			{
				_fallbackUrl = PlayPrefs.GetString(MPK_FALLBACK_URL, string.Empty);
			}
			return _fallbackUrl;
		}
		set {
			_fallbackUrl = value;
			PlayPrefs.SetString(MPK_FALLBACK_URL, _fallbackUrl);
		}
	}
	/// <summary>
	/// Defaults to kDeviceTokenDefault without writing it back.
	/// </summary>
	public string OldUserDeviceToken
	{
		get {
			if(_oldUserDeviceToken == STRING_NOT_INITIALIZED)
			{
				_oldUserDeviceToken = PlayPrefs.GetString(MPK_OLD_USER_DEVICE_TOKEN, kDeviceTokenDefault);
			}
			return _oldUserDeviceToken;
		}
		set {
			_oldUserDeviceToken = value;
			PlayPrefs.SetString(MPK_OLD_USER_DEVICE_TOKEN, _oldUserDeviceToken);
		}
	}

	/// <summary>
	/// Next prize per table, keyed by table id; null until NextPrizes loads it.
	/// </summary>
	Dictionary<int, mNextPrize> _nextPrizes;
	/// <summary>
	/// Private, and used through GetNextPrize and SetNextPrize. A missing key yields an empty
	/// dictionary, which is saved at once.
	/// </summary>
	Dictionary<int, mNextPrize> NextPrizes
	{
		get
		{
			if(_nextPrizes ==  null)
			{
				string jsonNextPrizes = PlayPrefs.GetString(MPK_NEXT_PRIZES, STRING_NOT_SAVED);
				if(jsonNextPrizes == STRING_NOT_SAVED)
				{
					_nextPrizes = new Dictionary<int, mNextPrize>();
					SaveNextPrizes();
				}
				else
				{
					_nextPrizes = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<int,mNextPrize>>(jsonNextPrizes);
				}
			}
			return _nextPrizes;
		}	
		set
		{
			_nextPrizes = value;
			SaveNextPrizes();
		}
	}

	/// <summary>
	/// Returns null when the table has no next prize.
	/// </summary>
	public mNextPrize GetNextPrize(int tableId)
	{
		if(NextPrizes.ContainsKey(tableId))
		{
			return NextPrizes[tableId];
		}
		return null;
	}

	/// <summary>
	/// Adds or overwrites the table's entry and saves the whole dictionary.
	/// </summary>
	public void SetNextPrize(int tableId, mNextPrize prize)
	{
		NextPrizes[tableId] = prize;
		SaveNextPrizes();
	}

	void SaveNextPrizes()
	{
		string jsonNextPrizes = Newtonsoft.Json.JsonConvert.SerializeObject(_nextPrizes);
		PlayPrefs.SetString(MPK_NEXT_PRIZES, jsonNextPrizes);
	}

	/// <summary>
	/// Tutorial progress, defaulting to INT_NON_TOTURIAL_SHOWN. The setter writes only a changed
	/// value; assigning the current value logs an error instead. Example: from 0, setting 2 saves
	/// 2, and setting 2 again only logs.
	/// </summary>
	public int TutorialInfo
	{
		get {
			if(_tutorialInfo == INT_NOT_INITIALIZED)
			{
				_tutorialInfo = PlayPrefs.GetInt(MPK_TUTORIAL_INFO, INT_NOT_SAVED);
				if(_tutorialInfo == INT_NOT_SAVED)
				{
					_tutorialInfo = INT_NON_TOTURIAL_SHOWN;
					PlayPrefs.SetInt(MPK_TUTORIAL_INFO, _tutorialInfo);
				}
			}
			return _tutorialInfo;
		}
		set {
			if(_tutorialInfo != value)
			{
				_tutorialInfo = value;
				PlayPrefs.SetInt(MPK_TUTORIAL_INFO, _tutorialInfo);
			}
			else
			{
				Debug.LogError("Invalid assignment.");
			}
		}
	}

	/// <summary>
	/// Table 0 reads the ocean flag; any other id reads the jungle flag.
	/// </summary>
	public bool GetHudPrizeVisible(int tableId)
	{
		if(tableId == 0)
			return Instance.OceanHudPrizeVisible;
		return Instance.JungleHudPrizeVisible;
	}

	/// <summary>
	/// Same routing for writes.
	/// </summary>
	public void SetHudPrizeVisible(int tableId, bool val)
	{
		if(tableId == 0)
			Instance.OceanHudPrizeVisible = val;
		else
			Instance.JungleHudPrizeVisible = val;
	}

	/// <summary>
	/// Reads with "false" as the default and writes back when the result is "false", which covers
	/// both a missing key and a stored false.
	/// </summary>
	bool OceanHudPrizeVisible
	{
		get {
			if(_oceanHudPrizeVisible == STRING_NOT_INITIALIZED)
			{
				string defVal = GetBoolString(false);
				_oceanHudPrizeVisible = PlayPrefs.GetString(MPK_OCEAN_HUD_PRIZE_VISIBLE, defVal);
				if(_oceanHudPrizeVisible == defVal)
				{
					PlayPrefs.SetString(MPK_OCEAN_HUD_PRIZE_VISIBLE, _oceanHudPrizeVisible);
				}
			}
			return _oceanHudPrizeVisible == kStringTrue;
		}
		set
		{
			_oceanHudPrizeVisible = GetBoolString(value);
			PlayPrefs.SetString(MPK_OCEAN_HUD_PRIZE_VISIBLE, _oceanHudPrizeVisible);
		}
	}

	/// <summary>
	/// Jungle counterpart, same pattern.
	/// </summary>
	bool JungleHudPrizeVisible
	{
		get {
			if(_jungleHudPrizeVisible == STRING_NOT_INITIALIZED)
			{
				string defVal = GetBoolString(false);
				_jungleHudPrizeVisible = PlayPrefs.GetString(MPK_JUNGLE_HUD_PRIZE_VISIBLE, defVal);
				if(_jungleHudPrizeVisible == defVal)
				{
					PlayPrefs.SetString(MPK_JUNGLE_HUD_PRIZE_VISIBLE, _jungleHudPrizeVisible);
				}
			}
			return _jungleHudPrizeVisible == kStringTrue;
		}
		set
		{
			_jungleHudPrizeVisible = GetBoolString(value);
			PlayPrefs.SetString(MPK_JUNGLE_HUD_PRIZE_VISIBLE, _jungleHudPrizeVisible);
		}
	}

	/// <summary>
	/// Backed by MPK_LAST_TIME_PLAYED_TIME_STAMP as an int from cUtils.ConvertFromTimeToUnix. The
	/// first read saves the current time, and each read converts the int back to a DateTime.
	/// </summary>
	public DateTime NextAwardTimeStamp
	{
		get
		{
			if(_lastTimePlayedTimeStamp == INT_NOT_INITIALIZED)
			{
				_lastTimePlayedTimeStamp = PlayPrefs.GetInt(MPK_LAST_TIME_PLAYED_TIME_STAMP, INT_NOT_SAVED);
				if(_lastTimePlayedTimeStamp == INT_NOT_SAVED)
				{
					_lastTimePlayedTimeStamp = cUtils.ConvertFromTimeToUnix(DateTime.Now);
					PlayPrefs.SetInt(MPK_LAST_TIME_PLAYED_TIME_STAMP, _lastTimePlayedTimeStamp);
				}
			}
			return cUtils.ConvertFromUnixToTime(_lastTimePlayedTimeStamp);
		}
		set
		{
			_lastTimePlayedTimeStamp = cUtils.ConvertFromTimeToUnix(value);
			PlayPrefs.SetInt(MPK_LAST_TIME_PLAYED_TIME_STAMP, _lastTimePlayedTimeStamp);
		}
	}

	/// <summary>
	/// Consecutive play day counter, starting at 0. The setter wraps anything above 5 back to 1:
	/// setting 6 stores 1, while setting 5 stores 5. Lower values, negatives included, are stored
	/// unchanged.
	/// </summary>
	public int ConsectivePlayDays
	{
		get {
			if(_consectivePlayDays == INT_NOT_INITIALIZED)
			{
				_consectivePlayDays = PlayPrefs.GetInt(MPK_CONSECTIVE_PLAY_DAYS, INT_NOT_SAVED);
				if(_consectivePlayDays == INT_NOT_SAVED)
				{
					_consectivePlayDays = 0;
					PlayPrefs.SetInt(MPK_CONSECTIVE_PLAY_DAYS, _consectivePlayDays);
				}
			}
			return _consectivePlayDays;
		}
		set
		{
			if(value > 5)
			{
				value = 1;
			}
			_consectivePlayDays = value;
			PlayPrefs.SetInt(MPK_CONSECTIVE_PLAY_DAYS, _consectivePlayDays);
		}
	}

	/// <summary>
	/// Logs the error locally, optionally appends Unity's current stack trace, and sends the code
	/// and text to cServerController.SendBadData. The stack trace is added after the local log, so
	/// the log never contains it.
	/// </summary>
	void SendErrorLog(gConstants.ErrorCodes errorCode, string log, bool appendStackTrace)
	{
		Debug.LogError("errorCode:" + errorCode + ", Discription:" + log);
		if(appendStackTrace)
		{
			log = log + "\n STACK::: " + StackTraceUtility.ExtractStackTrace();
		}
		Singleton<cServerController>.Instance.SendBadData(errorCode, log);
	}

	/// <summary>
	/// Maps a bool to kStringTrue or kStringFalse for storage.
	/// </summary>
	string GetBoolString(bool val)
	{
		return val == true ? kStringTrue : kStringFalse;
	}

	#region IAP:  Keeping Track of awarded IAPs

	/// <summary>
	/// Purchases awaiting their award. A first read with nothing stored creates and saves an empty
	/// list. The property is read-only; changes go through UpdateAwardedIAPS.
	/// </summary>
	public List<MSIAPDetail> NonAwardedIAPS
	{
		get
		{
			if(_nonAwardedIAPS ==  null)
			{
				string jsonNonAwardedIAPs = PlayPrefs.GetString(MPK_NON_AWARDED_IAPS, STRING_NOT_SAVED);
				if(jsonNonAwardedIAPs == STRING_NOT_SAVED)
				{
					_nonAwardedIAPS = new List<MSIAPDetail>();
					SaveNonAwardedIAPS();	
				}
				else
				{
					_nonAwardedIAPS = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MSIAPDetail>>(jsonNonAwardedIAPs);
				}
			}
			return _nonAwardedIAPS;
		}
	}

	/// <summary>
	/// tRemove deletes an entry the list's Contains finds, and fails if it is absent. Any other
	/// type adds the entry unless Contains already finds it. The list is saved only on success,
	/// which the return value reports.
	/// </summary>
	public bool UpdateAwardedIAPS(MSIAPDetail model, UpdationType type)
	{
		bool success = true;
		if(type == UpdationType.tRemove)
		{
			if(NonAwardedIAPS.Contains(model))
			{
				NonAwardedIAPS.Remove(model);
			}
			else
			{
				Debug.LogError("Tried to remove IAP whice was not present.");
				success = false;
			}
		}
		else
		{
			if(NonAwardedIAPS.Contains(model))
			{
				Debug.LogError("Duplicate entry of IAP.");
				success = false;
			}
			else
			{
				NonAwardedIAPS.Add(model);
			}
		}
		if(success)
		{
			SaveNonAwardedIAPS();
		}
		return success;
	}

	/// <summary>
	/// Serialises the cached list directly, so NonAwardedIAPS must have loaded it first.
	/// </summary>
	public void SaveNonAwardedIAPS()
	{
		Debug.Log("Non Awarded IAPs items: " + _nonAwardedIAPS.Count);
		
		string jsonNonAwardedIAPS = Newtonsoft.Json.JsonConvert.SerializeObject(_nonAwardedIAPS);
		
		PlayPrefs.SetString (MPK_NON_AWARDED_IAPS, jsonNonAwardedIAPS);
	}
	#endregion

	/// <summary>
	/// Saved ad-network priorities as a JSON int list. The getter returns null when nothing is
	/// stored and writes no default; the setter saves whatever is given.
	/// </summary>
	public IList<int> AdNetworkProritiesSaved
	{
		get
		{
			if(_adNetworkProritiesSaved == null)
			{
				string prioValues = PlayPrefs.GetString(MPK_ADNETWORK_PRIORITIES_SAVED, STRING_NOT_SAVED);
				if(prioValues != STRING_NOT_SAVED)
				{
					_adNetworkProritiesSaved = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<int>>(prioValues);
				}
			}
			return _adNetworkProritiesSaved;
		}
		set
		{
			_adNetworkProritiesSaved = value;
			string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(_adNetworkProritiesSaved);
			PlayPrefs.SetString(MPK_ADNETWORK_PRIORITIES_SAVED, jsonData);
		}
	}

	/// <summary>
	/// Events data string, defaulting to an empty string that is saved; SetStateFromServerJson
	/// replaces it when the server sends the key.
	/// </summary>
	public string EventsServerDates
	{
		get {
			if(_eventsServerDates == STRING_NOT_INITIALIZED)
			{
				_eventsServerDates = PlayPrefs.GetString(MPK_EVENTS_SERVER_KEYS, STRING_NOT_SAVED);
				if(_eventsServerDates == STRING_NOT_SAVED)
				{
					_eventsServerDates = string.Empty;
					PlayPrefs.SetString(MPK_EVENTS_SERVER_KEYS, _eventsServerDates);
				}
			}
			return _eventsServerDates;
		}
		set {
			_eventsServerDates = value;
			PlayPrefs.SetString(MPK_EVENTS_SERVER_KEYS, _eventsServerDates);
		}
	}

	/// <summary>
	/// Parses a JSON array whose elements may be numbers or numeric strings: each element is turned
	/// to text and then passed to int.Parse. Example: [1,"2"] gives {1, 2}. A non-integer element
	/// throws.
	/// </summary>
	int[] DeserialiseToIntArray(string jsonTypes)
	{
		object[] array = Newtonsoft.Json.JsonConvert.DeserializeObject<object[]>(jsonTypes);
		int[] intArray = new int[array.Length];
		for (int i = 0; i < array.Length; i++)
		{
			intArray[i] = int.Parse(array[i].ToString());
		}
		return intArray;
	}

	/// <summary>
	/// Float version of DeserialiseToIntArray; float.Parse uses the current culture's number
	/// format.
	/// </summary>
	float[] DeserialiseToFloatArray(string jsonTypes)
	{
		object[] array = Newtonsoft.Json.JsonConvert.DeserializeObject<object[]>(jsonTypes);
		float[] floatArray = new float[array.Length];
		for (int i = 0; i < array.Length; i++)
		{
			floatArray[i] = float.Parse(array[i].ToString());
		}
		return floatArray;
	}

	#region Ad networks

	/// <summary>
	/// Ad-network id fields and their keys, loaded lazily like the rest.
	/// </summary>
	string _appLovinGameID = STRING_NOT_INITIALIZED;
	const string MPK_APP_LOVIN_GAME_ID = "MPK_APP_LOVIN_GAME_ID";

	string _adMobGameID = STRING_NOT_INITIALIZED;
	const string MPK_ADMOB_GAME_ID = "MPK_ADMOB_GAME_ID";

	string _unityGameID = STRING_NOT_INITIALIZED;
	const string MPK_UNITY_GAME_ID = "MPK_UNITY_GAME_ID";

	string _superSonicGameID = STRING_NOT_INITIALIZED;
	const string MPK_SUPER_SONIC_GAME_ID = "MPK_SUPER_SONIC_GAME_ID";

	string _adColonyGameID = STRING_NOT_INITIALIZED;
	const string MPK_ADCOLONY_GAME_ID = "MPK_ADCOLONY_GAME_ID";

	string _adColonyRewardedZoneID = STRING_NOT_INITIALIZED;
	const string MPK_ADCOLONY_REWARDED_ZONE_ID = "MPK_ADCOLONY_REWARDED_ZONE_ID";

	string _adColonyNonRewardedZoneID = STRING_NOT_INITIALIZED;
	const string MPK_ADCOLONY_NON_REWARDED_ZONE_ID = "MPK_ADCOLONY_NON_REWARDED_ZONE_ID";

	string _chartBoostGameID = STRING_NOT_INITIALIZED;
	const string MPK_CHART_BOOST_GAME_ID = "MPK_CHART_BOOST_GAME_ID";

	string _chartBoostSecretID = STRING_NOT_INITIALIZED;
	const string MPK_CHART_BOOST_SCERET_ID = "MPK_CHART_BOOST_SCERET_ID";

	/// <summary>
	/// Each ad-network id getter here and below returns the stored id, or a fixed literal when none
	/// is stored. The literal is cached but not written back, and each setter saves the id it is
	/// given.
	/// </summary>
	public string AppLovinGameID {
		get {
			if(_appLovinGameID == STRING_NOT_INITIALIZED)
			{
				_appLovinGameID = PlayPrefs.GetString(MPK_APP_LOVIN_GAME_ID, "YOUR_APPLOVIN_SDK_KEY");
			}
			return _appLovinGameID;
		}
		set 
		{
			_appLovinGameID = value;
			PlayPrefs.SetString(MPK_APP_LOVIN_GAME_ID, _appLovinGameID);
		}
	}

	public string AdMobGameID {
		get {
			if(_adMobGameID == STRING_NOT_INITIALIZED)
			{
				_adMobGameID = PlayPrefs.GetString(MPK_ADMOB_GAME_ID, "YOUR_ADMOB_AD_UNIT_ID");
			}
			return _adMobGameID;
		}
		set 
		{
			_adMobGameID = value;
			PlayPrefs.SetString(MPK_ADMOB_GAME_ID, _adMobGameID);
		}
	}

	public string UnityGameID {
		get 
		{
			if(_unityGameID == STRING_NOT_INITIALIZED)
			{
				_unityGameID = PlayPrefs.GetString(MPK_UNITY_GAME_ID, "YOUR_UNITY_ADS_GAME_ID");
			}
			return _unityGameID;
		}
		set 
		{
			_unityGameID = value;
			PlayPrefs.SetString(MPK_UNITY_GAME_ID, _unityGameID);
		}
	}

	public string SuperSonicGameID {
		get {
			if(_superSonicGameID == STRING_NOT_INITIALIZED)
			{
				_superSonicGameID = PlayPrefs.GetString(MPK_SUPER_SONIC_GAME_ID, "YOUR_SUPERSONIC_APP_KEY");
			}
			return _superSonicGameID;
		}
		set 
		{
			_superSonicGameID = value;
			PlayPrefs.SetString(MPK_SUPER_SONIC_GAME_ID, _superSonicGameID);
		}
	}

	public string AdColonyGameID {
		get {
			if(_adColonyGameID == STRING_NOT_INITIALIZED)
			{
				_adColonyGameID = PlayPrefs.GetString(MPK_ADCOLONY_GAME_ID, "YOUR_ADCOLONY_APP_ID");
			}
			return _adColonyGameID;
		}
		set 
		{
			_adColonyGameID = value;
			PlayPrefs.SetString(MPK_ADCOLONY_GAME_ID, _adColonyGameID);
		}
	}

	public string AdColonyRewardedZoneID {
		get {
			if(_adColonyRewardedZoneID == STRING_NOT_INITIALIZED)
			{
				_adColonyRewardedZoneID = PlayPrefs.GetString(MPK_ADCOLONY_REWARDED_ZONE_ID, "YOUR_ADCOLONY_REWARDED_ZONE_ID");
			}
			return _adColonyRewardedZoneID;
		}
		set 
		{
			_adColonyRewardedZoneID = value;
			PlayPrefs.SetString(MPK_ADCOLONY_REWARDED_ZONE_ID, _adColonyRewardedZoneID);
		}
	}

	public string AdColonyNonRewardedZoneID {
		get {
			if(_adColonyNonRewardedZoneID == STRING_NOT_INITIALIZED)
			{
				_adColonyNonRewardedZoneID = PlayPrefs.GetString(MPK_ADCOLONY_NON_REWARDED_ZONE_ID, "YOUR_ADCOLONY_NON_REWARDED_ZONE_ID");
			}
			return _adColonyNonRewardedZoneID;
		}
		set 
		{
			_adColonyNonRewardedZoneID = value;
			PlayPrefs.SetString(MPK_ADCOLONY_NON_REWARDED_ZONE_ID, _adColonyNonRewardedZoneID);
		}
	}

	public string ChartBoostGameID {
		get {
			if(_chartBoostGameID == STRING_NOT_INITIALIZED)
			{
				_chartBoostGameID = PlayPrefs.GetString(MPK_CHART_BOOST_GAME_ID, "YOUR_CHARTBOOST_APP_ID");
			}
			return _chartBoostGameID;
		}
		set 
		{
			_chartBoostGameID = value;
			PlayPrefs.SetString(MPK_CHART_BOOST_GAME_ID, _chartBoostGameID);
		}
	}
	public string ChartBoostSceretID {
		get {
			if(_chartBoostSecretID == STRING_NOT_INITIALIZED)
			{
				_chartBoostSecretID = PlayPrefs.GetString(MPK_CHART_BOOST_SCERET_ID, "YOUR_CHARTBOOST_APP_SIGNATURE");
			}
			return _chartBoostSecretID;
		}
		set 
		{
			_chartBoostSecretID = value;
			PlayPrefs.SetString(MPK_CHART_BOOST_SCERET_ID, _chartBoostSecretID);
		}
	}
	#endregion
}
