/*
 * On Awake, passes this game object to cShop.OnOpen for shop setup.
 */
using UnityEngine;

public class eShopSceneLoad : MonoBehaviour
{
    void Awake()
    {
        cShop.OnOpen(this.gameObject);
    }
}
