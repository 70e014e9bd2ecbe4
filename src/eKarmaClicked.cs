/*
 * Handles a tap on the karma meter by firing the power-up that belongs to the current table,
 * unless that power-up is already running. The matching table effect is launched, and the launch
 * is reported to analytics with a band based on the current karma fill. The karma meter and tap
 * hint are then reset and the rate-us status is checked.
 */
using UnityEngine;

public class eKarmaClicked : MonoBehaviour
{
	private void OnClick()
	{
        // A karma type that matches no branch still reaches the analytics report and the karma
        // reset, with an empty name.
        string specialName = string.Empty;
        int powerupType = 0;

        int KarmaToLaunchPowerup = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();

        // isPowerUpActive tracks only five types; all others count as inactive and can always
        // launch.
        if (!isPowerUpActive(KarmaToLaunchPowerup))
        {
            if (KarmaToLaunchPowerup == cKarma.COIN_CANNON)
            {
                specialName = "CoinCannon";
                powerupType = cKarma.COIN_CANNON;
                
                cTableCannon.Launch();
            }
            else if (KarmaToLaunchPowerup == cKarma.COIN_SHIELD)
            {
                specialName = "CoinShield";
                powerupType = cKarma.COIN_SHIELD;

                cTableShields.LaunchShields();
            }
            else if (KarmaToLaunchPowerup == cKarma.MEGA_DOZER)
            {
                specialName = "MegaDozer";
                powerupType = cKarma.MEGA_DOZER;

                cTable.DoMegaDozer();
            }
            else if (KarmaToLaunchPowerup == cKarma.COIN_QUAKE)
            {
                specialName = "CoinQuake";
                powerupType = cKarma.COIN_QUAKE;

                cTable.DoCoinQuake();
            }
            else if (KarmaToLaunchPowerup == cKarma.TORNADO)
            {
                specialName = "Tornado";
                powerupType = cKarma.TORNADO;

                cTable.DoTornado();
            }
            else if (KarmaToLaunchPowerup == cKarma.PHARAOH_MAGIC) // Jungle special.
            {
                specialName = "PigmyAmbush";
                powerupType = cKarma.PHARAOH_MAGIC;

                cTable.DoPigme();
            }
            else if (KarmaToLaunchPowerup == cKarma.DOZER_WALL) // Jungle special.
            {
                specialName = "JungleFence";
                powerupType = cKarma.DOZER_WALL;
                cTable.DoFence();
            }
            else if (KarmaToLaunchPowerup == cKarma.MONKEY_MEGA_DOZER) // Jungle special.
            {
                specialName = "MonkeyMegaDozer";
                powerupType = cKarma.MONKEY_MEGA_DOZER;
                cTable.ActivateAngryMonkeyMegaDozer();
            }
            else if (KarmaToLaunchPowerup == cKarma.MONKEY_DRUM)
            {
                specialName = "MonkeyDrum";
                powerupType = cKarma.MONKEY_DRUM;

                cTable.DoCoinQuakeEgypt();
            }
            else if (KarmaToLaunchPowerup == cKarma.SANDSTORM) // Jungle special.
            {
                specialName = "SpiritCall";
                powerupType = cKarma.SANDSTORM;
                cTable.DoSpirt();
            }

            // The fill is read before ResetKarma so analytics see the level that was spent. If
            // midKarma were 50 and maxKarma 100, a fill of 75 reports "Karma Mid", 100 or more
            // "Karma Max", and below 50 "Karma Min".
            float karmaFill = cTableCurrentKarmas.GetKarmaFillForCurrentTable();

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
    /// Returns the table's active state for shield, mega dozer, tornado, cannon and quake, and
    /// false for any other type.
    /// </summary>
    public static bool isPowerUpActive(int KarmaType)
    {
        if (KarmaType == cKarma.COIN_SHIELD)
        {
            return cTable.isShieldActive();
        }
        else if (KarmaType == cKarma.MEGA_DOZER)
        {
            return cTable.isMegaDozerActive();
        }
        else if (KarmaType == cKarma.TORNADO)
        {
            return cTable.isTornadoActive();
        }
        else if (KarmaType == cKarma.COIN_CANNON)
        {
            return cTable.isCannonActive();
        }
        else if (KarmaType == cKarma.COIN_QUAKE)
        {
            return cTable.isQuakeOn();
        }

        return false;

    }
}
