/*
 * Opens the quest screen and sets the coin lab as the screen to return to on close.
 */
using UnityEngine;

public class eCompleteQuestBtnClicked : MonoBehaviour
{
    private void OnClick()
    {
        cUI.redirectOnCloseUI = cUI.UI.coinLab;
        cUI.SetUI(cUI.UI.quest);
    }
}
