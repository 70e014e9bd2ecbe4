/*
 * Clears the menu-redirect flag, then requests the karma for karmaType.
 */
using UnityEngine;

public class eInstantKarmaClick  : MonoBehaviour
{
	public int karmaType;
	
    private void OnClick()
    {
        gSimulation.isMenuRedirected = false;
        cInstantKarma.GetInstantKarma(karmaType);
    }
}
