/*
 * Plays the open sound and shows the instant karma dialog.
 */
using UnityEngine;

public class eHudInstantKarmaClick : MonoBehaviour
{
    private void OnClick()
    {
        cAudio.PlaySound(cAudio.Sound.InstantKarmaOpen);
        cInstantKarma.ShowInstantKarmaDialog();
    }
}
