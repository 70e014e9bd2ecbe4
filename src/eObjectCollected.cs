/*
 * Acts as the collection zone for objects that enter its trigger. It measures where across the
 * zone the object landed, credits the banker according to the tag, plays a sound and destroys the
 * object. A collected potion or prize is replaced by a copy that floats away, spawned from the
 * inactive references. Prizes return early. Every other tag then updates the special-coin count,
 * the object is destroyed unless it is a jungleFence, and the spin token display is refreshed.
 */
using UnityEngine;

public class eObjectCollected : MonoBehaviour {
	
	/// <summary>
	/// Holds the potion and prize prefabs used for float-away copies. It is found by name in Awake,
	/// so an object named InactiveReferences must exist then.
	/// </summary>
	private pInactiveReferences inactiveRefs;
	
	void Awake ()
	{

		inactiveRefs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences> ();
	}

	void OnTriggerEnter (Collider other)
	{
        if (other.gameObject == null)
        {
            // Sometimes, a trigger may be entered after the Destroy command has been called.
            return;
        }
		Vector3 closestPoint = GetComponent<Collider> ().ClosestPointOnBounds (other.transform.position);
		// The value runs from 1 at the zone's minimum x side to 0 at its maximum x side. For
		// example, with bounds min x 0, size 4 and closest point x 1, it gives 1 - 1/4 = 0.75.
		float distanceFromEdge = 1 - (closestPoint.x - GetComponent<Collider> ().bounds.min.x) / GetComponent<Collider> ().bounds.size.x;
		
		// Plain and burnt coins are both credited as ordinary coins.
		if (other.gameObject.tag == "smallCoin" || other.gameObject.tag == "burntCoin") 
        {
			cBanker.CollectCoin (distanceFromEdge);
			cAudio.PlaySound (cAudio.Sound.coinCollect);

		} else if (other.gameObject.tag == "coin25") {

			cBanker.CollectCoin25(distanceFromEdge);
			cAudio.PlaySound(cAudio.Sound.applause);

        }
        else if (other.gameObject.tag == "potion") {
            
            Vector3 localPos;
            
            // The copy keeps the potion's local x and z but uses a fixed height of -1.69.
            localPos = new Vector3(other.transform.localPosition.x, -1.69f,other.transform.localPosition.z);
            // This copy only floats away; the real potion is destroyed with the others further
            // down.
            GameObject potion = GameObject.Instantiate(inactiveRefs.potion, localPos, other.transform.rotation);
            potion.gameObject.GetComponent<PrizeFloatAway>().enabled=true;
            
            cBanker.CollectPotion (distanceFromEdge);
            cAudio.PlaySound(cAudio.Sound.applause);
			
			cLeaderboards.ValidateInstantKarmaBankedAchievement ();
            
        } 
        else if (other.gameObject.tag == "bonusCoin")
        {
            cBanker.CollectBonusCoin (distanceFromEdge);
            // Bonus, premium and prize pickups also refresh the quest button counter.
            cHud.UpdateQuestBtnCounter();
        }
        else if (other.gameObject.tag == "premiumCoin")
        {
            cBanker.CollectPremiumCoin (distanceFromEdge);
            cHud.UpdateQuestBtnCounter();
        }
        else if (other.gameObject.tag == "xpCoin")
        {
            cBanker.CollectXPCoin(distanceFromEdge);
        }
        else if (other.gameObject.tag == "karmaCoin")
        {
            cBanker.CollectKarmaCoin(distanceFromEdge);
        }
        else if (other.gameObject.tag == "prizeCoin")
        {
            cBanker.CollectPrizeCoin(distanceFromEdge);
        }
        else if (other.gameObject.tag == "blitzCoin")
        {
            cBanker.CollectBlitzCoin(distanceFromEdge);
        }
        else if (other.gameObject.tag == "jokerCoin")
        {
            cBanker.CollectJokerCoin(distanceFromEdge);
        }
        else if (other.gameObject.tag == "prize") {

            pOriginalPrizeState origState = other.gameObject.GetComponent<pOriginalPrizeState>();

            // Destroy only takes effect at the end of the frame, so the trigger can fire again
            // before then. The flag makes each prize count once.
            if (origState.ignoreTrigger)
                return;

            origState.ignoreTrigger = true;
            
            cAudio.PlaySound(cAudio.Sound.applause);
            
            other.gameObject.GetComponent<PrizeFloatAway>().enabled=true;
            cBanker.CollectPrize (origState.id, origState.color, distanceFromEdge);
            
            //respawn the prize as a dummy here
            Vector3 localPos = new Vector3(other.transform.localPosition.x, -1.60f,other.transform.localPosition.z);
            // The copy keeps the prize's id and color at a fixed height of -1.60, so the collected
            // prize is seen floating away.
            SpawnDummyPrize(origState.id, origState.color, localPos, other.transform.rotation);

			// The prize is destroyed here because the return below skips the shared destroy at the
			// end.
			GameObject.Destroy(other.gameObject);
			
			if (cTable.IsOceanTable()){
                
				cMasterPrefs.Instance.TotalPrizesOceanTable++;
			}
			
			cLeaderboards.ValidatePrizeAchievement ();
            cHud.UpdateQuestBtnCounter();
            
            #region Tutorials
			// The step completes only while still incomplete, for the green tutorial prize, at
			// player level 3 or below.
			if (cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepTutPrizeCollected))
			{
				if (origState.id == gConstants.TUTORIAL_PRIZE_ID && origState.color == (int)gSimulation.PrizeColors.green)
				{
					if (cMasterPrefs.Instance.Level <= 3)
					{
  						cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepTutPrizeCollected);
                        cHud.ShowMenuTurorialArrow();
                        
                    }
				}
			}
			#endregion
			
			// Returning here skips the special-coin count, the shared destroy and the spin token
			// refresh below.
			return;
        }
		else if (other.gameObject.tag == "portalCoin") 
		{
			cBanker.CollectPortalCoin(distanceFromEdge);
		
		}else if (other.gameObject.tag == "cometCoin")
		{
			cBanker.CollectCometCoin(distanceFromEdge);
		
		
		}else if (other.gameObject.tag == "spinToken")
		{
			cBanker.CollectSpinToken(distanceFromEdge);
			// Keeps the spin token count in step with the tokens on the table.
			gSimulation.spinTokenCount--;
		}
		else if (other.gameObject.tag == "EventPrefab") 
		{
			cEventsManager.HideEventParticlesInScene();
			cHudDialogs.ShowEventRewardsCollectDialog();
			
			// Removes the whole event prefab through its parent.
			GameObject.Destroy(other.gameObject.transform.parent.gameObject);
		}
			            
        // Runs for every tag that gets this far, including tags that matched no branch above.
        if (cSpawner.isSpecialCoin(other.gameObject.tag))
        {
            // Reduce the count of special coins spawned.
            gSimulation.tableSpecialCoinCount--;
        }

        // Everything else that entered is destroyed, untagged objects included.
        if (other.gameObject.tag != "jungleFence")
        {
            GameObject.Destroy(other.gameObject);
        }
        
        cHud.UpdateSpinTokenOnHud();
	}

	/// <summary>
	/// Chooses the prefab array for prize ids 1 to 10 and indexes it by color, so color must be a
	/// valid index into that array. The spawned copy then starts floating away.
	/// </summary>
	private void SpawnDummyPrize (int prizeId, int color, Vector3 position, Quaternion rotation)
	{
		GameObject prizeGo = null;
		
        if ( prizeId == 1) 
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeOne[color], position, rotation);
        }
        else if ( prizeId == 2) 
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeTwo[color], position, rotation);
        }
        else if ( prizeId == 3) 
        {	
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeThree[color], position, rotation);
        }
        else if ( prizeId == 4) 
        {			
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeFour[color], position, rotation);
        }
        else if ( prizeId == 5) 
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeFive[color], position, rotation);
        }
        else if ( prizeId == 6) 
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeSix[color], position, rotation);
        }
        else if ( prizeId == 7) 
        {			
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeSeven[color], position, rotation);
        }
        else if ( prizeId == 8) 
        {			
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeEight[color], position, rotation);
        }
        else if ( prizeId == 9) 
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeNine[color], position, rotation);
        }
        else if ( prizeId == 10)
        {
            prizeGo = GameObject.Instantiate(inactiveRefs.prizeTen[color], position, rotation);
        }
        
		prizeGo.gameObject.GetComponent<PrizeFloatAway>().enabled=true;
        
 
	}
}
