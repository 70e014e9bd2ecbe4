/*
 * Turns a tap on the play area into a coin drop while the main menu is showing. Layer 10 gets the
 * raycast, and a drop zone or drop plate hit is lifted and clamped into the drop bounds. It is
 * then moved back by the thumb offset and passed to cSpawner.DropTapCoin, unless the limiter count
 * is zero or no coins remain.
 */
using UnityEngine;

public class cInput : MonoBehaviour 
{	
	public Camera inputCamera;
	public GameObject coinPrefab;

	void Start()
	{
		// Sends taps that no NGUI widget takes to this object, so OnClick fires for the play area.
		UICamera.fallThrough = gameObject;
	}
	
	void OnClick()
	{
		if (cUI.activeId != cUI.UI.mainMenu) return;
		
		RaycastHit hit;
		Ray r = this.inputCamera.ScreenPointToRay(Input.mousePosition);	
		int layerMask = 1<<10;
		if (Physics.Raycast(r, out hit, 100.0f, layerMask)){
			if (hit.collider.tag == "dropZone" || hit.collider.tag == "dropZonePlate")
			{
				Vector3 spawnpoint = hit.point;
				if (hit.collider.tag =="smallCoin" && spawnpoint.z > -1.7f) return;

				if (hit.collider.tag == "dropZonePlate")
					spawnpoint.y = gSimulation.dropY;
				else
					spawnpoint.y+=gSimulation.dropThumbOffsetY;

				if (spawnpoint.z > gSimulation.dropMaxZ)
				{
					// A tap a little past dropMaxZ, within dropZAllowedOffset, is pulled back to
					// dropMaxZ; one further out is ignored.
					if (spawnpoint.z > gSimulation.dropMaxZ + gSimulation.dropZAllowedOffset)
						return;
					else
						spawnpoint.z = gSimulation.dropMaxZ;
				}					
			
				cHud.DisableTapHere();

				if (gSimulation.limiterCount == 0)
				{
					cHud.BuzzLimiter();
					return;
				}
				if (cMasterPrefs.Instance.Coins <= 0)
				{
					cHud.BuzzCoinShop();
					if (gSimulation.limiterCount >= cBanker.kMaxLimiter)
						cHudDialogs.ShowNeedCoinsDialog();
					return;
				}
				if (spawnpoint.z < gSimulation.dropMinZ)
					spawnpoint.z = gSimulation.dropMinZ;				
				if (spawnpoint.x < gSimulation.dropMinX)
					spawnpoint.x = gSimulation.dropMinX;				
				if (spawnpoint.x > gSimulation.dropMaxX)
					spawnpoint.x = gSimulation.dropMaxX;

				if (spawnpoint.z - gSimulation.dropThumbOffset > gSimulation.dropMinZ)	
					spawnpoint.z = spawnpoint.z - gSimulation.dropThumbOffset;				

				cSpawner.DropTapCoin(spawnpoint);
			}
		}
	}
}
