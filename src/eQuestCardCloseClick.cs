/*
 * Enables multi-touch on start; a click closes the quest card and returns to the quest view.
 */
using UnityEngine;

public class eQuestCardCloseClick : MonoBehaviour
{
    pQuestReferences refs;

    void Start()
    {
        Input.multiTouchEnabled = true;
    }

    void OnClick()
    {
        cQuestCard.CloseCardGoBackToQuest(false);
    }


}
