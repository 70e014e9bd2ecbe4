/*
 * A click only hides the more gold bars dialog through cSlot.
 */
using UnityEngine;

public class eMoreGoldBarsDialogClose : MonoBehaviour
{
    void OnClick()
    {
        cSlot.HideMoreGoldBarDialog();
    }
}
