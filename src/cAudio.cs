/*
 * Plays sound effects and switches background music for the game. Effects go through one shared
 * AudioSource and a set of clip references, both taken in Initialize from the scene object named
 * AudioReferences. PlaySound maps each Sound value to a clip, and PlayUnique keeps a repeating
 * effect from overlapping itself. The music methods turn the cupid, ocean, jungle and quest music
 * objects on or off, or set their volume, based on the current table, its event-reward flag and
 * the player's music setting. Only PlaySound calls Initialize itself; the other methods use
 * references or source as they stand, so Initialize must run first, as cAppManager.GameLaunched
 * ensures before UpdateMusic.
 */
using UnityEngine;
using System.Collections.Generic;
public static class cAudio
{
	/// <summary>
	/// Each value is matched by a case in PlaySound. A value with no case, or magnetBuzz, whose
	/// case is empty, plays nothing. Some cases use a clip field whose name differs from the value.
	/// </summary>
	public enum Sound
	{
		coinCollect,
		coinDropLong,
		coinDropShort,
		coinRegen,
		limiterBuzz,
		prizeCollectCheer,
		bonusSpawn,
		preDrop,
		specialAppear,
		prizeDrop,
		karmaUp,
		bonusCoins,
		xpCoin,
		karmaCoin,
		dollarCoin,
		blitzCoin,
		jokerCoin,
		portalCoin,
		cometCoin,
		cometHorn,
		megaDozer,
		quakeStart,
		slotTing,
		cannonShot,
		coinShield,
		applause,
		aww,
		fireWork,
		levelUp,
		rewardUp,
		tip,
		coinBuyComplete,
		tutorialProgress,
		karmaCollect,
		magnetBuzz,
		spinTokenCollect,
		upgradeStarted,
		upgradeComplete,
		wheelMega,
		wheelGrand,
		needCoins,
		zombies,
		tornado,
		cellReveal,
		islandOpen,
		questUnlock,
		InstantKarmaOpen,
		InstantKarmaClose,
		CannonCoinShoot,
		portalSpark,
		hyperDozer,
		prizeBarFull,
		dropBox,
		pigmyShot,
		monkeyDrum,
		jungleDoorOpen,
		jungleDoorClose,
		jungleFence,
		santaBells,
		slotwinLow,
		slotWinHigh,
		pull_lever,
		stopSpinSlot,
		upcomingPrizeStart,
		upcomingPrizeEnd,
		fairySpawn,
		fairyReward,
		rewardCollected,
		gameStart
	}
	/// <summary>
	/// This flag guards Initialize so the two GameObject.Find lookups run only once; later calls
	/// return immediately.
	/// </summary>
	private static bool initialized = false;
	public static pAudioReferences references;
	public static AudioSource source;
	public static void Initialize()
	{
		if (!initialized)
		{
			references = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
			source = GameObject.Find("AudioReferences").GetComponent<AudioSource>();
			initialized = true;
		}
	}
	/// <summary>
	/// This records the Time.time at which each throttled sound last started. Only PlayUnique
	/// writes it, and only when the sound actually plays.
	/// </summary>
	public static Dictionary<Sound, float> timeStamps = new Dictionary<Sound, float>();
	/// <summary>
	/// PlaySound writes this back to the source on every call because specialAppear lowers
	/// source.volume by 0.1. Without the reset, each such sound would leave the source quieter:
	/// 0.95, then 0.85, then 0.75.
	/// </summary>
	static float defaultVolume = 0.95f;
	public static void PlaySound(Sound sound) {
		// This returns before Initialize when effects are off, so a muted game neither plays nor
		// looks up anything here.
		if (!cMasterPrefs.Instance.AfxSoundOn) return;
		Initialize();
		source.volume = defaultVolume;
		switch (sound) {
		case Sound.coinCollect:
			source.PlayOneShot(references.coinCollect);
			break;
		case Sound.coinDropLong:
			source.PlayOneShot(references.coinDropLong);
			break;
		case Sound.coinDropShort:
			source.PlayOneShot(references.coinDropShort);
			break;
		case Sound.coinRegen:
			source.PlayOneShot(references.coinRegen);
			break;
		case Sound.limiterBuzz:
			source.PlayOneShot(references.limiterBuzz);
			break;
		case Sound.prizeCollectCheer:
			source.PlayOneShot(references.prizeCollectCheer);
			break;
		case Sound.bonusSpawn:
			source.PlayOneShot(references.bonusSpawn);
			break;
		case Sound.preDrop:
			source.PlayOneShot(references.preDrop);
			break;
		case Sound.specialAppear:
			// This drops only this effect to 0.85; the reset at the top of the next call restores
			// 0.95.
			source.volume -= 0.1f;
			source.PlayOneShot(references.specialAppear);
			break;
		case Sound.prizeDrop:
			source.PlayOneShot(references.prizeDrop);
			break;
		case Sound.karmaUp:
			source.PlayOneShot(references.karmaUp);
			break;
		case Sound.bonusCoins:
			source.PlayOneShot(references.bonusCoins);
			break;
		case Sound.xpCoin:
			// The second argument scales the source volume, so this clip plays at about 0.95 * 0.5
			// = 0.475.
			source.PlayOneShot(references.xpCoin, 0.5f);
			break;
		case Sound.karmaCoin:
			// This is routed through PlayUnique so rapid repeats of this coin sound do not stack.
			PlayUnique(references.karmaCoin, sound);
			break;
		case Sound.dollarCoin:
			source.PlayOneShot(references.dollarCoin);
			break;
		case Sound.blitzCoin:
			PlayUnique(references.blitzCoin, sound);
			break;
		case Sound.jokerCoin:
			source.PlayOneShot(references.jokerCoin);
			break;
		case Sound.portalCoin:
			PlayUnique(references.portalCoin, sound, 1.5f);
			break;
		case Sound.cometCoin:
			source.PlayOneShot(references.cometCoin);
			break;
		case Sound.cometHorn:
			source.PlayOneShot(references.cometHorn);
			break;
		case Sound.megaDozer:
			source.PlayOneShot(references.megaDozer);
			break;
		case Sound.quakeStart:
			source.PlayOneShot(references.quakeStart);
			break;
		case Sound.slotTing:
			source.PlayOneShot(references.slotTing);
			break;
		case Sound.cannonShot:
			source.PlayOneShot(references.cannonShot);
			break;
		case Sound.coinShield:
			source.PlayOneShot(references.coinShield);
			break;
		case Sound.applause:
			// A scale above 1 plays these louder than the source's own volume.
			source.PlayOneShot(references.applause, 1.3f);
			break;
		case Sound.aww:
			source.PlayOneShot(references.aww);
			break;
		case Sound.fireWork:
			source.PlayOneShot(references.fireWork, 1.5f);
			break;
		case Sound.levelUp:
			source.PlayOneShot(references.levelUp);
			break;
		case Sound.rewardUp:
			source.PlayOneShot(references.rewardUp);
			break;
		case Sound.tip:
			source.PlayOneShot(references.tip);
			break;
		case Sound.coinBuyComplete:
			source.PlayOneShot(references.coinBuyComplete);
			break;
		case Sound.tutorialProgress:
			source.PlayOneShot(references.tutorialProgress);
			break;
		case Sound.karmaCollect:
			source.PlayOneShot(references.karmaCollect);
			break;
		case Sound.magnetBuzz:
			break;
		case Sound.spinTokenCollect:
			source.PlayOneShot(references.spinTokenCollect);
			break;
		case Sound.upgradeStarted:
			source.PlayOneShot(references.upgradeStarted);
			break;
		case Sound.upgradeComplete:
			source.PlayOneShot(references.upgradeComplete);
			break;
		case Sound.wheelMega:
			source.PlayOneShot(references.wheelMega);
			break;
		case Sound.wheelGrand:
			source.PlayOneShot(references.wheelGrand);
			break;
		case Sound.needCoins:
			source.PlayOneShot(references.needCoins, 0.5f);
			break;
		case Sound.zombies:
			source.PlayOneShot(references.zombies);
			break;
		case Sound.tornado:
			source.PlayOneShot(references.tornado);
			break;
		case Sound.cellReveal:
			source.PlayOneShot(references.cellReveal);
			break;
		case Sound.questUnlock:
			source.PlayOneShot(references.questUnlock);
			break;
		case Sound.islandOpen:
			source.PlayOneShot(references.islandOpen, 0.7f);
			break;
		case Sound.InstantKarmaOpen:
			source.PlayOneShot(references.InstantKarmaOpen, 2f);
			break;
		case Sound.InstantKarmaClose:
			source.PlayOneShot(references.InstantKarmaClose, 2f);
			break;
		case Sound.portalSpark:
			source.PlayOneShot(references.portalSpark);
			break;
		case Sound.hyperDozer:
			source.PlayOneShot(references.hyperDozer);
			break;
		case Sound.CannonCoinShoot:
			source.PlayOneShot(references.CannonCoinShoot);
			break;
		case Sound.prizeBarFull:
			source.PlayOneShot(references.prizeBarFull);
			break;
		case Sound.dropBox:
			source.PlayOneShot(references.boxDrop);
			break;
		case Sound.pigmyShot:
			source.PlayOneShot(references.pigmyShot);
			break;
		case Sound.monkeyDrum:
			source.PlayOneShot(references.monkeyDrum);
			break;
		case Sound.jungleDoorOpen:
			source.PlayOneShot(references.jungleDoorOpen);
			break;
		case Sound.jungleDoorClose:
			source.PlayOneShot(references.jungleDoorClose);
			break;
		case Sound.jungleFence:
			source.PlayOneShot(references.jungleFence);
			break;
		case Sound.slotWinHigh:
			source.PlayOneShot(references.slotWinHigh);
			break;
		case Sound.slotwinLow:
			source.PlayOneShot(references.slotWinLow);
			break;
		case Sound.pull_lever:
			source.PlayOneShot(references.pullLever);
			break;
		case Sound.stopSpinSlot:
			source.PlayOneShot(references.stopSpinSlot);
			break;
		case Sound.upcomingPrizeStart:
			source.PlayOneShot(references.changerSingleTickStart);
			break;
		case Sound.upcomingPrizeEnd:
			source.PlayOneShot(references.changerSingleTickEnd);
			break;
		case Sound.fairySpawn:
			source.PlayOneShot(references.fairySpawn);
			break;
		case Sound.fairyReward:
			source.PlayOneShot(references.fairyReward);
			break;
		case Sound.gameStart:
			source.PlayOneShot(references.gameStart);
			break;
		case Sound.rewardCollected:
			source.PlayOneShot(references.rewardCollected);
			break;
		default:
			break;
		}

	}

	public static void StopSound()
	{
		// This stops the shared source, which also cuts off every effect started on it with
		// PlayOneShot. It needs Initialize to have run.
		source.Stop();
    }


	public static void PlayUnique(AudioClip clip, Sound sid, float volume = 1.0f) {
		float timeStamp = Time.time;
		float oldTimeStamp;
		// The sound is skipped while its last start is more recent than the clip's length. With a
		// 0.8 s clip last started at 10.0, a call at 10.5 returns, and a call at 10.9 plays and
		// records 10.9. A sound never played before has no entry and always plays.
		if (timeStamps.TryGetValue(sid, out oldTimeStamp) && timeStamp - oldTimeStamp < clip.length) {
			return;
		}
		source.PlayOneShot(clip, volume);
		// The timestamp is updated only after a real play, so skipped calls do not push the window
		// further out.
		timeStamps[sid] = timeStamp;
    }

	/// <summary>
	/// On start, the table and cupid tracks are turned off and quest music follows the music
	/// setting. On finish, quest music is turned off and UpdateMusic restores the table's tracks,
	/// though it does nothing while music is off.
	/// </summary>
	public static void UpdateMusicOnQuestScene(bool isQuestSceneStart) {
		if (isQuestSceneStart) {
			// enables Quest_MusicBG for slots scenes
			StopNormalBgMusic();
			bool val = cMasterPrefs.Instance.MusicSoundOn;
			NGUITools.SetActiveSelf(references.BGMusicQuest.gameObject, val);
		} else {
			// disables Quest_MusicBG when finish playing slots scenes
			NGUITools.SetActiveSelf(references.BGMusicQuest.gameObject, false);
			UpdateMusic();
		}
	}

	public static void UpdateMusicVolumeSlotScene(bool isSlotSceneStart) {
		if (!cMasterPrefs.Instance.MusicSoundOn) return;
		const float MINUS_VOLUME_SLOT = 0.5f;
		// This sets an absolute volume, 0.5 while a slot scene runs and 1 afterwards, instead of
		// scaling the current one. Only the track chosen by the table's event-reward flag changes.
		float val = isSlotSceneStart ? MINUS_VOLUME_SLOT : 1;
		if (cTable.IsOceanTable()) {
			// for oceans table
			if (cTable.isOceanTableEventReward) {
				references.cupidSound.GetComponent<AudioSource>().volume = val;
			} else {
				references.BGMusicOcean.volume = val;
			}
		} else if (cTable.IsJungleTable()) {
			// for jungles table
			if (cTable.isJungleTableEventReward) {
				references.cupidSound.GetComponent<AudioSource>().volume = val;
			} else {
				references.BGMusicJungle.volume = val;
			}
		}
	}
		
	/// <summary>
	/// This deactivates all three normal music objects regardless of table, so quest music plays
	/// alone.
	/// </summary>
	private static void StopNormalBgMusic() {
		NGUITools.SetActiveSelf(references.cupidSound.gameObject, false);
		NGUITools.SetActiveSelf(references.BGMusicOcean.gameObject, false);
		NGUITools.SetActiveSelf(references.BGMusicJungle.gameObject, false);
	}

	/// <summary>
	/// This enables either the cupid track or the current table's music, by the event-reward flag,
	/// and leaves the other table's music object as it is. Nothing changes while music is off.
	/// </summary>
	public static void UpdateMusic() {
		if (!cMasterPrefs.Instance.MusicSoundOn) return;
		if (cTable.IsOceanTable()) {
			// for oceans table
			NGUITools.SetActive(references.cupidSound.gameObject, cTable.isOceanTableEventReward);
			NGUITools.SetActive(references.BGMusicOcean.gameObject, !cTable.isOceanTableEventReward);
		} else if (cTable.IsJungleTable()) {
			// for jungles table
			NGUITools.SetActive(references.cupidSound.gameObject, cTable.isJungleTableEventReward);
			NGUITools.SetActive(references.BGMusicJungle.gameObject, !cTable.isJungleTableEventReward);
		}
	}
}
