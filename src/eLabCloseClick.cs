/*
 * Closing the lab marks both upgrade tutorial steps complete, then goes back to the main menu.
 */
using UnityEngine;

public class eLabCloseClick : MonoBehaviour
{
    void OnClick()
    {
        cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeStarted);
        cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeComplete);
        cUI.SetUI(cUI.UI.mainMenu);
    }
}
