/*
 * Runs the quest map screen through static state. OnOpen looks up the scene's reference
 * components, and the dialog and crown methods below read refs and dlgRefs, so OnOpen must run
 * before them. Opening jumps straight into a quest card when the simulation has set a redirect
 * flag, and OnClose restores the scene music state and multi-touch. The dialog helpers show a
 * blocker together with a dialog and play its scale tween, and CloseQuestDialog hides them again.
 * SetCrownPosition places the crown marker over the current quest island, or prepares a tween from
 * the previous island after a quest was completed.
 */
using UnityEngine;
using System.Collections;


public static class cQuest
{
	/// <summary>
	/// Null until OnOpen fills it with GameObject.Find, so every method that reads refs needs
	/// OnOpen to have run first.
	/// </summary>
	public static pQuestReferences refs = null;
	
	/// <summary>
	/// GameObject.Find does not return inactive objects, so once the camera is hidden a second
	/// lookup would get null; this flag prevents that second lookup.
	/// </summary>
	private static bool mainCamDisabled = false;
	

	private static pAudioReferences audioReferences;
	public static pQuestDialogReferences dlgRefs;


	// Check quest card achievements only once at the first open of this view
	private static bool achievementsCheckedPerSession = false;
    /// <summary>
    /// Read by SetCrownPosition to choose the moving-crown case, and set back to false at the end
    /// of that method.
    /// </summary>
    public static bool isQuestCompleted = false;


    public static void OnOpen() 
	{
        cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepSecondQuestComplete);
        
        audioReferences = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
		

		refs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();

		dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();

		UpdateClickArrows();
		cAudio.UpdateMusicOnQuestScene(true);

        // OpenCard clears this flag, so the redirect happens only once per request.
        if (gSimulation.isRedirectedToQuest)
        {
            OpenCard();
        }
        // hide the mini-firework images for the crown
        NGUITools.SetActiveSelf(refs.miniFireWorks, false);

        Resources.UnloadUnusedAssets();

		// A static field keeps its value across screen openings for the life of the process, so
		// the achievement check runs once per run.
		if(!achievementsCheckedPerSession)
		{
			cLeaderboards.ValidateQuestCardsAchievement();
			achievementsCheckedPerSession = true;
		}
	    
	    cLoadingView.Hide();
    }



	static void UpdateClickArrows()
	  {
	  }
	
	static void UpdateTweenPosition()
	{
	}
	
	static void UpdateBackBtnTexture()
	{
		string spriteName = string.Empty;

		// TableId 0 leaves the sprite as it is and 1 picks the jungle sprite; any other value
		// falls through and assigns the empty name.
		switch ( cMasterPrefs.Instance.TableId )
		{
		case 0:
			return;
		case 1:
			spriteName = "back_button_jungle";
			break;
		}

		// GetComponentsInChildren also searches the object itself, so index 0 may be a sprite on
		// the button root.
		refs.backBtnQuest.GetComponentsInChildren<UISprite>()[0].spriteName = spriteName;
	}


	static void CheckAndUlockJungleTable()
	{
		bool shouldNotify = false;
		if(IsJungleTableUnlocked() && cMasterPrefs.Instance.TableId != 1)
		{
			shouldNotify = true;
		}
	}


    public static bool IsJungleTableUnlocked()
	{
		return true;
	}


	public static void RefreshForUnlockedCastles()
    {
    }//End RefreshForUnlockedCastles
	
		
	
	public static void ShowJungleTableUnlockDlg()
	{
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.jungleUnlockedDialog, true);

		ActivateTween( dlgRefs.jungleUnlockedDialog );
	}

	/// <summary>
	/// A coroutine, so it needs to be started by a MonoBehaviour; it waits 0.1 s before hiding the
	/// camera.
	/// </summary>
	public static IEnumerator DeactivateMainCamera()
	{
		
		yield return new WaitForSeconds(0.1f);

		if(!mainCamDisabled)
		{
			GameObject.Find("MainGameCamera").SetActive(false);
			mainCamDisabled = true;
		}
	}
	
	public static void OnClose()
	{
        Debug.Log("ON CLose");
		cAudio.UpdateMusicOnQuestScene(false);

        Input.multiTouchEnabled = true;
        
	}

    public static void OpenCard()
    {
        gSimulation.isRedirectedToQuest = false;
        eQuestIslandClick.LoadCard("QuestCard", cMasterPrefs.Instance.CurrentQuestCard);
    }

    /// <summary>
    /// Same as OpenCard() but loads the given id instead of the saved current quest card.
    /// </summary>
    public static void OpenCard( int questID )
    {
        gSimulation.isRedirectedToQuest = false;
        eQuestIslandClick.LoadCard("QuestCard", questID);
    }

    public static void showISlandLockedDialog()
	{
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.lockedIslandDialog, true);

		ActivateTween( dlgRefs.lockedIslandDialog );

	}

    public static void showJungleCastleLockDialog()
    {
        NGUITools.SetActive(dlgRefs.blocker, true);
        NGUITools.SetActive(dlgRefs.jungleLockedDialog, true);

        ActivateTween(dlgRefs.jungleLockedDialog);
    }


	// Activate target scale animation (used for dlg open onyl for now)
	static void ActivateTween(GameObject target)
	{
		// Reset followed by Play(true) restarts the scale from its start value, so a dialog
		// animates again each time it opens. A dialog without a TweenScale just appears.
		TweenScale tweenScale = target.GetComponent<TweenScale>();

		if(tweenScale != null)
		{
			tweenScale.enabled = true;
			tweenScale.duration = 0.2f;
			tweenScale.Reset();
			tweenScale.Play(true);
		}
	}

	public static void CloseQuestDialog(GameObject closingButton)
	{
        // The button must be a direct child of the dialog root, because its parent is the object
        // that is hidden.
        closingButton.transform.parent.gameObject.SetActive(false);
        dlgRefs.blocker.SetActive(false);
	}

	
    public static void SetQuestCardLocked( int questID )
    {
        // Ids outside 0..MAX_QUEST-1 do nothing; inside that range, the islands at questID-1 and
        // questID are refreshed.
        if (questID >= 0 && questID < cQuestData.MAX_QUEST)
        {
            SetQuestCardLockedSprite (questID);
            refs.questIslands[questID-1].RefreshQuestState();
            refs.questIslands[questID].RefreshQuestState();

            cQuestCard.AnimateReward();
        }

    }

    public static void RefresCellUnLockedLabel(int questID)
    {
        if (questID >= 0 && questID < cQuestData.MAX_QUEST)
        {
            refs.questIslands[questID - 1].RefreshQuestState();
        }
    }

    public static void SetQuestCardLockedSprite( int questID )
    {

        // Only multiples of ten start a block, for example 20 refreshes islands 20 to 29; other
        // ids do nothing.
        if (questID >= 0 && questID % 10 == 0)
        {
            // We compute here the start of QuestGridContainers range and loop over the others cells to refresh them

            for (int i = questID; i < (questID + 10); i++)
            {
           
                refs.questIslands[i].RefreshQuestState();
            }
        }

    }

    public static void SetCrownPosition()
    {
        int questId = cMasterPrefs.Instance.CurrentQuestCard;
        
		// Ids past the last quest hide the crown and leave its tween untouched.
		if(questId > cQuestData.MAX_QUEST)
		{
			refs.CrownObject.SetActive(false);
			return;
		}


		refs.CrownObject.SetActive(false);

	   

		
		Vector3 v_FromLocation = new Vector3(0, 0, 0);
		Vector3 v_ToLocation = new Vector3(0, 0, 0);
		TweenPosition tp = refs.CrownObject.GetComponent<TweenPosition>();

		tp.Reset();
		bool b_IsFirstPosition = false;
		// Ids below 1 return here with the crown hidden.
		if (questId < 1 || questId > cQuestData.MAX_QUEST)
		{
			if (questId == 71)
			{
				v_ToLocation = refs.questIslands[69].transform.localPosition + refs.questIslands[69].transform.parent.transform.localPosition;
				v_ToLocation = new Vector3(v_ToLocation.x, v_ToLocation.y + 116.5f, v_ToLocation.z);
				tp.from = v_ToLocation;
				tp.to = v_ToLocation;
				tp.method = UITweener.Method.Linear;
				tp.style = UITweener.Style.Once;
				tp.duration = 1.5f;
				refs.CrownObject.transform.parent = refs.CrownOriginalParent.transform;
				refs.CrownObject.transform.localPosition = new Vector3(v_ToLocation.x, v_ToLocation.y, v_ToLocation.z);
			}

			return;
		}

		// The first quest, or no fresh completion, keeps the crown still over the current island,
		// stored at index questId-1.
		if (questId == 1 || !isQuestCompleted)
		{
			v_FromLocation = v_ToLocation = refs.questIslands[questId - 1].transform.localPosition + refs.questIslands[questId - 1].transform.parent.transform.localPosition;
			// Both points were just made equal, so the choice comes down to questId % 10: a
			// multiple of ten such as 20 is raised 116.5, and others such as 13 are raised 67.5.
			if(v_ToLocation == v_FromLocation && questId%10 < 1)
			{
				v_ToLocation = new Vector3(v_ToLocation.x, v_ToLocation.y + 116.5f, v_ToLocation.z);
				v_FromLocation = v_ToLocation;
			}
			else
			{
				v_ToLocation = new Vector3(v_ToLocation.x, v_ToLocation.y + 67.5f, v_ToLocation.z);
				v_FromLocation = v_ToLocation;
			}
			b_IsFirstPosition = true;
		}
		else
		{
			// After a completion, the crown travels from the previous island to the current one.
			// Both points are raised by 67.5, and an extra 50.5 goes to the end point when the
			// target is a multiple of ten, or to the start point when the previous quest is, for
			// example quest 20 when the target is 21.
			v_ToLocation = refs.questIslands[questId - 1].transform.localPosition + refs.questIslands[questId - 1].transform.parent.transform.localPosition;
			v_FromLocation = refs.questIslands[questId - 2].transform.localPosition + refs.questIslands[questId - 2].transform.parent.transform.localPosition;

			v_FromLocation = new Vector3(v_FromLocation.x, v_FromLocation.y + 67.5f, v_FromLocation.z);
			v_ToLocation = new Vector3(v_ToLocation.x, v_ToLocation.y + 67.5f, v_ToLocation.z);

			if (v_ToLocation != v_FromLocation && questId % 10 < 1)
			{
				v_ToLocation = new Vector3(v_ToLocation.x, v_ToLocation.y + 50.5f, v_ToLocation.z);
			}
			else if (v_ToLocation != v_FromLocation && (questId - 1) % 10 < 1)
			{
				v_FromLocation = new Vector3(v_FromLocation.x, v_FromLocation.y + 50.5f, v_FromLocation.z);
			}
			b_IsFirstPosition = true;
		}
		tp.from = v_FromLocation;
		tp.to = v_ToLocation;
		tp.method = UITweener.Method.Linear;
		tp.style = UITweener.Style.Once;
		tp.duration = 1.5f;
		// Both branches above set b_IsFirstPosition, so for a questId inside questIslands the
		// crown is parented to its island at a fixed local offset and shown.
		if (b_IsFirstPosition && questId >= 1 && questId - 1 < refs.questIslands.Length)
		{
			refs.CrownObject.transform.parent = refs.questIslands[questId - 1].gameObject.transform;
			refs.CrownObject.transform.localPosition = new Vector3(2.5f, 45.5f, 0f); 
			refs.CrownObject.SetActive(true);
		}
		else
		{
			refs.CrownObject.transform.parent = refs.CrownOriginalParent.transform;
			refs.CrownObject.transform.localPosition = new Vector3( v_ToLocation.x, v_ToLocation.y - 10f , v_ToLocation.z);
		}

        // Cleared so that a later call does not replay the move for the same completion.
        isQuestCompleted = false;
	}
}
