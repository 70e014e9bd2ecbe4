/*
 * Marks coins tagged smallCoin as touching the magnet while they are inside this trigger and
 * clears the mark on exit. Such coins must carry a pCoinState.
 */
using UnityEngine;

public class eMagnetInner  : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)  
	{
		if(other.tag == "smallCoin")
		{
			pCoinState cs = other.GetComponent<pCoinState>();
            cs.touchingMagnet = true;
		}
	}
	
	void OnTriggerExit(Collider other)  
	{
		if(other.tag == "smallCoin")
		{
			pCoinState cs = other.GetComponent<pCoinState>();
            cs.touchingMagnet = false;
		}
	}
}
