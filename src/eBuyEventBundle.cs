/*
 * Logs the click and starts the event bundle purchase through cShop.
 */
using UnityEngine;

public class eBuyEventBundle : MonoBehaviour {

    public void OnClick()
    {
        Debug.Log("Click");
        cShop.BuyEBundle();
       
    }
}
