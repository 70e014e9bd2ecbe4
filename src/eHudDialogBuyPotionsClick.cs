/*
 * On click, calls the shop's Buy1Potions purchase.
 */
using UnityEngine;

public class eHudDialogBuyPotionsClick  : MonoBehaviour
{
	private void OnClick()
    {
		cShop.Buy1Potions();
    }
}
