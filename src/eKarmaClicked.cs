using UnityEngine;

public class eKarmaClicked : MonoBehaviour
{
	/// <summary>
	/// Fires the current table's power-up unless one of that type already runs, then logs its karma
	/// tier and resets karma.
	/// </summary>
	private void OnClick()
	{
        string specialName = string.Empty;
        int powerupType = 0;

        int KarmaToLaunchPowerup = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();

        // Types 6 to 10 are never reported active, so they can be launched again at once.
        if (!isPowerUpActive(KarmaToLaunchPowerup))
        {
            if (KarmaToLaunchPowerup == 4)
            {
                specialName = "CoinCannon";
                powerupType = 4;
                
                cTableCannon.Launch();
            }
            else if (KarmaToLaunchPowerup == 1)
            {
                specialName = "CoinShield";
                powerupType = 1;

                cTableShields.LaunchShields();
            }
            else if (KarmaToLaunchPowerup == 3)
            {
                specialName = "MegaDozer";
                powerupType = 3;

                cTable.DoMegaDozer();
            }
            else if (KarmaToLaunchPowerup == 2)
            {
                specialName = "CoinQuake";
                powerupType = 2;

                cTable.DoCoinQuake();
            }
            else if (KarmaToLaunchPowerup == 5)
            {
                specialName = "Tornado";
                powerupType = 5;

                cTable.DoTornado();
            }
            else if (KarmaToLaunchPowerup == 7) // Jungle special.
            {
                specialName = "PigmyAmbush";
                powerupType = 7;

                cTable.DoPigme();
            }
            else if (KarmaToLaunchPowerup == 9) // Jungle special.
            {
                specialName = "JungleFence";
                powerupType = 9;
                cTable.DoFence();
            }
            else if (KarmaToLaunchPowerup == 8) // Jungle special.
            {
                specialName = "MonkeyMegaDozer";
                powerupType = 8;
                cTable.ActivateAngryMonkeyMegaDozer();
            }
            else if (KarmaToLaunchPowerup == 6)
            {
                specialName = "MonkeyDrum";
                powerupType = 6;

                cTable.DoCoinQuakeEgypt();
            }
            else if (KarmaToLaunchPowerup == 10) // Jungle special.
            {
                specialName = "SpiritCall";
                powerupType = 10;
                cTable.DoSpirt();
            }

            // Read before ResetKarma, which comes later, so the logged tier matches the fill that
            // was spent.
            float karmaFill = cTableCurrentKarmas.GetKarmaFillForCurrentTable();

            // Tiers: at or above maxKarma is Max, at or above midKarma is Mid, lower is Min.
            if (karmaFill >= gEconomy.generalSettings.maxKarma)
            {
                cAnalyticsInterface.PlayAreaPU(specialName, "Karma Max");
            }
            else if (karmaFill >= gEconomy.generalSettings.midKarma)
            {
                cAnalyticsInterface.PlayAreaPU(specialName, "Karma Mid");
            }
            else
            {
                cAnalyticsInterface.PlayAreaPU(specialName, "Karma Min");
            }

            cHud.ResetKarma();

            Singleton<cRateUs>.Instance.CheckStatus();

            cHud.DisableTapHere();
        }
	}

    /// <summary>
    /// Only types 1 to 5 are checked; any other value returns false.
    /// </summary>
    public static bool isPowerUpActive(int KarmaType)
    {
        if (KarmaType == 1)
        {
            return cTable.isShieldActive();
        }
        else if (KarmaType == 3)
        {
            return cTable.isMegaDozerActive();
        }
        else if (KarmaType == 5)
        {
            return cTable.isTornadoActive();
        }
        else if (KarmaType == 4)
        {
            return cTable.isCannonActive();
        }
        else if (KarmaType == 2)
        {
            return cTable.isQuakeOn();
        }

        return false;

    }
}
