/*
 * Sets up the main scene in Awake: material references, each table and UI subsystem, reset
 * counters, restored saved spawns, and the HUD opened on the main menu. Notifications, the
 * welcome-back info and the start sound run only on the first load of this scene, tracked by a
 * static flag. Update then ticks blast-outs and shields about once per second and the fence every
 * frame; FixedUpdate ticks the table, the cannon and the banker limiter.
 */
using UnityEngine;

/// <summary>
/// 
/// This class initializes all subsystems required to start the game. We wait for data to come from server.
/// </summary>
public class eMainSceneHelper : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene reloads and the first-load block runs once per
    /// app run.
    /// </summary>
    public static bool mainSceneLoadedFirstTime = true;
    private float lastTickStamp;

	private bool Initialzed;

	private void Awake () 
	{
		// Needs an object named InactiveReferences that carries pInactiveReferences.
		pInactiveReferences inactiveRefs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		
		//set global material references
		gSimulation.redCoinMaterial = inactiveRefs.mat_red_coin;
		gSimulation.regularCoinMaterial = inactiveRefs.mat_regular_coin;

        cEventsManager.InitializeEvents();
        cTable.Initialize(inactiveRefs.dozer);
        cTableCannon.Initialize();
        cTableShields.Initialize();
        cBlastOuts.Initialize();
        cUI.Initialize();
        cHud.Initialize();
        cSpawner.Initialize();
        cHudDialogs.Initialize();
        cFireworks.Initialize();

		//fresh start
		gSimulation.tableSpecialCoinCount = 0;
		gSimulation.spinTokenCount = 0;
		
		//play
		cSpawner.LoadSavedSpawns();
		
		cUI.activeId = cUI.UI.mainMenu;
		cHud.OnOpen();
		
		if(mainSceneLoadedFirstTime)
		{
			mainSceneLoadedFirstTime = false;

            cNotifications.ProcessNotifications();
			cData.SetWelcomeBackDialogInfo();
			
			if(!cHud.hasStartUpSoundPlayed)
				cAudio.PlaySound(cAudio.Sound.gameStart);
			
		}
		
		gSimulation.initComplete = true;
		
		cAnalyticsInterface.PlayAreaStart();
		
		cHud.EnableTapHere();
		
		// Queued dialogs are held back while a power-up is active.
		if(!cHud.isPowerUpActive())
		{
			cHudDialogs.OpenQuedDlgIfAny();
		}
		
		Initialzed = true;
    }

	
	private void Update()
	{
		if(!Initialzed)
			return;

		if(Time.time - lastTickStamp > 1)
		{
			lastTickStamp = Time.time;
			
			cBlastOuts.Tick();
			cTableShields.Tick();
		}
		
		cTableFence.Tick();

        
	}

	private void FixedUpdate()
	{
		// Returns only when both flags are false; either one being set lets the table ticks run.
		if(!gSimulation.initComplete && !Initialzed)
			return;

		cTable.Tick();
		cTableCannon.Update();
		cBanker.TickLimiter();

	} //end of FixedUpdate

	/// <summary>
	/// Hides the loading view when this scene object is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		cLoadingView.Hide();
	}
    
}
