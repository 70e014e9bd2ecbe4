using UnityEngine;

/// <summary>
/// The dead zone beside the table: what falls off the sides is lost, and a coin is counted as
/// guttered. While a portal is open the sides bank coins instead (ePortalCoinCollected).
/// </summary>
public class eObjectGuttered : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "smallCoin")
		{
			cAnalyticsInterface.coinsGuttered++;
		}
		else if (other.gameObject.tag == "spinToken")
		{
			gSimulation.spinTokenCount--;
		}
		else if (cSpawner.isSpecialCoin(other.gameObject.tag))
		{
			gSimulation.tableSpecialCoinCount--;
		}
		GameObject.Destroy(other.gameObject);
	}
}
