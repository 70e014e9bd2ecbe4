/*
 * If the free shop is open and was a redirect, the click goes to the main menu; otherwise an open
 * free shop is just hidden. With the free shop closed, the click leaves the shop for the main
 * menu.
 */
using UnityEngine;

public class eShopCloseClicked : MonoBehaviour
{

    public void OnClick()
    {
        if (cShop.isFreeShopOpen)
        {
            if (cShop.isFreeShopRedirect)
            {
                cUI.SetUI(cUI.UI.mainMenu);
                return;
            }
            cShop.HideFreeShopUI();
            return;
        }
        Debug.Log("ashkjhkhkfh");
        cUI.SetUI(cUI.UI.mainMenu);
    }
}
