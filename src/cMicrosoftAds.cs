/*
 * Empty MonoBehaviour; cAdsManager looks it up by type among its children.
 */
using UnityEngine;

public class cMicrosoftAds : MonoBehaviour
{
}
