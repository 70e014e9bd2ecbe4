/*
 * Gathers the game's audio assets in one component, so other scripts can reach every sound through
 * a single reference assigned in the inspector. Most fields are AudioClip assets, which hold sound
 * data but play only through an AudioSource. BGMusicOcean, BGMusicJungle, BGMusicQuest and
 * PigmySpinningSound are AudioSource components, and cupidSound and ReelRolling are whole
 * GameObjects. The class has no methods, so nothing here loads, plays or checks a sound.
 */
using UnityEngine;

public class pAudioReferences : MonoBehaviour
{
	public AudioClip coinCollect;
	public AudioClip coinDropLong;
	public AudioClip coinDropShort;
	public AudioClip coinRegen;
	public AudioClip limiterBuzz;
	public AudioClip prizeCollectCheer;
	public AudioClip bonusSpawn;
	public AudioClip preDrop;
	public AudioClip specialAppear;
	public AudioClip prizeDrop;
	public AudioClip karmaUp;
	public AudioClip bonusCoins;
	public AudioClip xpCoin;
	public AudioClip karmaCoin;
	public AudioClip dollarCoin;
	public AudioClip blitzCoin;
	public AudioClip jokerCoin;
	public AudioClip portalCoin;
	public AudioClip cometCoin;
	public AudioClip cometHorn;
	public AudioClip megaDozer;
	public AudioClip quakeStart;
	public AudioClip slotTing;
	public AudioClip cannonShot;
	public AudioClip coinShield;	
	public AudioClip applause;
	public AudioClip aww;
	public AudioClip fireWork;
	public AudioClip rewardUp;
	public AudioClip levelUp;
	public AudioClip tip;
	public AudioClip coinBuyComplete;
	public AudioClip tutorialProgress;	
	public AudioClip karmaCollect;	
	public AudioClip magnetBuzz;
	public AudioClip spinTokenCollect;
	public AudioClip upgradeStarted;
	public AudioClip upgradeComplete;	

	public AudioClip wheelMega;
	public AudioClip wheelGrand;
	public AudioClip needCoins;
	public AudioClip zombies;

	/// <summary>
	/// These are AudioSource components rather than clips, so they carry their own playback
	/// settings such as volume and looping, and callers start or stop them directly.
	/// </summary>
	public AudioSource BGMusicOcean;
	public AudioSource BGMusicJungle;
	public AudioSource BGMusicQuest;

	public AudioSource PigmySpinningSound;

	
	public AudioClip cellReveal;
	public AudioClip islandOpen;
	public AudioClip questUnlock;
	public AudioClip tornado;

	public AudioClip InstantKarmaOpen;
	public AudioClip InstantKarmaClose;

	public AudioClip CannonCoinShoot;

	public AudioClip portalSpark;

	public AudioClip hyperDozer;
	public AudioClip prizeBarFull;

	public AudioClip boxDrop;
	public AudioClip pigmyShot;

	//Jungle Sounds
	public AudioClip monkeyDrum;
	public AudioClip jungleDoorOpen;
	public AudioClip jungleDoorClose;
	public AudioClip jungleFence;

	public AudioClip slotWinHigh;
	public AudioClip slotWinLow;
	public AudioClip pullLever;
	public AudioClip stopSpinSlot;
	/// <summary>
	/// GameObject rather than AudioClip: whatever produces this sound is on that object, not in
	/// this component.
	/// </summary>
	public GameObject cupidSound;
	public GameObject ReelRolling;
	public AudioClip changerSingleTickStart;
	public AudioClip changerSingleTickEnd;
	public AudioClip fairySpawn;
	public AudioClip fairyReward;
	public AudioClip gameStart;
	public AudioClip rewardCollected;
}
