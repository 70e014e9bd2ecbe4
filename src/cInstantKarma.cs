using UnityEngine;

/// <summary>
/// Spends a potion (InstantKarmaCount) or a free try on an instant power-up for the current table.
/// </summary>
public static class cInstantKarma 
{
	public static void ShowInstantKarmaDialog()
	{
		cAnalyticsInterface.PlayAreaKarmaTry();
		cHudDialogs.ShowInstantKarmaDialog();
	}
	public static void GetInstantKarma(int karmaType)
	{
		// A locked power can still be used while free tries remain.
		if (!isPowerUnlocked(karmaType) && cMasterPrefs.Instance.InstantKarmaFreeTries <= 0)
		{
			cHudDialogs.ShowKarmaPowerLockedDialog();
			return;
		}

		// Free tries pay only for locked powers; an unlocked power needs at least one potion.
		if (cMasterPrefs.Instance.InstantKarmaCount > 0 || 
			(cMasterPrefs.Instance.InstantKarmaFreeTries > 0 && !isPowerUnlocked(karmaType)))
		{
			// The used count grows, and Pigmy Ambush is turned off for any other power, even when
			// the chosen power is already active and nothing is spent.
			cMasterPrefs.Instance.InstantKarmaUsedCount++;
			if (karmaType != cKarma.PHARAOH_MAGIC)
			{
				cTable.DeactivePigme();
			}
			//If no power up is active, use a karma
			if (!isPowerUpActive(karmaType))
			{
				// Repeats the payment rule above, so a locked power uses a free try even when
				// potions are available.
				if(cMasterPrefs.Instance.InstantKarmaFreeTries>0 && !isPowerUnlocked(karmaType))
				{
					cMasterPrefs.Instance.InstantKarmaFreeTries --;
				}
				else
				{
					cMasterPrefs.Instance.InstantKarmaCount --;
				}
				
				cHudDialogs.CloseInstantKarmaDialog();
				// Karma is filled to maxKarma before the type is set and the power starts.
				cData.AddKarma(gEconomy.generalSettings.maxKarma);
				cTableCurrentKarmas.SetKarmaTypeForCurrentTable(karmaType);
				cHud.OnOpen();

				// Coin Cannon is the default label, so it needs no branch of its own and nothing
				// is called to start it.
				string kTypeLabel = "Coin Cannon";
				// The type is read back from the table instead of using karmaType, so the power
				// that starts is whatever the table stored.
				int cType = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();
				if (cType == cKarma.COIN_SHIELD)
				{
					kTypeLabel = "Coin Shield";
					cTableShields.LaunchShields();
				}
				else if (cType == cKarma.MEGA_DOZER)
				{
					kTypeLabel = "Mega Doze";
					cTable.DoMegaDozer();
				}
				else if (cType == cKarma.COIN_QUAKE)
				{
					kTypeLabel = "Coin Quake";
					cTable.DoCoinQuake();
				}
				else if (cType == cKarma.TORNADO)
				{
					kTypeLabel = "Tornado";
					cTable.DoTornado();
				}
				else if (cType == cKarma.PHARAOH_MAGIC)
				{
					Debug.Log(cKarma.PHARAOH_MAGIC);
					kTypeLabel = "Pigmy Ambush";
					cTable.DoPigme();
				}
				else if (cType == cKarma.DOZER_WALL)
				{
					kTypeLabel = "Jungle Fence";
					cTable.DoFence();
				}
				else if (cType == cKarma.MONKEY_MEGA_DOZER)
				{
					kTypeLabel = "Monkey Mega Dozer";
					cTable.ActivateAngryMonkeyMegaDozer();
				}
				else if (cType == cKarma.MONKEY_DRUM)
				{
					kTypeLabel = "Monkey Drum";
					// Monkey Drum runs the same quake as Coin Quake; only the analytics label
					// differs.
					cTable.DoCoinQuake();
				}
				else if (cType == cKarma.SANDSTORM)
				{
					kTypeLabel = "Spirit Call";
					cTable.DoSpirt();
				}
				cAnalyticsInterface.PlayAreaKarmaSelected(kTypeLabel);
				Singleton<cRateUs>.Instance.CheckStatus();
				cHud.ResetKarma();
				cLeaderboards.ValidateInstantKarmaAchievement();
			}
		}	  
		else
		{
			cHudDialogs.showNeedPotionDialog();
		}	
	}	

	// Checks if the power is unlocked
	private static bool isPowerUnlocked(int KarmaType)
	{
		// Quest card ids 11, 21, 31 and 71 gate the four powers below.
		if(KarmaType == cKarma.MONKEY_DRUM){
			// The Monkey Drum karma is always unlocked.
			return true;
		}

		if(KarmaType == cKarma.PHARAOH_MAGIC)
		{	
			// Check if Pharaoh Magic quest card is revealed.
			return cQuestData.IsQuestCardRevealed(gConstants.kCanonTier);
		}
		else if(KarmaType == cKarma.MONKEY_MEGA_DOZER)
		{	
			// Check if Monkey Mega Dozer quest card is revealed.
			return cQuestData.IsQuestCardRevealed(gConstants.kDozerTier);
		}
		else if(KarmaType == cKarma.DOZER_WALL)
		{
			// Check if Dozer Wall quest card is revealed.
			return cQuestData.IsQuestCardRevealed(gConstants.kWallsTier);
		}
		else if (KarmaType == cKarma.SANDSTORM)
		{
			// Check is Sandstorm quest card is revealed.
			return cQuestData.IsQuestCardRevealed(gConstants.kStormTier);
		}
		
		// Return this by default. Singular logic of locking only applies to monkey powers. 
		// We don't want to lock any other powers here. Logic to lock power in user's collection is still there.
		return true;
	}

	//Checks if power up is already active 
	public static bool isPowerUpActive(int KarmaType)
	{		
		// Tells whether the power is already running so a second use does not spend a potion or
		// try; unknown types return false.
		if (KarmaType == cKarma.COIN_SHIELD)
			return cTable.isShieldActive ();
		if (KarmaType == cKarma.MEGA_DOZER)
			return cTable.isMegaDozerActive ();
		if (KarmaType == cKarma.TORNADO)
			return cTable.isTornadoActive ();
		if (KarmaType == cKarma.COIN_CANNON)
			return cTable.isCannonActive ();
		if (KarmaType == cKarma.COIN_QUAKE)
			return cTable.isQuakeOn ();
		if (KarmaType == cKarma.PHARAOH_MAGIC)
			return cTable.isPigmyAmbushActive ();
		if (KarmaType == cKarma.DOZER_WALL)
			return cTable.isJungleFenceActive ();
		if (KarmaType == cKarma.MONKEY_MEGA_DOZER)
			return cTable.isMonkeyMegaDozerActive ();
		if (KarmaType == cKarma.MONKEY_DRUM)
			// Coin Quake and Monkey's Drum are the same power. Therefore using the same table for checking if the power is active.
			return cTable.isCoinQuakeEgyptOn ();
		if (KarmaType == cKarma.SANDSTORM)
			return cTable.isSpiritCallActive ();
		return false;
	}
}
