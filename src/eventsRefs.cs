/*
 * Scene-held references read by cEventsManager, indexed by event or reward type.
 */
using UnityEngine;

public class eventsRefs : MonoBehaviour {

	public GameObject[] eventTablePrizes = null; 
	public GameObject eventParticles;
	public UIAtlas[] referanceAtleses = null;

}
