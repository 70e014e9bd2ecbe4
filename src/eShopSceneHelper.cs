/*
 * On Awake, hands this game object to cShop.OnOpen for shop setup.
 */
using UnityEngine;

public class eShopSceneHelper : MonoBehaviour
{
    void Awake()
    {
        cShop.OnOpen(gameObject);
    }
}
