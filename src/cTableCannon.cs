/*
 * Fires the two side cannons. Launch or LaunchEventCannon loads the shot counts, and Update,
 * called per frame, fires one shot each time 0.33 s have passed since the last, alternating
 * between the left and right cannon. Fire and FireCoins share fireStamp and shootLeft, so a ball
 * shot resets the coin clock as well and coins fly only after all balls are gone. Each shot moves
 * a cannon mesh to a recoil position, which Update restores after 0.05 s. While the cannons are
 * idle, flares show the karma level.
 */
using UnityEngine;

public static class cTableCannon {
	
	static pInactiveReferences refs;
	
	// Recoil
	static bool shootLeft 					= 		true;	
	static float recoilDelay				=		0.05f;
	static float leftRecoilStamp			=		0.0f;
	static float rightRecoilStamp			=		0.0f;
	static Vector3 leftOriginalPos			=		Vector3.zero;
	static Vector3 rightOriginalPos			=		Vector3.zero;
	/// <summary>
	/// Fixed local positions that the meshes jump to when they fire.
	/// </summary>
	static Vector3 leftRecoilPos			=		new Vector3(12.92909f, -5.866361f, -11.61481f);
	static Vector3 rightRecoilPos			=		new Vector3(-10.68366f, -4.584135f, -10.31056f);
	static bool leftRecoiled 				= 		false;
	static bool rightRecoiled				=		false;
	
	public static int ballsLeft				=		0;
	public static int coinsLeft				=		0;
	
	
	// FireDelay
	static float fireStamp					=		0.0f;
	/// <summary>
	/// Shared by both shot kinds through fireStamp.
	/// </summary>
	static float fireDelay					=		0.33f;
	
	// Coins Launch
	static float coinFireVelocityFactor 	= 		5f;
	
	/// <summary>
	/// Stores the meshes' rest positions for recoil and stops all flares; it must run before Update
	/// or any shot.
	/// </summary>
	public static void Initialize() {

		refs 						= 			GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		leftOriginalPos 			= 			refs.cannonLeftMesh.transform.localPosition;
		rightOriginalPos 			= 			refs.cannonRightMesh.transform.localPosition;
		DisableAllFlares();
	}
	
	public static void Update() {
		
		if(leftRecoiled && Time.time - leftRecoilStamp > recoilDelay) {
			leftRecoiled						=		false;
			refs.cannonLeftMesh.transform.localPosition	=		leftOriginalPos;
		}
		
		if(rightRecoiled && Time.time - rightRecoilStamp > recoilDelay) {
			rightRecoiled						=		false;
			refs.cannonRightMesh.transform.localPosition	=		rightOriginalPos;	
		}
		
		if(ballsLeft > 0 && Time.time - fireStamp > fireDelay)
			Fire();

        // Coins also need quest card 1 revealed, and the flares are stopped before each coin shot.
        if (coinsLeft > 0 && Time.time - fireStamp > fireDelay && cQuestData.IsQuestCardRevealed(1))
        {
            DisableAllFlares();
		    FireCoins();
        }
		
	}

	public static void Launch() {	
		
		ballsLeft 					= 		cData.GetBallsForCoinCannon();

        // With the super cannon tier card revealed, as many coins as balls follow the balls.
        if (cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
            coinsLeft               =       ballsLeft;

	}

    public static void LaunchEventCannon(int level)
    {

        // Shows the level-2 flares first, and only while no shots remain, before the new ball
        // count is set.
        UpdateFlares(2);

        string action   =   cKarma.COIN_CANNON + "_" + level;

        ballsLeft = (int)gEconomy.upgradesKarma[action].value1;

        Debug.Log(ballsLeft);
    
    }
	
	public static void Fire() {
		
		fireStamp					=		Time.time;
		ballsLeft					-=		1;
		
		// Fire Complete
		if(ballsLeft == 0) {
			DisableAllFlares();
			cTable.OpenQuedDlgs();
		}
		
		// Prep
		

		Vector3 source				=		Vector3.zero;
		Vector3 velocity			=		Vector3.zero;
		GameObject child 			= 		null;

		Vector3	maxPos				=		Vector3.zero;
		
		if(shootLeft) {
			source					= 		refs.cannonLeftSource.transform.position;
			shootLeft 				=		false;
			

			maxPos					=		refs.cannonLeftMax.transform.position;
			// The aim x is random between the middle marker and this side's max marker, y and z
			// come from the max marker, and the ball flies at speed 25 in that direction.
			maxPos.x				=		Random.Range(refs.cannonMid.transform.position.x,maxPos.x);
			
			child 					= 		GameObject.Instantiate(refs.cannonMissile, source, Quaternion.Euler(0, 0, 0));
			velocity 				= 		(maxPos - source).normalized * 25f;
			
			// Recoil
			refs.cannonLeftMesh.transform.localPosition	=	leftRecoilPos;
			leftRecoilStamp			=		Time.time;
			leftRecoiled 			= 		true;
			
		} else {
			source					= 		refs.cannonRightSource.transform.position;
			shootLeft 				=		true;

			maxPos					=		refs.cannonRightMax.transform.position;
			maxPos.x				=		Random.Range(maxPos.x,refs.cannonMid.transform.position.x);
			
			child 					= 		GameObject.Instantiate(refs.cannonMissile, source, Quaternion.Euler(0, 0, 0));
			velocity 				= 		(maxPos - source).normalized * 25f;
			
			// Recoil
			refs.cannonRightMesh.transform.localPosition	=	rightRecoilPos;
			rightRecoilStamp		=		Time.time;
			rightRecoiled 			= 		true;	
			
		}
		
		child.GetComponent<Rigidbody>().velocity = velocity;

        cAudio.PlaySound(cAudio.Sound.cannonShot);
        cOptions.Vibrate();
	}
	
	public static void FireCoins() {
		
		fireStamp					=		Time.time;
		coinsLeft					-=		1;
		
			// Fire Complete
		if(coinsLeft == 0) {
			DisableAllFlares();
			cTable.OpenQuedDlgs();
		}
		
		// Prep
		
		Vector3 source				=		Vector3.zero;
		Vector3 velocity			=		Vector3.zero;
		GameObject child 			= 		null;

		Vector3	maxPos				=		Vector3.zero;
		
		if(shootLeft) {
			source					= 		refs.cannonLeftSource.transform.position;
			shootLeft 				=		false;
			
			maxPos					=		refs.cannonLeftMax.transform.position;
			maxPos.x				=		Random.Range(refs.cannonMid.transform.position.x,maxPos.x);

			child = GameObject.Instantiate(refs.coinSmall, source, Quaternion.Euler(0, 0, 0));
			
			velocity = (maxPos - source).normalized * coinFireVelocityFactor;

			// Recoil
			refs.cannonLeftMesh.transform.localPosition	=	leftRecoilPos;
			leftRecoilStamp			=		Time.time;
			leftRecoiled 			= 		true;

            // The fire effect appears at a fixed world point, one for each side.
            GameObject.Instantiate(refs.cannonCoinFireEffect, new Vector3(-0.75f, 1.75f, -1f), Quaternion.Euler(0, 0, 0));

		} else {
			source					= 		refs.cannonRightSource.transform.position;
			shootLeft 				=		true;
			
			maxPos					=		refs.cannonRightMax.transform.position;
			maxPos.x				=		Random.Range(maxPos.x,refs.cannonMid.transform.position.x);
			
			child 					= 		GameObject.Instantiate(refs.coinSmall, source, Quaternion.Euler(0, 0, 0));
			velocity 				= 		(maxPos - source).normalized * coinFireVelocityFactor;

			// Recoil
			refs.cannonRightMesh.transform.localPosition	=	rightRecoilPos;
			rightRecoilStamp		=		Time.time;
			rightRecoiled 			= 		true;	

            GameObject.Instantiate(refs.cannonCoinFireEffect, new Vector3(-4.53f, 1.75f, -1f), Quaternion.Euler(70, 0, 0));

		
		}

		child.GetComponent<Rigidbody>().velocity = velocity;

		cAudio.PlaySound (cAudio.Sound.CannonCoinShoot);

        cOptions.Vibrate();
	}
	
	/// <summary>
	/// Runs only when no shots remain. Threshold 1 shows the level-3 flares, 2 shows level 2, and
	/// any other value shows level 1.
	/// </summary>
	public static void UpdateFlares(int karmaThreshold) {
		// Only if not firing
		if(ballsLeft == 0 && coinsLeft == 0) {
			
			
			DisableAllFlares();
			if(karmaThreshold == 1) {
				StartPFX(refs.cannonFlareL3);
				StartPFX(refs.cannonFlareR3);

			} else if(karmaThreshold == 2) {
				StartPFX(refs.cannonFlareL2);
				StartPFX(refs.cannonFlareR2);

			} else {
				StartPFX(refs.cannonFlareL1);
				StartPFX(refs.cannonFlareR1);

			}
		}
	}
	
	public static void DisableAllFlares() {
		StopPFX(refs.cannonFlareL1);
		StopPFX(refs.cannonFlareL2);
		StopPFX(refs.cannonFlareL3);
		StopPFX(refs.cannonFlareR1);
		StopPFX(refs.cannonFlareR2);
		StopPFX(refs.cannonFlareR3);
	}
	
	static void StartPFX(GameObject cannonFlare) {
		ParticleSystem system =	cannonFlare.GetComponent<ParticleSystem>();
		system.Play();
	}
	static void StopPFX(GameObject cannonFlare) {
		ParticleSystem system =	cannonFlare.GetComponent<ParticleSystem>();
		system.Stop(true);
	}
	
	
	
	
}
