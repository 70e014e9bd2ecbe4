/*
 * Moves the quest screen's camera to the world tab for the player's progress and keeps a static
 * instance for other code. Start turns CurrentQuestCard into a tab index and calls
 * SnapCameraToTab. That method springs the camera to the tab title's height, then resets
 * currentSnap to none, so each further snap needs currentSnap set first.
 */
using UnityEngine;
using System.Collections;

public class cQuestScroller : MonoBehaviour {

	public static cQuestScroller	Instance { get { return instance;} set {instance = value;}}
	
	private static cQuestScroller		instance		= null;
	
	public UICamera				dragComp			= null;
	public GameObject[]			tabTitles;
	public QuestCameraSnapTabs 	currentSnap;

	private bool				isDragEnd			= false;
	Vector2 					delta				= Vector2.zero;
	float  						deltaLimit			= 2f;
	
	int							worldIndex			= 0;
	
	bool						isMoving			= false;
	
	public enum QuestCameraSnapTabs
	{
		none	= -1,
		firstWorld = 0,
		secondWorld = 1,
		thirdWorld = 2,
		forthWorld = 3,
		fifthWorld = 4,
		sixthWorld = 5,
		seventhWorld = 6
	}
	
	#region UNITY_CALLBACKS
	
	void 						Awake							()
	{
		instance = this;
	}
	
	// Use this for initialization
	void 						Start			()
	{
		// Each world holds ten cards and the tenth belongs to the world before: 20 maps to tab 1,
		// 21 to tab 2 and 5 to tab 0. Past MAX_QUEST the last tab is used, and 0 gives -1 and
		// stops here.
		int startingIndex = cMasterPrefs.Instance.CurrentQuestCard;
		
		if(startingIndex > cQuestData.MAX_QUEST)
		{
			startingIndex = 6;
		}
		else
		{
			
			bool isSpecial = false;
			if (startingIndex%10 == 0)
				isSpecial = true;
			
			startingIndex  	= startingIndex / 10;
			
			if (isSpecial)
				startingIndex --;
		}
		
		if(startingIndex < 0 || startingIndex >6)
		{
			return;
		}

		currentSnap = (QuestCameraSnapTabs)startingIndex;
		SnapCameraToTab();
		
	}
	
	#endregion
	
	public void 				SnapCameraToTab					()
	{
		if(tabTitles == null || dragComp == null) return;
		
		int snapOffset = (int)currentSnap;
		
		if(snapOffset < 0 || snapOffset >= tabTitles.Length) return;
		
		Vector3 camPosition  = dragComp.gameObject.transform.position;
		
		// A vertical nudge for each tab, added to the title's world y. The first branch is a
		// separate if, but the first tab matches none of the later branches, so its 0.02 stands.
		float cameraOffset = 0f;
		if(currentSnap == QuestCameraSnapTabs.firstWorld)
		{
			cameraOffset 	= 0.02f;
		}
		if(currentSnap == QuestCameraSnapTabs.secondWorld)
		{
			cameraOffset 	= 0.075f;
		}
		else if(currentSnap == QuestCameraSnapTabs.thirdWorld)
		{
			cameraOffset 	= 0f;
		}
		else if(currentSnap == QuestCameraSnapTabs.forthWorld)
		{
			cameraOffset 	= 0.05f;
		}
		else if(currentSnap == QuestCameraSnapTabs.fifthWorld 
				|| currentSnap == QuestCameraSnapTabs.sixthWorld 
				|| currentSnap == QuestCameraSnapTabs.seventhWorld)
		{
			cameraOffset 	= 0.055f;
		}
		
		float finalY 	= tabTitles[snapOffset].transform.position.y + cameraOffset;
		
		
		Vector3 targetPos = new Vector3(camPosition.x, finalY, camPosition.z);
		
		// Ignoring time scale lets the spring move the camera even while the game is paused.
		var springPos = SpringPosition.Begin( dragComp.gameObject, targetPos, 10f );
		springPos.ignoreTimeScale = true;
		springPos.worldSpace = true;
		
		currentSnap = QuestCameraSnapTabs.none;
	}
	
	#region TWEEN_CALLS
	
	public void cancelMovement()
	{
	}
	#endregion
	
	
	public IEnumerator SelectNearestPage()
	{
		yield return new WaitForSeconds(1f);

		SnapCameraToTab();
	}
	
}
