/*
 * On click, requests the instant karma for the karmaType set on this component.
 */
using UnityEngine;

public class eDlgInstantKarmaClick : MonoBehaviour
{
	public int karmaType;
	
	private void OnClick()
	{
        cInstantKarma.GetInstantKarma(karmaType);
    }
}
