/*
 * Tells the coin lab that its dialog was closed when this is clicked.
 */
using UnityEngine;

public class eDialogClosed : MonoBehaviour
{
    void OnClick()
    {
        cCoinLab.DialogClosed();
    }
}
