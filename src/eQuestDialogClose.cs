using UnityEngine;

/// <summary>
/// Close button of a quest dialog: hides the dialog it sits in and the blocker.
/// </summary>
public class eQuestDialogClose : MonoBehaviour
{
    void OnClick()
    {
        cQuest.CloseQuestDialog(gameObject);
    }
}
