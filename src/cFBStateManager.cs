/*
 * Keeps the Facebook session and the player's Facebook identity in static state, and syncs
 * progress with the game server by comparing XP. Initialize, or a successful LoginUser, leads to
 * GetUsersFBInfo, whose callback stores the name, email and id, fetches the profile picture and,
 * if the device is unbound or bound to the same id, asks the server for its XP.
 * getServerXpCallback then uploads local state when the server is behind, or offers a retrieve
 * when it is ahead. Retrieve fetches server state, whose callbacks load it locally, reload the
 * main scene and finish in a coroutine on the persistent Instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Prime31;

public class cFBStateManager : MonoBehaviour
{
    private static string userPictureURL = System.String.Empty;
    private static string profilePicturePath;
    public static string fbId = System.String.Empty;
    public static string fbName = "unknown";
    public static string fbEmail = "unknown";
    public static cFBStateManager Instance;
    /// <summary>
    /// Set only by a successful login in this run; it gates the retrieve dialog, so a check at
    /// startup only updates the retrieve button.
    /// </summary>
    public static bool UserLoggedInThisSession;
    /// <summary>
    /// Last XP known to be on the server, compared with local XP to choose between upload and
    /// retrieve; it is set to local XP after a scene reload, so SaveStatOnServer uploads only once
    /// local XP grows past it.
    /// </summary>
    public static int UserXpOnServer = 1;
    private static bool isNewUser;
    public static string fbUserName = "unknown";

    void Awake()
    {
        // Instance is needed because ReloadMainScene starts its coroutine on it; DontDestroyOnLoad
        // keeps it alive across that scene reload.
        Instance = this;
        DontDestroyOnLoad(Instance);
    }  


    public static bool IsUserLoggedIn()
    {
        return FacebookAndroid.isSessionValid();
    }

    // call this method to fetch users data like name and profile picture
	public static void Initialize() {
        FacebookAndroid.init(true);
        if (IsUserLoggedIn())
        {
            // The stored id is used until getMe answers with the live one.
            fbId = cMasterPrefs.Instance.UserFbId;
            GetUsersFBInfo();
        }
	}

	public static void GetUsersFBInfo() {
		Facebook.instance.getMe( GetUsersFbInfoCallback );
        
	}


	public static void LoginUser()
	{
        cHudDialogs.ShowFBLoadingDialog();
        // Whichever callback fires removes both handlers, so this attempt leaves no subscription
        // behind for the next LoginUser.
        FacebookManager.sessionOpenedEvent += LoginCallbackSuccess;
        FacebookManager.loginFailedEvent += LoginCallbackFailure;
        FacebookAndroid.loginWithReadPermissions(new string[] { "email" });
	}

    private static void completionHandlerWP(string error, object result)
    {
        Debug.Log("completionHandlerWP");
        if (error != null)
        {
            Debug.Log(error);
            Debug.Log(error );
        }
        else
        {
            Debug.Log("result");
            Debug.Log(Json.encode(result));
        }
    }
    


    public  static void GetUsersFbInfoCallback(string error, FacebookMeResult usersData)
	{
        // An error text or a missing result only logs, and the stored identity is left as it was.
        if (string.IsNullOrEmpty(error) && usersData != null)
        {
            //users name could be null for some reason when they first join facebook and don't finish their settings
            fbName = string.IsNullOrEmpty(usersData.name) ? "unknown" : usersData.name;
            gSimulation.fbUserName=fbName;
            fbUserName = string.IsNullOrEmpty(usersData.username) ? "unknown" : usersData.username;

            fbEmail = string.IsNullOrEmpty(usersData.email) ? "unknown" : usersData.email;

            // fbId is overwritten here but the stored id is not, so the stored id is what tells an
            // unbound device from one bound to another account.
            fbId = usersData.id;
            DldUsersDP();
            string oldId = cMasterPrefs.Instance.UserFbId;
            // For example, a stored id that is empty or equal to the new id is saved and the
            // server XP check starts; a different stored id goes to UsersMisMatch.
            if (string.IsNullOrEmpty(cMasterPrefs.Instance.UserFbId) || cMasterPrefs.Instance.UserFbId.Equals(fbId))
            {
                //First time User , save his ID and also create user on server for its Id
                cMasterPrefs.Instance.UserFbId = fbId;
                Singleton<cServerController>.Instance.GetServerXp(fbId);
            }
            else
            {
                UsersMisMatch();
            }
        }
        else
        {
            Debug.Log ("Error");
        }
	}

    private static void UsersMisMatch()
    {
        // The logout clears the stored id; it is put back so the device stays bound to its account.
        string boundId = cMasterPrefs.Instance.UserFbId;
        LogoutUserOnError();
        cMasterPrefs.Instance.UserFbId = boundId;
        cHudDialogs.ShowFBErrorDialog("This game is already registered with another facebook account.","Error!");
    }

    private static void DldUsersDP()
	{
		// With no id, the completion runs directly with null, which clears the shown picture.
		if( !string.IsNullOrEmpty( fbId ) )
            Facebook.instance.fetchProfileImageForUserId(fbId, DpDownloadComplete);
		else
			DpDownloadComplete( null );
	}


    private static void DpDownloadComplete(Texture2D result)
	{
        gSimulation.fbImage=result;
        if(gSimulation.isMenuOpened)
        {
            cMainMenu.ShowMenuDialog();
        }
    }

    public static void LoginCallbackSuccess() 
	{
		UserLoggedInThisSession = true;
		FacebookManager.sessionOpenedEvent -= LoginCallbackSuccess;
        FacebookManager.loginFailedEvent -= LoginCallbackFailure;
        cHudDialogs.CloseFBDlg();
		GetUsersFBInfo();
	}

    public static void LoginCallbackFailure(P31Error error)
    {
        FacebookManager.loginFailedEvent -= LoginCallbackFailure;
        FacebookManager.sessionOpenedEvent -= LoginCallbackSuccess;
        cHudDialogs.CloseFBDlg();
        cHudDialogs.ShowFBErrorDialog("Unable to connect facebook!  Try again later!","Error!");
        
    }

    public static void CreateUserOnServer()
	{
        Singleton<cServerController>.Instance.SetCurrentStateOnServer(fbId, fbName,fbEmail,0, fbUserName);
	}

    public static void LogoutUserOnError()
    {
        cLoadingView.Hide();
        gSimulation.fbImage = null;
        gSimulation.fbUserName = null;
        cMainMenu.shouldShowRetrieveBtn = false;
        // Clearing the stored id lets the next login adopt whichever account signs in, unless a
        // mismatch puts the bound id back.
        cMasterPrefs.Instance.UserFbId = string.Empty;
        FacebookAndroid.logout();
        if (gSimulation.isMenuOpened)
        {
            cMainMenu.ShowMenuDialog();
        }
        
    }

    public static void getServerXpCallback(int serverXp,int level)
    {
        UserXpOnServer = serverXp;
        Debug.Log("UserXpOnServer :" + UserXpOnServer);
        Debug.Log("cMasterPrefs.Instance.XP:" + cMasterPrefs.Instance.XP);
        // Equal XP does nothing. Example: server 80 with local 100 uploads the local state; server
        // 120 with local 100 enables the retrieve button for the server level.
        if (serverXp < cMasterPrefs.Instance.XP)
        {
            Singleton<cServerController>.Instance.SetCurrentStateOnServer(fbId, fbName,fbEmail,1, fbUserName);
        }
        else if (serverXp > cMasterPrefs.Instance.XP)
        {
            //level up user
			cMainMenu.shouldShowRetrieveBtn = true;
            cMainMenu.usersServerLevel = level;
            
			cMainMenu.UpdateRetrieveBtn();
            if (UserLoggedInThisSession)
            {
                cHudDialogs.ShowFbRetrieveDialog(level);
            }
        }
    }

    public static void UpdateServerXpVariable()
    {
        UserXpOnServer = cMasterPrefs.Instance.XP;
    }

    
    #region saveAfterBattle
    public static void SaveStatOnServer()
    {
        Debug.Log("SaveStateOnServer");
        if (IsUserLoggedIn() && UserXpOnServer < cMasterPrefs.Instance.XP)
        {
            Debug.Log("SaveStateOnServer 1");
            Singleton<cServerController>.Instance.SetCurrentStateOnServer(fbId, fbName,fbEmail,1, fbUserName);
        }
    }
    #endregion

    #region retrieve

   /// <summary>
   /// InitializeOldPrefsObjectsIfNull runs before the server data is loaded, and
   /// RepopulateAllMasterPrefs runs after it, so the scene reloads with the server data already in
   /// the master prefs.
   /// </summary>
   public static void GetServerStateCallbackSuccessXml(mPlayerJson jsonPlayer, Dictionary<string, object> data)
    {
        ClearTableItemsAndHideRtvBtn();
        cPlayerPrefs.InitializeOldPrefsObjectsIfNull();
        gPlayer.storedPrizes.LoadPrizesFromServerResponse(data);
        cPlayerPrefs.LoadPrefsFromServerResponse(jsonPlayer, data);
        cMasterPrefs.Instance.RepopulateAllMasterPrefs();
        ReloadMainScene();
        SendUpdatedJsonStateToServer();//If older version still sends state which is unparsed properly
    }

    static void SendUpdatedJsonStateToServer()
    {
        Singleton<cServerController>.Instance.SetCurrentStateOnServer(fbId, fbName, fbEmail, 1, fbUserName);
    }

    public static void GetServerStateCallbackSuccessJson(string jsonDataString)
    {
        // The result is a message. An empty string and the outdated message both reload the scene,
        // and the outdated one also re-uploads. The mismatch message goes to UsersMisMatch. Any
        // other text is reported as a parse failure with the id appended.
        string result =  cMasterPrefs.Instance.SetStateFromServerJson(jsonDataString);
        Debug.Log("result" + result);
        if (result == string.Empty||result=="Server State Outdated.")
        {
            ClearTableItemsAndHideRtvBtn();
            ReloadMainScene();
            if (result == "Server State Outdated.")
                SendUpdatedJsonStateToServer();
        }
        else if (result == "local and server facebook Ids mismatch.")
        {
            UsersMisMatch();
        }
        else
        {
            cServerController.GetServerStateFailued(gConstants.ErrorCodes.ParseExceptionInServerResponseGetState, result+fbId);
        }
    }

    private static void ClearTableItemsAndHideRtvBtn()
    {
        cMainMenu.shouldShowRetrieveBtn = false;
        gSimulation.tableItems_Ocean.Clear();
        gSimulation.tableItems_Jungle.Clear();
    }

    static void ReloadMainScene()
    {
        // Server XP is set to local XP first, so SaveStatOnServer does not upload the freshly
        // loaded state again.
        UpdateServerXpVariable();
        cUI.ForceLoadMainScene();
        Instance.StartCoroutine("HideLoadingViewAfterSceneLoad");
    }

    System.Collections.IEnumerator HideLoadingViewAfterSceneLoad()
    {
        while (Application.isLoadingLevel) yield return 0;
        cLoadingView.Hide();
        cPool.InitializeNeededPools();
        cMasterPrefs.Instance.WriteToDisk();//Only Scenario when this is not called after save happens is when State is collected from FB
    }
    
    public static void GetServerState()
    {
        // A server behind local has nothing newer to fetch, so the retrieve button is hidden and
        // the server is not called.
        if (UserXpOnServer < cMasterPrefs.Instance.XP)
        {
            cMainMenu.shouldShowRetrieveBtn = false;
            cMainMenu.UpdateBottomBanner();
        }
        else
        {
            cLoadingView.Show();
            Singleton<cServerController>.Instance.GetServerState(fbId);
        }       
    }

    public static void Retrieve()
    {
        // Without a session this only starts login; LoginCallbackSuccess then runs the getMe and
        // XP check rather than fetching state directly.
        if (IsUserLoggedIn())
        {
            GetServerState();
        }
        else
        {
			Debug.Log ("Calling from retrive");
            LoginUser();
        }

    }
    #endregion
    }
