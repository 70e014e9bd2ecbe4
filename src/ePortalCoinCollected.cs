/*
 * Collects ordinary coins through a portal zone, but only while portal collection is on. It rounds
 * the landing position to either 0 or 1, credits the coin, plays a firework at the coin and
 * destroys it.
 */
using UnityEngine;

public class ePortalCoinCollected : MonoBehaviour {
	
	void OnTriggerEnter (Collider other)
	{
        if (other.gameObject == null)
        {
          
            return;
        }
		
		Vector3 closestPoint = GetComponent<Collider> ().ClosestPointOnBounds (other.transform.position);
		float distanceFromEdge = 1 - (closestPoint.x - GetComponent<Collider> ().bounds.min.x) / GetComponent<Collider> ().bounds.size.x;
		              
		
		//updating for min max edge
		if(gSimulation.collectPortalCoins)
		{
			// Values above 0.5 become 1, and 0.5 or below becomes 0. For example, 0.7 gives 1 and
			// 0.5 gives 0.
			if(distanceFromEdge > 0.5f)
			{
				distanceFromEdge = 1;
			}
			else
			{
				distanceFromEdge = 0;
			}
			
			// Only coins with world z below 5 are taken; the rest pass through untouched.
			if(other.gameObject.transform.position.z < 5)
			{
			if(other.gameObject.tag == "smallCoin" )
	        {
	           cBanker.CollectCoin (distanceFromEdge);
			   cTable.PlayPortalFireWork(other.gameObject.transform.localPosition);
					
					if (other.gameObject.tag != "jungleFence")
			        {
			          GameObject.Destroy(other.gameObject);
			        }
	        }
			}
			
		}
	}
}
