/*
 * Opens the coin lab info dialog for the slot number set on this component in the editor.
 */
using UnityEngine;

public class eInfoClick : MonoBehaviour
{
    public int sloteId;

    void OnClick()
    {
        cCoinLab.ShowInfoDialog(sloteId);
    }
}
