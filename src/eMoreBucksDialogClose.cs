/*
 * A click closes the more party bucks dialog via cSlot.
 */
using UnityEngine;

public class eMoreBucksDialogClose : MonoBehaviour
{

    void OnClick()
    {
        cSlot.HideMorePartyBucksDialog();
    }
}
