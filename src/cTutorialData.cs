using UnityEngine;

//my Convention: prefix "t" before every tutorial steps for relating easily to any value in switch statement.

public static class cTutorialData
{
    /// <summary>
    /// A separate PlayerPrefs flag, kept outside the TutorialInfo bitmask.
    /// </summary>
    public const string karmaUseTutorialStepKey = "KarmaUsedStepCompleted";

    /// <summary>
    /// check if given in-Complete current tutorial step can be shown or not.
    /// Eg: it is used to check whether current tutorial step is in-complete.
    /// Eg; 2: it is used to check whether relative conditions to show Tutorial step are Meet or not.
    /// </summary>
    /// <param name="stepId"></param>
    /// <returns></returns>
    public static bool ShouldShowTutorial(TutorialSteps stepId)
    {
        //if player's level is > 5, then no need to show the tutorials.
        if (cMasterPrefs.Instance.Level > 5)
        {
            // Once the player is past level 5, no tutorial step is ever shown.
            return false;
        }

        //return is step is in-complete and its conditions are met.
        return IsTutorialStepInComplete(stepId) && TutorialStepConditionMeet(stepId);
    }

    /// <summary>
    /// Mark given tutorial step complete by setting its respective bit to 1.
    /// </summary>
    /// <param name="stepId"></param>
    public static void MarkTutorialStepComplete(TutorialSteps stepId)
    {
        // Each step is one bit of TutorialInfo chosen by its enum value, so enum values must stay
        // below 31.
        if (IsTutorialStepInComplete(stepId))
        {
            //this will log the particular bit to 1 for the given step. this will be used for Future calculations to check the tutorial complete state.
            cMasterPrefs.Instance.TutorialInfo |= (1 << (int)stepId);
        }
    }

    /// <summary>
    /// Check if given tutorial step is complete or not?
    /// </summary>
    /// <param name="stepId"></param>
    /// <returns></returns>
    private static bool IsTutorialStepComplete(TutorialSteps stepId)
    {
        //If below statement is true, it means player has completed the game and there is no need to check the individual tutorial steps.
        if (cMasterPrefs.Instance.Level > 5)
        {
            // Past level 5 every step counts as complete, whatever its bit says.
            return true;
        }

        //if below condition is true, it means step is complete...else in-complete
        return ((cMasterPrefs.Instance.TutorialInfo & (1 << (int) stepId)) != 0);
    }

    /// <summary>
    /// Check if given tutorial steps is though not complete. (in-Complete)
    /// </summary>
    /// <param name="stepId"></param>
    /// <returns></returns>
    public static bool IsTutorialStepInComplete(TutorialSteps stepId)
    {
        //simply reverse the step completion value for InComplete check.
        return !IsTutorialStepComplete(stepId);
    }

    /// <summary>
    /// Check if all the Relative condition of given in-complete Tutorial step are met or not?
    /// </summary>
    /// <param name="stepId"></param>
    /// <returns></returns>
    private static bool TutorialStepConditionMeet(TutorialSteps stepId)
    {
        bool conditionMeet = false;

        // Steps not listed here never have their condition met, so ShouldShowTutorial never shows
        // them.
        switch (stepId)
        {
            case TutorialSteps.tStepTapHere:
            {
                conditionMeet = cMasterPrefs.Instance.Level < 3;
                break;
            }
            case TutorialSteps.tStepUpcomingPrizeChange:
            {
                conditionMeet = cMasterPrefs.Instance.Level > 3;
                break;
            }
            case TutorialSteps.tStepUpgradeStarted:
            {
                //step 5
                //previously completed step 4 but not this one.
                conditionMeet = !IsTutorialStepInComplete(TutorialSteps.tStepTutPrizeCollected);
                break;
            }

            case TutorialSteps.tStepUpgradeComplete:
            {
                //step 7
                //previously complete step 6 but not this one.
                //previously complete step 5 but not this one.
                conditionMeet = !IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted);
                break;
            }

            case TutorialSteps.tStepKarmaPotion:
            {
                //they have already reached level 2
                conditionMeet = cMasterPrefs.Instance.Level == 2 || !IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete);
                break;
            }

            case TutorialSteps.tStepTutPrizeCollected:
            {
                // Checks the recipe for the player's current level of chip index 1.
                int currentChipLevel = cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, chipIndex);
                mRecipe currentChipRecipe = cData.GetRecipeForUpgrade(UpgradeType.Chip, chipIndex, currentChipLevel);

                conditionMeet = cCoinLab.PlayerHasItems(currentChipRecipe, false);
                break;
            }

            case TutorialSteps.tStepSecondQuestComplete:
            {
                // This only repeats the incomplete check already made by ShouldShowTutorial, so it
                // is always true when reached from there.
                conditionMeet = IsTutorialStepInComplete(TutorialSteps.tStepSecondQuestComplete);
                break;
            }

            case TutorialSteps.tStepHUDSpinTheWheel:
            {
                conditionMeet = IsTutorialStepInComplete(TutorialSteps.tStepHUDSpinTheWheel);
                break;

            }

            case TutorialSteps.tStepMainMenuSpinTheWheel:
            {
                conditionMeet = IsTutorialStepInComplete(TutorialSteps.tStepMainMenuSpinTheWheel);
                break;

            }

            case TutorialSteps.tStepSpinTheWheel:
            {
                conditionMeet = IsTutorialStepInComplete(TutorialSteps.tStepSpinTheWheel);
                break;

            }

            default:
            {
                break;
            }


        }

        return conditionMeet;
    }

    /// <summary>
    /// Fixed chip index used for the prize-collected tutorial condition.
    /// </summary>
    private static int chipIndex = 1;

    public static void MarkKarmaUseStepCompleted()
    {
        PlayerPrefs.SetString(karmaUseTutorialStepKey, "StepCompleted");
    }

    public static bool ShouldShowKarmaUsedStep()
    {
        string result = PlayerPrefs.GetString(karmaUseTutorialStepKey, string.Empty);

        // Shown only if the flag was never written and the player is still below level 2.
        if (result == string.Empty && cMasterPrefs.Instance.Level < 2)
        {
            return true;
        }

        return false;
    }
}
