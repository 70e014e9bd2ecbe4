/*
 * Keeps one object alive across scene loads, sends Unity log messages to the crash controller, and
 * runs app-wide lifecycle and timing. Pause and quit save state, schedule notifications and report
 * analytics. Resume processes notifications and sets up the welcome-back dialog. Update runs
 * per-second ticks and turns the Escape (Android back) key into screen-by-screen back navigation.
 * All of this waits until cAppManager.dataLoaded is set, and both update loops stop once
 * gameCrshed is set.
 */
using UnityEngine;

public class AppstateHelper : MonoBehaviour
{
    private static bool created = false;
	private float lastTickStamp;
	public GameObject LoadingUI;

	public GameObject ui3DLight;
    public GameObject uiLabNotification;

	public GameObject purchaseDlgGroup;

	public GameObject purchaseTxtError;
	public GameObject purchaseTxtInternet;
	public GameObject purchaseTxtSettings;
	public GameObject purchaseTxtLoginGoogle;
	public GameObject shopDlgBlocker;
    public GameObject internetAvailableDlgGroup;
    public GameObject freeShopDlgBlocker;
    public GameObject FreeShopAdsNotAvailableDlgGrp;


    public GameObject crashDialogue;
    public UILabel crashLabel;
    /// <summary>
    /// Static flag read by Update and FixedUpdate; once true, all ticking and back-button handling
    /// stop for the rest of the run.
    /// </summary>
    public static bool gameCrshed = false;
    private static Application.LogCallback myLog;

	private void Awake()
	{
        DontDestroyOnLoad(this.gameObject);
        // Registered in Awake so every log message from then on, exceptions included, reaches
        // cCrashController.HandleLog.
        Application.RegisterLogCallback(cCrashController.HandleLog);

        cAnalyticsInterface.SessionStart();
        cAnalyticsInterface.TrackPlatform();
    }

	private void OnApplicationPause(bool paused) {
        if (paused)
        {
            // The unpause branch runs GameResumed only if awakeCalled is still false, so clearing
            // it here means any code that sets it again before resume suppresses the resume
            // handling.
            cAppManager.awakeCalled = false;
            GamePaused();
        }
        else
        {
            if(!cAppManager.awakeCalled)
                GameResumed();
        }
        
	}

    /// <summary>
    /// Public and static so the exit-game dialog can run this same save path right before
    /// Application.Quit.
    /// </summary>
    public static  void GamePaused()
    {
        if (!cAppManager.dataLoaded)
            return;

        cAnalyticsInterface.PlayAreaEnd(); //this can't be called in GameResume yet. because we don't know why game was re-opened. 
        cNotifications.CreateNotifications();
        cAppManager.GamePaused();
        cFBStateManager.SaveStatOnServer();
    }
    private static void GameResumed()
    {
         if (!cAppManager.dataLoaded)
            return;

        cAnalyticsInterface.PlayAreaStart();

        cNotifications.ProcessNotifications();
        cData.SetWelcomeBackDialogInfo();
    }

	private void Update()
	{
        if (gameCrshed)
            return;

        if (!cAppManager.dataLoaded)
            return;

		// Ticks at most once per second: after a tick at 5.0, the next fires on the first frame
		// past 6.0. The stamp is reset to the current time rather than advanced by one, so
		// leftover time is dropped.
		if(Time.time - lastTickStamp > 1)
		{
			lastTickStamp = Time.time;
			
			cCoinLab.Tick();
			cBanker.TickRegenCounter();
            cData.ResetPrizeCoinLimit();
            cLeaderboards.Tick();
			cHud.Tick();
		}
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			HandleBackbutton();
		}
		
	}

    private void FixedUpdate()
    {
        // Physics-rate ticks for fireworks and spawns, with the same load and crash guards as
        // Update.
        if (!cAppManager.dataLoaded || gameCrshed)
            return;

        cFireworks.TickFireWorks();
        cSpawner.TickSpawns();
    }

    /// <summary>
    /// An open menu closes first and uses up the key, and a wheel spin makes the key do nothing.
    /// Otherwise the action depends on cUI.activeId, and most screens go back to the main menu and
    /// reset currentDialogId to none.
    /// </summary>
    private void HandleBackbutton()
    {
        if(gSimulation.isMenuOpened)
        {
            cMainMenu.HideUserProfile();
            cMainMenu.CloseMenuDialog();

            return;
        }

        if (cWheel.spinOn)
            return;
		
		if(cUI.activeId == cUI.UI.mainMenu)
		{
			// On the main menu a busy dialog absorbs the key: the exit dialog closes, a special
			// offer hides, and any other dialog stays open.
			if(cHudDialogs.dialogBusy)
			{
				if(cHudDialogs.currentDialogId == mHudDialogs.DialogId.exitGame)
				{
					cHudDialogs.CloseDialog();
				}
                else if(cHudDialogs.isOfferDialogBeingShown)
                {
                    cHudDialogs.HideSpecialOfferDialog();
                }
				return;
			}

            // State is saved to the server on every back press at the main menu, even when the
            // exit dialog is not shown because another dialog id is still recorded.
            cFBStateManager.SaveStatOnServer();

            if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.none)
			{
				cHudDialogs.ShowExitGameDialog();
			}
		}
		else if(cUI.activeId == cUI.UI.quest)
		{
			cQuest.OnClose();
			cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
		}
		else if(cUI.activeId == cUI.UI.shop)
		{
            // A free shop opened as a redirect goes straight back to the main menu; otherwise only
            // the free shop panel is hidden and the shop stays open.
            if (cShop.isFreeShopOpen)
            {
                if (cShop.isFreeShopRedirect)
                    cUI.SetUI(cUI.UI.mainMenu);
                else
                    cShop.HideFreeShopUI();
            }
            else
                cUI.SetUI(cUI.UI.mainMenu);

		    cHudDialogs.ClosePurchaseDialog();
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
		}
        else if(cUI.activeId == cUI.UI.questCard)
        {
            cQuestCard.CloseCardGoBackToQuest(true);
        }
		else if(cUI.activeId == cUI.UI.prizeCabinet || cUI.activeId == cUI.UI.coinLab
			|| cUI.activeId == cUI.UI.grandWheel || cUI.activeId == cUI.UI.options)
		{
            cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
		}
		else if(cUI.activeId == cUI.UI.slotMachine && !cSlot.isSpinning)
		{
            Debug.LogError(cHudDialogs.currentDialogId);
			cSlot.OnClose();
			cUI.SetUI(cUI.UI.mainMenu);
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
		}
	}
	
	/// <summary>
	/// Counts the session and marks later sessions as not first, then runs the same notification
	/// and server-save steps as a pause, plus GameQuit.
	/// </summary>
	public void OnApplicationQuit()
	{
        if (!cAppManager.dataLoaded)
            return;

		cMasterPrefs.Instance.SessionNumber++;
		cMasterPrefs.Instance.IsFirstSession = false;

        cNotifications.CreateNotifications();
        cAppManager.GameQuit();
        cFBStateManager.SaveStatOnServer();
    }

}
