using UnityEngine;

public class eSlotSpinClick : MonoBehaviour
{
    /// <summary>
    /// Pulls the slot machine's handle.
    /// </summary>
    void OnClick()
    {
        cSlot.Spin();
    }
}
