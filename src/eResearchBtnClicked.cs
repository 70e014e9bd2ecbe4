/*
 * Starts research for the slot index held by this button's pButtonIndex component.
 */
using UnityEngine;

public class eResearchBtnClicked : MonoBehaviour
{
    void OnClick()
    {
        int index = gameObject.GetComponent<pButtonIndex>().index;
        cCoinLab.StartResearch(index);     
    }
}
