using UnityEngine;

/// <summary>
/// Fence power: rises for its duration, is reset, then hidden after stopDuration while it flies
/// away.
/// </summary>
public class cTableFence : MonoBehaviour {

	public static pInactiveReferences refs;

	/// <summary>
	/// launchStamp and duration are static, so a new launch overrides an active fence.
	/// </summary>
	private static float launchStamp;
	private static float duration;
	
	private static float stopDuration = 5f; // sec

	private static float stopStamp;
	private static bool stopIt;
	private static float dozerSpeedFactor = 3f;

	private static bool deactive;
	// Use this for initialization
	void Start () {
	
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
	}
	
	private static void Initialize () {

		launchStamp = 0f;
		
		stopStamp = 0f;
		stopIt = false;

		deactive = false;
	}



	public static void Tick() {

		// The deactive flag makes the timeout run once per launch.
		if(deactive && Time.time - launchStamp > duration) {

			DeactivateFenceShields();
			
			launchStamp =0;

			deactive = false;
		}

		// This is intentionally used to deactivate the fence model after flying away.
		if(stopIt && Time.time - stopStamp > stopDuration) {

			if(refs==null) {
				refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
			}
			if(refs!=null && refs.fence != null) {

				refs.fence.SetActive(false);
			}


			cTable.jungleFence = false;
			stopIt = false;

			// Revert back to original Power-up dialogue
			cTable.OpenQuedDlgs();
		}
	} 
	
	public static void LaunchFenceShield() {
    
        
		Initialize();

		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();

		duration = cData.GetTimeForFence();

		launchStamp = Time.time;

		refs.fence.SetActive(true);
		refs.fence.GetComponent<FenceMoveUpDown>().StartMoveUp();


		// The fence power itself will manipulate the speed of the dozer to speed up the game, once
		// while the boost lasts.

		if(cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier) && !cTable.isShieldRumble) {

			Debug.Log("Hello World");

			cTable.isShieldRumble = true;

			gSimulation.dozerSpeed *= dozerSpeedFactor;
			gSimulation.dozerSpeedFast *= dozerSpeedFactor;
			gSimulation.dozerBackSpeed *= dozerSpeedFactor;
			
			gSimulation.limiterWaitTime /= dozerSpeedFactor;

			// Keep seperate from dialogue! Throws error if trying to set powerDialogue active.
			NGUITools.SetActive(refs.dozerGlow,true);
			NGUITools.SetActive(refs.dozerGlow1,true);
			NGUITools.SetActive(refs.dozerGlow2,true);
		} 


		deactive = true;
		
	}


	public static void LaunchEventFenceShield(int level)
	{

		// The event version sets jungleFence itself and skips the quest card 61 speed boost.
		cTable.jungleFence = true;

		Initialize();
		
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		
		
		string action  =   cKarma.DOZER_WALL + "_" + level;

		duration =  gEconomy.upgradesKarma[action].value1;
		
		launchStamp = Time.time;
		
		refs.fence.SetActive(true);
		refs.fence.GetComponent<FenceMoveUpDown>().StartMoveUp();

        deactive = true;

	}
	
	public static void DeactivateFenceShields() {

        if (refs == null)
        {
            refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

		if(refs.fence != null) {
			refs.fence.GetComponent<FenceMoveUpDown>().Reset();

			// Stop after sometime. When the coin is flying away.
			stopIt = true;
			stopStamp = Time.time;
		}

		if(cTable.isShieldRumble) {
			cTable.isShieldRumble = false;
			// Revert Back values for the dozer
			gSimulation.dozerSpeed /= dozerSpeedFactor;
			gSimulation.dozerSpeedFast /= dozerSpeedFactor;
			gSimulation.dozerBackSpeed /= dozerSpeedFactor;
			
			gSimulation.limiterWaitTime *= dozerSpeedFactor;

			// Keep seperate from dialogue! Throws error if trying to set powerDialogue active.
			NGUITools.SetActive(refs.dozerGlow,false);
			NGUITools.SetActive(refs.dozerGlow1,false);
			NGUITools.SetActive(refs.dozerGlow2,false);
		}



	}
	
}
