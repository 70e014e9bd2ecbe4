/*
 * Hides the lock image once at start when this card's tier is in progress or already revealed.
 */
using UnityEngine;

public class cQuestCardLocked : MonoBehaviour {
	
	public GameObject LockedImage;
	public int		  questTier;
	// Use this for initialization
	void		Start			()
	{
		if(cQuestData.IsQuestCardInProgress(questTier) || cQuestData.IsQuestCardRevealed(questTier))
		{
			//Remove Lock
			LockedImage.SetActive(false);
		}
	}
}
