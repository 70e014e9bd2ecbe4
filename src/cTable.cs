/*
 * Runs the table's timed power-ups from shared static state. Initialize caches scene objects and
 * zone sizes. Tick is then called each frame and advances the portal, the comets and both quake
 * variants, and it moves the dozer only while the main menu UI is active. The Do and Activate
 * methods start an effect by setting flags, stamps and durations, which the tick methods later
 * read and clear. Quake pulses and CometImpact share cometStamp and cometImpact, which make
 * TickComets shake the plate and camera. Several effects call OpenQuedDlgs when they finish, and
 * the is… methods report the flags to other code.
 */
using UnityEngine;
public static class cTable
{

	/// <summary>
	/// Scene references taken from the InactiveReferences object; Initialize and Tick fetch it
	/// again whenever it is null.
	/// </summary>
	public static pInactiveReferences refs;
	

	
	#region INIT
	public static GameObject dozer 					=  null;
	/// <summary>
	/// Direction of the dozer's current stroke; TickDozer flips it at the forward limit and at
	/// gSimulation.dozerMinPos.
	/// </summary>
	static bool 	dozerForward 				= 	true;
	public static bool	 	megaDozerOn 		= 	false;
	/// <summary>
	/// Forward limit used in place of gSimulation.dozerMaxPos while megaDozerOn is set.
	/// </summary>
	public static float 		megaDozerMax 		= 	0.0f;
	/// <summary>
	/// Stays true after megaDozerOn clears, so the glow is hidden and the camera FOV reset only
	/// once the dozer is back at its minimum.
	/// </summary>
	public static bool			megaDozerGlowOn 	= 	false;
    public static bool          portalEnabled       =   false;


    public static float portalStamp               =   0.0f;
	/// <summary>
	/// TickPortal closes the portal once Time.time passes this value.
	/// </summary>
	public static float portalExpiry			  =	  0.0f;
	public static GameObject portalPfx		  =	  null;

	/// <summary>
	/// Collect zone x/z scale read in Initialize; TickPortal restores it when the portal closes.
	/// </summary>
	static float 	smallCollectX 		= 	0.0f;
	static float 	smallCollectZ 		= 	0.0f;
	/// <summary>
	/// Dead zone x/z scale, applied to the collect zone while the portal is open.
	/// </summary>
	static float 	bigCollectX 		= 	0.0f;
	static float 	bigCollectZ 		= 	0.0f;
	
	static Rigidbody quakePlate			=	null;
	static BoxCollider quakeCollider 	= 	null;
	/// <summary>
	/// Start of the current plate shake; TickComets shakes while cometImpact is set and stops once
	/// one second has passed since this stamp.
	/// </summary>
	static float	cometStamp			= 	0.0f;
	static bool 	cometImpact			= 	false;
	static Vector3	plateOriginalPos	=	Vector3.zero;
	/// <summary>
	/// Comets still to drop; SpawnComet adds to it and TickComets spends one per spawn window.
	/// </summary>
	static int 		cometSpawnCount 	= 	0;
	static float 	cometLastSpawn		=	0.0f; 
	/// <summary>
	/// Seconds to wait after cometLastSpawn before the next comet: 0.3 to 0.8 while more remain, 0
	/// otherwise.
	/// </summary>
	static float	randomSpawnWindow	= 	0.0f;
    static float    tempKarma           =   0f;

    //isShieldRumble
    public static bool isShieldRumble = false;

	//Shake Vars
	static float freq						=	5f;
	static float amplitude					=	0.04f; 
	/// <summary>
	/// Minimum gap between comets, used by TickComets and not by the shake.
	/// </summary>
	static float startThreshold				=   0.3f; 
	static float decay						=	1f;
	
	/// <summary>
	/// Start time and length shared by the regular and Egypt quakes; starting either kind
	/// overwrites both.
	/// </summary>
	static float quakeStamp 				= 	0.0f;
	static float quakeDuration				=   0.0f;
	/// <summary>
	/// Starts true, but with quakeStamp and quakeDuration both zero the first TickQuake after time
	/// advances clears it and hides quakePresence.
	/// </summary>
	public static bool 		quakeOn 			= 	true;

    /// <summary>
    /// Drives TickCoinQuakeEgypt, while coinQuakeEgypt is the flag isCoinQuakeEgyptOn reports; it
    /// starts true in the same way as quakeOn.
    /// </summary>
    public static bool      coinQuakeEgyptOn    =   true;
    public static bool      coinQuakeEgypt      =   false;

    public static bool      monkeyMegaDozer     =   false;

    public static bool      jungleFence         =   false;

    public static bool spiritCall = false;

    public static bool pigmyAmbush = false;

    public static bool isOceanTableEventReward = false;

    public static bool isJungleTableEventReward = false;
	
	/// <summary>
	/// Time of the last quake pulse; quake starts reset it to 0 so that the first tick pulses at
	/// once.
	/// </summary>
	static float quakePulseStamp			=	0.0f;
	static Vector3 camOriginalPos			= 	Vector3.zero;
	
	/// <summary>
	/// Counts strokes from 1 to 3; on the third forward stroke the dozer runs fast once it is past
	/// dozerMidPointZ.
	/// </summary>
	static int dozerPushCycle				=	1;
	static float dozerMidPointZ				=	0.0f;

    public static bool tornadoOn            =   false;

    public static bool     isOceanTableCupid    =   false;
    public static bool     isJungleTableCupid   =   false;
	
	#endregion
	
	#region MISC FUNCTIONS
	
	/// <summary>
	/// Must run before the effect methods, which use quakeCollider, the stored positions and the
	/// cached zone sizes. dozerMidPointZ is halfway between the limits: min 2 and max 6 give 4.
	/// </summary>
	public static void Initialize(GameObject pDozer) 
	{

		dozer  								=  		pDozer;
		
		if(refs == null) refs				= 		GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		smallCollectX 						= 		refs.collectZone.transform.localScale.x;
		smallCollectZ 						=		refs.collectZone.transform.localScale.z;
		bigCollectX							= 		refs.deadZone.transform.localScale.x;
		bigCollectZ							= 		refs.deadZone.transform.localScale.z;
		quakePlate							= 		refs.quakePlate.GetComponent<Rigidbody>();
		quakeCollider 						= 		refs.quakePlate.GetComponent<BoxCollider>();
		
		plateOriginalPos					= 		quakePlate.position;
		camOriginalPos						= 		refs.cam.transform.position;
		dozerMidPointZ 						= 		gSimulation.dozerMinPos + (gSimulation.dozerMaxPos - gSimulation.dozerMinPos)/2f;
		
	}

	public static void Tick() {


		if(refs == null) 
			refs				= 		GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		
		
		TickPortal();
		TickComets();
		TickQuake();

        TickCoinQuakeEgypt();
		
		// The dozer moves only while cUI.activeId is the main menu UI.
		if(cUI.activeId == cUI.UI.mainMenu) TickDozer();
		
	}
	
	/// <summary>
	/// While quakeOn is set, pulses every gSimulation.quakePulseInterval seconds: each pulse
	/// restarts the plate shake, spawns a ground impact effect and vibrates. After quakeDuration it
	/// hides quakePresence and opens queued dialogs.
	/// </summary>
	static void TickQuake() {

		
		if(quakeOn) {
			
			// Stop the quake?
			if(Time.time - quakeStamp > quakeDuration) {

				quakeOn 					=	false;
				NGUITools.SetActiveSelf(refs.quakePresence,false);

				OpenQuedDlgs();
				return;
			}
			
			if(Time.time - quakePulseStamp > gSimulation.quakePulseInterval) {
				
				// Launch a collider impact for coins
				cometStamp					=	Time.time;
				cometImpact					=	true;
				quakePulseStamp				=	Time.time;
				
				// Pfx : Where ?
				Vector3 pos					=	Vector3.zero;
				pos.y 						= 	0;
				
				float randomX					=	Random.value;
				// Random point on the table, with x from -4.4 to -1.3 and z from -0.1 to 4.3;
				// TickComets uses the same area at height 11.
				pos.x						= -4.4f + randomX*3.1f;
				
				float randomZ					=	Random.value;
				pos.z						= -0.1f + randomZ*4.4f;
				
				
				GameObject.Instantiate(refs.pfx_groundImpact,pos,Quaternion.Euler(0,0,0));

                //vibrate
                cOptions.Vibrate();
				
			}
				
		}
		
	}

    /// <summary>
    /// Egypt version of TickQuake that shares its timers. Each pulse shakes the plate and shows
    /// quakePresence again when sound is on, with no ground effect; when the quake ends it clears
    /// both Egypt flags.
    /// </summary>
    static void TickCoinQuakeEgypt()
    {
        
        if (coinQuakeEgyptOn)
        {

            // Stop the quake?
            if (Time.time - quakeStamp > quakeDuration)
            {

                coinQuakeEgyptOn = false;
                coinQuakeEgypt = false;
                
                NGUITools.SetActiveSelf(refs.quakePresence, false);

                OpenQuedDlgs();

                return;
            }
            
            if (Time.time - quakePulseStamp > gSimulation.quakePulseInterval)
            {

                // Launch a collider impact for coins
                cometStamp = Time.time;
                cometImpact = true;
                quakePulseStamp = Time.time;
                
                if (cMasterPrefs.Instance.AfxSoundOn)
                {
                    NGUITools.SetActiveSelf(refs.quakePresence, true);
                }
                //vibrate
                cOptions.Vibrate();

            }

        }

    }
	
	/// <summary>
	/// The quake collider enabled here is switched off again by TickComets when a shake settles.
	/// </summary>
	public static void DoCoinQuake() {
		
		quakeStamp 						= 	Time.time;
		quakeDuration					=   cData.GetQuakeDuration();
		quakeOn 						= 	true;
		quakePulseStamp 				=	0;

		if(cMasterPrefs.Instance.AfxSoundOn) {
			NGUITools.SetActiveSelf(refs.quakePresence,true);
		}
		
		quakeCollider.enabled			=	true;
	}
	
	/// <summary>
	/// Makes the next TickDozer push the dozer out to cData.GetPushForMegaDozer. If the super tier
	/// card is revealed it also opens or extends the portal, and TickDozer trims that portal to two
	/// seconds after the push peaks.
	/// </summary>
	public static void DoMegaDozer() {
		
		
		megaDozerOn						=	true;
		megaDozerGlowOn					=	true;

        if (cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier)) {
            ActivatePortal(500f);
        }

		cAudio.PlaySound(cAudio.Sound.megaDozer);
		
		megaDozerMax 					= cData.GetPushForMegaDozer();
		
		NGUITools.SetActiveSelf(refs.dozerGlow,true);
		NGUITools.SetActiveSelf(refs.dozerGlow1,true);
		NGUITools.SetActiveSelf(refs.dozerGlow2,true);
	}
	
	public static void DoTornado() {
		
		// Spawns the tornado prefab and passes the tornado settings to the eTornado on its
		// pfx_tornado child.
		GameObject child 				= 			GameObject.Instantiate(refs.tornado).transform.Find("pfx_tornado").gameObject;
		eTornado temptTornado 			= 			child.GetComponent<eTornado>();
		mTornado	torService			=			cData.GetTornadoInfo();
		temptTornado.initializeTornado(torService);

	}
	
	public static void DoSpirt() {

        spiritCall = true;

		// Same spawn as DoTornado, but with the spirit settings; spiritCall is set but never
		// cleared in this class.
		GameObject child 				= 			GameObject.Instantiate(refs.tornado).transform.Find("pfx_tornado").gameObject;
		eTornado temptTornado 			= 			child.GetComponent<eTornado>();
		mTornado	torService			=			cData.GetSpirtInfo();
		temptTornado.initializeTornado(torService);

	}
    public static void DoEventSpirt(int level) { 

        spiritCall = true;

        GameObject child = GameObject.Instantiate(refs.tornado).transform.Find("pfx_tornado").gameObject;
        eTornado temptTornado = child.GetComponent<eTornado>();
        gTornadoSettings.initialize();
        // Event level maps to entry level + 1, so level 0 uses tornadoList[1].
        mTornado torService = gTornadoSettings.tornadoList[level + 1];
        Debug.Log( torService.duration);
        temptTornado.initializeTornado(torService);

    }
	
	public static void DoFence() {

		cAudio.PlaySound(cAudio.Sound.jungleFence);

		jungleFence = true;

		cTableFence.LaunchFenceShield();
	}

	public static void DoPigme()
    {
		pigmyAmbush = true;

        PigmeUmbrella.launchPigmeUmbrella();
        PigmeUmbrella.ActivatePigmeUmbrella();

	}

    public static void DoEventPigme(int level)
    {
        
        pigmyAmbush = true;

        // Karma keys are the action constant, an underscore and the level, so level 2 reads the
        // entry ending in _2; value1 is the umbrella count.
        string action   =   cKarma.PHARAOH_MAGIC + "_" + level;

        PigmeUmbrella.umbrellaRemaining = (int)gEconomy.upgradesKarma[action].value1;
        PigmeUmbrella.ActivatePigmeUmbrella();
        
    }

    public static void DeactivePigme()
    {
        PigmeUmbrella.DeActivatePigme();
    }

    public static void DoCoinQuakeEgypt()
    {
        
        coinQuakeEgypt          =   true;
        // quakeDuration must be set before ActivateCoinQuake, which stamps the start time.
        quakeDuration           =   cData.GetMonkeyDrumDuration();

        ActivateCoinQuake();
    
    }

    public static void DoEventCoinQuakeEgypt(int level)
    {

        coinQuakeEgypt          =   true;


        string action       =   cKarma.MONKEY_DRUM + "_" + level;
        quakeDuration       =   gEconomy.upgradesKarma[action].value1;
       
        ActivateCoinQuake();

    }

    /// <summary>
    /// Starts the Egypt quake with whatever quakeDuration the caller has set; TickCoinQuakeEgypt
    /// handles pulses and the end.
    /// </summary>
    public static void ActivateCoinQuake()
    {

        coinQuakeEgyptOn        =   true;

        quakeStamp              =   Time.time;
        quakePulseStamp         =   0;

        quakeCollider.enabled   =   true;

    }
	
	public static void ActivateAngryMonkeyMegaDozer() {

        monkeyMegaDozer         =   true;

		megaDozerOn						=	true;

        if (cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
        {
            ActivatePortal(500f);
        }

        megaDozerGlowOn = true;
		
		cAudio.PlaySound(cAudio.Sound.megaDozer);

        // The push distance scales with the current table's karma fill; unlike DoMegaDozer, this
        // method does not switch on the glow objects.
        megaDozerMax = cData.GetPushForAngryMonkeyMegaDozer(cTableCurrentKarmas.GetKarmaFillForCurrentTable());
		
	}

    public static void ActivateEventAngryMonkeyMegaDozer(int Level)
    {

        monkeyMegaDozer         =   true;

        megaDozerOn = true;
        megaDozerGlowOn = true;

        cAudio.PlaySound(cAudio.Sound.megaDozer);

        // Example: level 2 gives dozerMaxPos + 2 × megaKarmaLevelUnit + 2 × megaUpgradeUnit, and
        // level 0 gives the normal maximum.
        megaDozerMax = gSimulation.dozerMaxPos + Level * gSimulation.megaKarmaLevelUnit + Level * gSimulation.megaUpgradeUnit;
    }
	
	/// <summary>
	/// Does two independent jobs: it drops queued comets one per random window, and it animates the
	/// damped plate and camera shake while cometImpact is set.
	/// </summary>
	public static void TickComets() {
			
		if(cometSpawnCount > 0){ 
			
			if( (Time.time - cometLastSpawn) > randomSpawnWindow) {
				
				cometSpawnCount--;
				
				// Fall Comet?
				Vector3 pos					=	Vector3.zero;
				pos.y 						= 	11;
				
				float randomX					=	Random.value;
				pos.x						= -4.4f + randomX*3.1f;
				
				float randomZ					=	Random.value;
				pos.z						= -0.1f + randomZ*4.4f;
				
				
				GameObject child 			= 	GameObject.Instantiate(refs.cometFall, pos, Quaternion.Euler(0, 0, 0));
				
				// Sound
				cAudio.PlaySound(cAudio.Sound.cometCoin);
				
				cometLastSpawn 				= 	Time.time;
				
				// Each comet is registered with cSpawner as a burnt coin type.
				cSpawner.RegisterSpawn(refs.coinTypeBurnt, child);
				
				// Update remaining spawn count & window
				if(cometSpawnCount > 0) {
					randomSpawnWindow 		= 	startThreshold + Random.value*0.5f;
				} else {
					randomSpawnWindow 		= 	0.0f;	
				}

				
			}
			

			
		}
		
		if(cometImpact) {
			// Move the plate up and down using sine wave
			float delta						=	Time.time - cometStamp;
			// Damped cosine: at delta 0 it gives 0.04, at 0.1 s it gives about -0.036 (cos π over
			// e^0.1), and at 1 s about 0.015.
			float posY						=	amplitude * Mathf.Cos(freq*delta*2*Mathf.PI) / Mathf.Exp(decay * delta);
			// The same offset lifts the plate in y and shifts it in z.
			quakePlate.MovePosition(plateOriginalPos + new Vector3(0, posY, posY));
			
			// Move the Camera up and down using sine wave
			refs.cam.transform.position 	=	camOriginalPos + new Vector3(0, posY, 0);
			
			// After one second the camera and plate go back to their stored positions and the
			// quake collider is disabled.
			if(delta > 1) {
				cometImpact					=	false;

				refs.cam.transform.position	=	camOriginalPos;
				quakePlate.MovePosition(plateOriginalPos);
				quakeCollider.enabled		=	false;
			}
		}
			
	}
	
	/// <summary>
	/// Calling this while the portal is open only moves the expiry to now plus expiry. The effect,
	/// the enlarged collect zone and collectPortalCoins are set up only on first opening.
	/// </summary>
	public static void ActivatePortal(float expiry) {
		
		portalStamp							= 	Time.time;
		portalExpiry						= 	portalStamp + expiry;
		
		if(portalEnabled == false) {
			portalPfx						=	GameObject.Instantiate(refs.pfx_portal,Vector3.zero,Quaternion.Euler(0,0,0));			
			portalEnabled					=	true;
			gSimulation.collectPortalCoins	=	true;
			refs.portalCollectZone.SetActive(true);
			refs.collectZone.transform.localScale = new Vector3(bigCollectX,refs.collectZone.transform.localScale.y,bigCollectZ);
		}
		
	}
	
	public static void TickPortal() {
		if(portalEnabled && Time.time > portalExpiry) {
			refs.portalCollectZone.SetActive(false);
			portalEnabled					=	false;
			gSimulation.collectPortalCoins	=	false;
			GameObject.Destroy(portalPfx);
			refs.collectZone.transform.localScale = new Vector3(smallCollectX,refs.collectZone.transform.localScale.y,smallCollectZ);
			OpenQuedDlgs();	
		}
	}
	
	
	/// <summary>
	/// Opens a queued dialog only when cHud.isPowerUpActive returns false.
	/// </summary>
	public static void OpenQuedDlgs() {
        if (!cHud.isPowerUpActive())
        {
            cHudDialogs.OpenQuedDlgIfAny();
        }
	}
	
	/// <summary>
	/// Moves the dozer a fixed distance per call, not scaled by frame time, between
	/// gSimulation.dozerMinPos and the forward limit, turning at each end.
	/// </summary>
	public static void TickDozer() {
		
		Vector3 dozerPos 				= 			dozer.GetComponent<Rigidbody>().position;
		float dozerMaxPos				=			gSimulation.dozerMaxPos; 
		
		if(megaDozerOn) {
			dozerMaxPos					= 			megaDozerMax;
			// Forcing forward means that a mega push started during a return stroke turns the
			// dozer around at once.
			dozerForward				= 			true;
		}
		
		if(dozerForward && dozerPos.z >= dozerMaxPos) {
				dozerForward			=			false;
				if(megaDozerOn) {
					megaDozerOn			=			false;
					// Sets the portal to close two seconds after the mega push peaks, even if
					// ActivatePortal gave it a later expiry.
					portalExpiry		=			Time.time + 2.0f;
					OpenQuedDlgs();
				}
		} else if(!dozerForward && dozerPos.z <= gSimulation.dozerMinPos) {

			if(megaDozerGlowOn) {
				NGUITools.SetActiveSelf(refs.dozerGlow,false);
				NGUITools.SetActiveSelf(refs.dozerGlow1,false);
				NGUITools.SetActiveSelf(refs.dozerGlow2,false);
				megaDozerGlowOn			=	false;
				refs.cam.GetComponent<AnimateFOV>().Reset();
                monkeyMegaDozer = false;
				OpenQuedDlgs();
			}
            if (isShieldRumble)
            {
                cAudio.PlaySound(cAudio.Sound.hyperDozer);
            }
			
			dozerForward				=			true;
			
			// Advances on each return to the minimum, so the cycle runs 1, 2, 3, 1.
			dozerPushCycle++;
			if(dozerPushCycle == 4) dozerPushCycle = 1;
		}
		
		
		Vector3 dist					= 			Vector3.zero;
		if(dozerForward) {
			if(megaDozerOn) {
				dist.z					=			gSimulation.megaDozerSpeed;
				refs.cam.GetComponent<AnimateFOV>().ZoomIn();
			} else if(dozerPushCycle == 3 && dozerPos.z > dozerMidPointZ) {	
				dist.z					=			gSimulation.dozerSpeedFast;
			} else { 
				dist.z					=			gSimulation.dozerSpeed;
			}
		} else {
			// The return stroke uses dozerBackSpeed whatever the push cycle.
			dist.z					=			-gSimulation.dozerBackSpeed;
			if(megaDozerGlowOn) {
				refs.cam.GetComponent<AnimateFOV>().ZoomOut();	
			}
		}
		
		dozer.GetComponent<Rigidbody>().MovePosition(dozerPos + dist);
		
	}
	
	#endregion
	
	#region COMET
	
	public static void SpawnComet(int count) {
		// Counts add up, so a call during a running shower lengthens it.
		cometSpawnCount 				+= count;
	}
	
	public static void CometImpact() {
		
		cometStamp						=	Time.time;
		cometImpact						=	true;
		quakeCollider.enabled			=	true;
		
        cOptions.Vibrate();
	}
	#endregion
	

	
	public static void PlayPortalFireWork(Vector3 pos)
	{

		cAudio.PlaySound(cAudio.Sound.portalSpark);

		GameObject.Instantiate(refs.portalCoinFirWork, pos, Quaternion.identity);

	}

    public static bool isCannonActive()
    {
        // True while either cannon counter is above zero.
        return cTableCannon.ballsLeft > 0 || cTableCannon.coinsLeft > 0;
    }

    public static bool isMegaDozerActive()
    {
        return megaDozerOn;
    }

    public static bool isQuakeOn()
    {
        return quakeOn;
    }

    public static bool isShieldActive()
    {
        return cTableShields.isShieldActive();
    }

    public static bool isTornadoActive()
    {
        return tornadoOn;
    }

    public static bool isPortalActive()
    {
        return portalEnabled;
    }

    public static bool isCoinQuakeEgyptOn()
    {
        return coinQuakeEgypt;
    }

    public static bool isPigmyAmbushActive()
    {
        Debug.Log("PigmyAmbush :: " + pigmyAmbush);
        return pigmyAmbush;
    }

    public static bool isMonkeyMegaDozerActive()
    {
        return monkeyMegaDozer;
    }

    public static bool isSpiritCallActive()
    {
        return spiritCall;
    }

    public static bool isJungleFenceActive()
    {
        return jungleFence;
    }



    public static bool IsOceanTable() {
        // Table id 0 is the ocean table and id 1 is the jungle table.
        return cMasterPrefs.Instance.TableId == 0;
    }

    public static bool IsJungleTable() {
        return cMasterPrefs.Instance.TableId == 1;
    }
}
