/*
 * Runs the upgrade lab screen from static state. OnOpen binds the scene's reference component and
 * forces the remembered tab to build; OnClose drops the references and resets navigation. Choosing
 * a tab shows that tab's cells, recolours the background, hides the other tabs, refills each cell
 * through LoadSlots and places the draggable camera from dragCameraOffset. Tick runs at most once
 * a second and advances researching upgrades of the current tab, finishing any with under a second
 * left. Starting research spends recipe prizes, while speed-up and instant upgrades spend dollars;
 * dialogs mute the scroller and background cameras until DialogClosed restores them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class cCoinLab
{

	/// <summary>
	/// Tab built on the next open. SetTabToOpen can preset it, SetTab changes it, and OnClose
	/// returns it to Chip.
	/// </summary>
	static UpgradeType currentTab = UpgradeType.Chip;
	/// <summary>
	/// Seconds left per chip upgrade id. TickSlots rewrites an entry each second, but only while
	/// the Chip tab is current. Values can be fractional or negative, and OnOpen empties the
	/// dictionary.
	/// </summary>
	public static Dictionary<int,double> secondsLeftInUpgrade = new Dictionary<int,double>();
	/// <summary>
	/// Vertical local position the draggable camera gets on the next UpdateCameraPosition, which
	/// then sets it to 0. The starting value only reaches the camera if no earlier call has used it
	/// up.
	/// </summary>
	public static float dragCameraOffset = 1200;
	/// <summary>
	/// SetTabToOpen sets this to false so that OnOpen keeps the offset it computed. OnClose sets it
	/// back to true.
	/// </summary>
	public static bool isNormalNavigation = true;
	public static bool uiInitialized = false;
	public static List<GameObject> activeDialogElements = new List<GameObject> ();
	/// <summary>
	/// Found in OnOpen and set to null in OnClose. Most methods here use it without a null check,
	/// so they must run only while the lab is open.
	/// </summary>
	public static pUICoinLabReferences refs;
	/// <summary>
	/// OnClose never resets this, so the chip achievement check runs on the first open only, for as
	/// long as the static class lives.
	/// </summary>
	static bool achievementsCheckedPerSession = false;

	/// <summary>
	/// Presets the tab and scroll offset for the next OnOpen. Karma id 5 becomes row 0 and other
	/// karma ids drop by 6, so id 8 gives row 2 and offset -496. Chip ids above 2 drop by one, so
	/// id 4 gives row 3 and offset -744. Special leaves the offset as it is, and SetTab sets it to
	/// 0 anyway.
	/// </summary>
	public static void SetTabToOpen(UpgradeType tab_,int id ){
		isNormalNavigation = false;
		currentTab = tab_;
		if (currentTab != UpgradeType.Special) 
		{
			Debug.Log( currentTab  +" :: "+id);
			if(currentTab == UpgradeType.Karma)
			{
				id = (id ==5)?0 : id-6;
			}

			if(currentTab == UpgradeType.Chip && id >2)
				--id;
			dragCameraOffset =-(248)*(id);
		}
	}
	public static void OnOpen(GameObject sceneGroup)
	{
		// Clear timer data against upgrade ids       
		secondsLeftInUpgrade.Clear();
		// Everything below needs refs. If the child object is missing, Find returns null and
		// GetComponent then throws.
		refs = sceneGroup.transform.Find("UICoinLabReferences").GetComponent<pUICoinLabReferences>();
		// The scroll resets to the top only on a plain open of the Chip tab on the jungle table. A
		// SetTabToOpen request keeps its own offset.
		if(isNormalNavigation && currentTab == UpgradeType.Chip && cTable.IsJungleTable()){
			dragCameraOffset = 0;
		}
		// Forced, so the tab rebuilds even though currentTab already holds this value.
		SetTab(currentTab,true);
		uiInitialized = true;
		refs.scrollDetector.enabled = true;
		cUI.openingUI = false;
		Resources.UnloadUnusedAssets();
		// The chip achievement validation runs once, then the flag blocks it on every later open.
		if(!achievementsCheckedPerSession)
		{
			cLeaderboards.ValidateUpgradeChipsAchievement();
			achievementsCheckedPerSession = true;
		}
		// Runs after SetTab has loaded the slots, so the super karma names and sprites are applied
		// on top of the refreshed cells.
		setKarmaTextandLabels();
		cLoadingView.Hide();
    }
	
	/// <summary>
	/// Resets navigation to the Chip tab. It forgets the recorded dialog elements without
	/// deactivating them, and leaves the camera event masks as they are.
	/// </summary>
	public static void OnClose()
	{
		refs = null;
		uiInitialized = false;
		currentTab = UpgradeType.Chip;
		isNormalNavigation = true;
		activeDialogElements.Clear();
	}
	
	//lock or unlock the Super karma upgrades slots
	private static void setKarmaTextandLabels()
	{
		
		// Each of karma slots 7 to 9 switches to its super sprite and label once its super tier
		// quest card is revealed. Nothing here switches them back.
		if(cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier)){
			refs.karmaSprite_7.spriteName = "karma_super_magic_pharaoh";
			refs.karmaLabel_7.text = "Super Magic";
			refs.karmaLabel_7.MakePixelPerfect();
		}
		
		if(cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier)){
			refs.karmaSprite_8.spriteName = "karma_super_mega_dozer";
			refs.karmaLabel_8.text = "Super Dozer";
			refs.karmaLabel_8.MakePixelPerfect();
		}
		
		if(cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier)){
			refs.karmaSprite_9.spriteName = "karma_super_dozer_wall";
			refs.karmaLabel_9.text = "Super Walls";
			refs.karmaLabel_9.MakePixelPerfect();
		}
	}
	
	/// <summary>
	/// Does nothing while the lab is closed, because refs is null then.
	/// </summary>
	public static void RefreshBucks()
	{
		if(refs != null) {
			refs.dollars.text = cMasterPrefs.Instance.Dollars.ToString();
		}
	}
	
	/// <summary>
	/// Rebuilds every cell of one tab. Each cell's widgets are hidden first, then the level stars,
	/// three prize counters and action buttons come back from the stored level, recipe and slot
	/// state. Cells map to upgrade ids counting from 1 in order, except on Special, where id 3 is
	/// skipped so the third cell reads id 4.
	/// </summary>
	public static void LoadSlots(UpgradeType type)
	{
		refs.dollars.text = cMasterPrefs.Instance.Dollars.ToString();    // refresh dollars (player could gain some during loop)


		List<GameObject> cellSet;
		if (type == UpgradeType.Chip)
		{
			UpdateCoinCellsBgNeon();
			cellSet = refs.coin_slot_set;
		}
		else if (type == UpgradeType.Karma)
		{
			UpdateKarmaCellsBgNeon();
			cellSet = refs.karma_slot_set;
		}
		else
		{
			UpdateSpecialsCellsBgNeon();
			cellSet = refs.special_slot_set;
		}
		
		// index is the upgrade id read from cUpgradesData. karmaIndex separately picks the karma
		// cell names, starting at 0.
		int index = 1;
		int karmaIndex = 0;

		foreach(GameObject cell in cellSet)
		{
			pSlotReferences loadRefs = cell.GetComponent<pSlotReferences>();
			HideDynamic(loadRefs);
			if (type == UpgradeType.Karma)
			{
				loadRefs.lblName.text = cData.GetNameStringForId(karmaIndex, UpgradeType.Karma);
				++karmaIndex;
			}
			else if (type == UpgradeType.Special && index == 3)  	//Hack to skip over unused Mega Dozer slot in ui
			{
				++index;
			}
			int level = cUpgradesData.GetUpgradeLevel(type, index);
			
			//level
			loadRefs.lblLevel.text = "Level " + level;
			// Lights one star per level, so level 3 turns on stars 0 to 2.
			for(int j = 0 ; j < level; j++)
				NGUITools.SetActive(loadRefs.levelStars[j], true);		
			
			// Prize counts are always read for table id 1, one per recipe slot, with colour
			// argument 0, 1 and 2.
			int tableId = 1;
			mRecipe recipe = cData.GetRecipeForUpgrade(type, index, level);
			int prize1Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize1,0);
			int prize2Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize2,1);
			int prize3Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize3,2);		
			// The slot state decides both whether the counters collapse to checks and which action
			// widgets are shown below.
			int slotState = cUpgradesData.GetUpgradeState(type, index);
			
			//icon and count of prizes
			if(prize1Count >= recipe.prize1Count || level == gConstants.UPGRADE_MAX_LEVEL || slotState == gConstants.SLOT_STATE_RESEARCHING)
			{
				// The check replaces the counter when the player holds enough prizes, the upgrade
				// is maxed, or research is running. Otherwise the counter reads held over needed,
				// such as 3/5.
				NGUITools.SetActive(loadRefs.checks[0],true);
				NGUITools.SetActive(loadRefs.lblCount1.gameObject, false);
			}
			else
			{
				loadRefs.lblCount1.text = prize1Count + "/" + recipe.prize1Count;
				NGUITools.SetActive(loadRefs.lblCount1.gameObject, true);
			}
			
			if(prize2Count >= recipe.prize2Count || level == gConstants.UPGRADE_MAX_LEVEL || slotState == gConstants.SLOT_STATE_RESEARCHING)
			{
				NGUITools.SetActive(loadRefs.checks[1],true);				
				NGUITools.SetActive(loadRefs.lblCount2.gameObject, false);
			}
			else
			{
				loadRefs.lblCount2.text = prize2Count + "/" + recipe.prize2Count;
				NGUITools.SetActive(loadRefs.lblCount2.gameObject, true);
			}
			
			if(prize3Count >= recipe.prize3Count || level == gConstants.UPGRADE_MAX_LEVEL || slotState == gConstants.SLOT_STATE_RESEARCHING)
			{
				NGUITools.SetActive(loadRefs.checks[2],true);				
				NGUITools.SetActive(loadRefs.lblCount3.gameObject, false);
			}
			else
			{
				loadRefs.lblCount3.text = prize3Count + "/" + recipe.prize3Count;
				NGUITools.SetActive(loadRefs.lblCount3.gameObject, true);
			}
			
			// A maxed cell shows only its badge. An idle cell gets Research and Instant plus the
			// instant cost. A researching cell gets the fill bar, timer and speed-up cost. Any
			// other state leaves everything hidden.
			if(level == gConstants.UPGRADE_MAX_LEVEL)
			{
				NGUITools.SetActive(loadRefs.maxedOut,true);	
			}			
			else if(slotState == gConstants.SLOT_STATE_NONE)
			{

				NGUITools.SetActive(loadRefs.btnResearch,true);
				NGUITools.SetActive(loadRefs.btnInstant,true);					
                NGUITools.SetActive(loadRefs.lblInstantCost.gameObject, true);
                // Costs are indexed by the next level, so a level 2 slot reads entry 3.
                loadRefs.lblInstantCost.text = gEconomy.researchSpeedups[level + 1].instantCost.ToString();
            }
			else if(slotState == gConstants.SLOT_STATE_RESEARCHING)
			{
				NGUITools.SetActive(loadRefs.fillBar,true);
				NGUITools.SetActive(loadRefs.fillBarCover,true);
				NGUITools.SetActive(loadRefs.btnSpeedUp,true);				
				NGUITools.SetActive(loadRefs.lblTime.gameObject,true);
				
				NGUITools.SetActive(loadRefs.btnSpeedUp,true);
				NGUITools.SetActive(loadRefs.lblSpeedUpCost.gameObject,true);
                loadRefs.lblSpeedUpCost.text = gEconomy.researchSpeedups[level + 1].dollars.ToString();
            }				
			
			// Advances the upgrade id after any Special skip above, keeping ids and cells in step.
			++index;
		}

		// Applied after the loop, so the super karma names come after the per-cell refresh.
		setKarmaTextandLabels();
	}
	
	/// <summary>
	/// Swaps the three button sprites to jungle variants when the table id is 1. With table id 0 it
	/// returns before touching anything.
	/// </summary>
	static void UpdateBtnTextures(pSlotReferences slotRefs)
	{
		string researchName = string.Empty;
		string instantName = string.Empty;
		string speedUpName = string.Empty;
		switch (cMasterPrefs.Instance.TableId)
		{
		case 0:
			//Use default textures
			return;
		case 1:
			researchName = "j.upgrade_btn";
			instantName = "j.instant_upgrade_btn";
			speedUpName = "j.speedup_btn";
			break;
		}

		// Each button changes only when a UISprite is found on it or its children.
		UISprite slotSprite = slotRefs.btnResearch.GetComponentInChildren<UISprite>();
		if (slotSprite != null)
		{
			slotSprite.spriteName = researchName;
			slotSprite.MakePixelPerfect();
		}
		slotSprite = slotRefs.btnInstant.GetComponentInChildren<UISprite>();
		if (slotSprite != null)
		{
			slotSprite.spriteName = instantName;
			slotSprite.MakePixelPerfect();
		}
		slotSprite = slotRefs.btnSpeedUp.GetComponentInChildren<UISprite>();
		if (slotSprite != null)
		{
			slotSprite.spriteName = speedUpName;
			slotSprite.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Uses the same table switch for the research bar: on table 1, the animation name prefix and
	/// the cover sprite get jungle names.
	/// </summary>
	static void UpdateFillBarTextures(pSlotReferences slotRefs)
	{
		string fillBarName = string.Empty;
		string fillBarCoverName = string.Empty;
		switch (cMasterPrefs.Instance.TableId)
		{
		case 0:
			//Use default textures
			return;
		case 1:
			fillBarName = "j.anim_";
			fillBarCoverName = "j.upgrading_bar";
			break;
		}
		
		UISpriteAnimation fillBar = slotRefs.fillBar.GetComponent<UISpriteAnimation>();
		if (fillBar != null)
		{
			fillBar.namePrefix = fillBarName;
		}
		UISprite fillBarCoverSprite = slotRefs.fillBarCover.GetComponent<UISprite>();
		if (fillBarCoverSprite != null)
		{
			fillBarCoverSprite.spriteName = fillBarCoverName;
			fillBarCoverSprite.MakePixelPerfect();
		}

	}
	
	/// <summary>
	/// Time.time of the last TickSlots run. It starts at 0, so no tick happens during the first
	/// second of play.
	/// </summary>
	static float coinTickStamp;
	/// <summary>
	/// Throttles TickSlots to at most once per second of game time. A call 0.6 s after the last run
	/// returns early.
	/// </summary>
	public static void Tick()
	{	
		float currentStamp = UnityEngine.Time.time;			
		if(currentStamp - coinTickStamp <1.0f)
			return;

		coinTickStamp = currentStamp;
		TickSlots();
	}

    /// <summary>
    /// Walks upgrade ids from 1 to the tab's count, for the current tab only. For each researching
    /// upgrade it compares wall-clock time since the research began with the next level's research
    /// time. Example: a research time of 3600 s with 3599.5 s elapsed leaves 0.5 s, which is under
    /// 1, so the level is raised now. The bar and timer are drawn only while the lab is the active,
    /// initialised UI.
    /// </summary>
    static void TickSlots()
    {
		int totalSlotsForTab = GetTotalCellsForTab();
		List<GameObject> cellSet = GetSlotCellsForTab();
		
		for (int slotIndex = 1; slotIndex <= totalSlotsForTab; slotIndex++)
		{
			mUpgradeState upgrade = cUpgradesData.GetUpgrade(currentTab, slotIndex);
			int currentLevel = upgrade.upgradelevel;
            if (upgrade.slotState == gConstants.SLOT_STATE_RESEARCHING)
            {
				
				// DateTime.Now is local time, so the elapsed span follows the device clock rather
				// than game time.
				DateTime now = System.DateTime.Now;
				DateTime researchToStart = upgrade.GetResearchTime();
                TimeSpan elapsedTime = now.Subtract(researchToStart);
                // Uses the next-level entry, the same index as the costs shown in LoadSlots.
                float researchPeriod = gEconomy.researchSpeedups[currentLevel + 1].researchTime;
                double timeLeft =  researchPeriod - elapsedTime.TotalSeconds;
				// itemIndex is the cell position for this id. Chip and Karma use id minus 1.
				int itemIndex = slotIndex-1;
				if(currentTab == UpgradeType.Chip)
                {
					// During the upgrade tutorial, the chip timer uses the tutorial duration
					// instead, and the rounded-up seconds go to the lab notification. The bar
					// still fills against researchPeriod.
					if (cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete))
					{
						timeLeft = gConstants.TUTORIAL_UPGRADE_TIME - elapsedTime.TotalSeconds;

						cLabNotification.UpdateTutorialUpgradeTimer((int)timeLeft + 1);
					}
					UpdateNotificationInfo(slotIndex, timeLeft);
				}
				else if(currentTab == UpgradeType.Special)
				{
					// Special cells skip id 3. Ids 1 and 2 map to cells 0 and 1, id 4 maps to cell
					// 2, and id 3 also lands on cell 1.
					itemIndex = slotIndex >= 4 ? slotIndex-2: slotIndex-1;
				}
                if (cUI.activeId == cUI.UI.coinLab && uiInitialized == true)
                {
                    pSlotReferences slotRefs = cellSet[itemIndex].GetComponent<pSlotReferences>();
                    UpdateResearchBar(slotRefs, elapsedTime, researchPeriod, timeLeft);
                }

                // On completion, the stored level rises and the finish notification shows the new
                // level. The cell's ready glow is cleared, and if the lab is showing, every cell
                // is reloaded.
                if (timeLeft < 1.0f)
                {
                    cUpgradesData.IncrementUpgradeLevel(currentTab, slotIndex);
					++currentLevel;

					//show notification of upgrade finish    
					cLabNotification.ShowNotification(currentTab, slotIndex, currentLevel, false);

                    if (refs != null)
                    {						
                        NGUITools.SetActive(cellSet[itemIndex].GetComponent<pSlotReferences>().bgNeon, false);
                    }
                    if (cUI.activeId == cUI.UI.coinLab && uiInitialized == true)
                    {
                        LoadSlots(currentTab);
                    }
                }
            }            
        }
    }
	
	/// <summary>
	/// Returns null unless the lab is the active, initialised UI with refs set. TickSlots indexes
	/// the list only under that same UI check.
	/// </summary>
	private static List<GameObject> GetSlotCellsForTab()
	{
        if (cUI.activeId == cUI.UI.coinLab && uiInitialized == true && refs != null)
        {
			if (currentTab == UpgradeType.Chip)
			{
				return refs.coin_slot_set;
			}
			else if (currentTab == UpgradeType.Karma)
			{
				return refs.karma_slot_set;
			}
			else
			{
				return refs.special_slot_set;
			}
		}
		return null;
	}

	/// <summary>
	/// Fixed id counts that TickSlots walks: 10 for Chip and Karma, 4 for any other tab.
	/// </summary>
	private static int GetTotalCellsForTab()
	{
		if (currentTab == UpgradeType.Chip)
		{
			return 10;
		}
		else if (currentTab == UpgradeType.Karma)
		{
			return 10;
		}
		else
		{
			return 4;
		}
	}
    
    /// <summary>
    /// Removing before adding keeps one entry per id. Add alone would throw on a repeated key.
    /// </summary>
    static void UpdateNotificationInfo(int upgradeId, double timeLeft)
    {
        // Delete old value and add new
        if (secondsLeftInUpgrade.ContainsKey(upgradeId))
        {
            secondsLeftInUpgrade.Remove(upgradeId);
        }
        secondsLeftInUpgrade.Add(upgradeId, timeLeft);
    }

    /// <summary>
    /// The fill is elapsed time over the period, capped at 1, so 900 s of 3600 gives 0.25. The
    /// label shows the time left as zero-padded hours, minutes and seconds, so 3725 s reads
    /// 01:02:05.
    /// </summary>
    static void UpdateResearchBar(pSlotReferences slotRefs, TimeSpan elapsedTime, float researchPeriod, double timeLeft)
    {
        // Bar fill   
        slotRefs.fillBar.GetComponent<UIFilledSprite>().fillAmount = Mathf.Min(1.0f, (float)elapsedTime.TotalSeconds / researchPeriod);

        // Update text to reflect remaining time  
        TimeSpan ts = TimeSpan.FromSeconds(timeLeft);        
        string tString = string.Format("{0,2:D2}", ts.Hours);
        tString += ":" + string.Format("{0,2:D2}", ts.Minutes);
        tString += ":" + string.Format("{0,2:D2}", ts.Seconds);
        slotRefs.lblTime.text = tString;
    }

	/// <summary>
	/// Turns off every state-dependent widget of a cell, so LoadSlots can switch on only what the
	/// current state needs. All stars and checks are cleared, whatever the level.
	/// </summary>
	public static void HideDynamic(pSlotReferences slotRefs)
	{
		foreach(GameObject star in slotRefs.levelStars)
		    NGUITools.SetActive(star, false);
		
		foreach(GameObject check in slotRefs.checks)
			NGUITools.SetActiveSelf(check,false);
		
		NGUITools.SetActive(slotRefs.fillBar, false);
		NGUITools.SetActive(slotRefs.fillBarCover, false);
		NGUITools.SetActive(slotRefs.btnResearch,false);
		NGUITools.SetActive(slotRefs.btnSpeedUp,false);
		NGUITools.SetActive(slotRefs.maxedOut,false);
		NGUITools.SetActive(slotRefs.lblTime.gameObject, false);
		
		NGUITools.SetActive(slotRefs.btnInstant,false);
		NGUITools.SetActive(slotRefs.lblInstantCost.gameObject, false);
		
		NGUITools.SetActive(slotRefs.lblSpeedUpCost.gameObject,false);
	}

	/// <summary>
	/// Does nothing when the tab is unchanged, unless forceTab is true. Each tab setter rebuilds
	/// its cells; then UpdateCameraPosition applies dragCameraOffset, which the Special branch has
	/// already set to 0.
	/// </summary>
	public static void SetTab(UpgradeType id, bool forceTab = false)
	{		
		if (currentTab == id && forceTab == false)
		{
			return;
		}

		currentTab = id;
		if (id == UpgradeType.Chip)
		{
			SetCoinTab();
		}
		else if (id == UpgradeType.Karma)
		{
			SetKarmaTab();
		}
		else
		{
			SetSpecialsTab();
            dragCameraOffset = 0;
        }	
		UpdateCameraPosition();
	}

	/// <summary>
	/// Shows the Chip header and cells, then sets the background, hides the other tabs' cells,
	/// loads slot data and updates the tutorial arrow. UpdateBackground reads currentTab, which
	/// SetTab has already set.
	/// </summary>
	private static void SetCoinTab()
	{
		NGUITools.SetActive(refs.tab_coins, true);
		NGUITools.SetActive(refs.tab_karma, false);
		NGUITools.SetActive(refs.tab_special, false);

		foreach (GameObject slot in refs.coin_slot_set)
		{
			NGUITools.SetActive(slot, true);
		}

		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Chip);
		SetTutorialArrowState();
	}

	/// <summary>
	/// Lights a cell's neon background when cUpgradesData reports that id ready, with ids counting
	/// from 1 in cell order. Does nothing outside the lab.
	/// </summary>
	static void UpdateCoinCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}

		int index = 1;
		foreach (GameObject cell in refs.coin_slot_set)
		{
			NGUITools.SetActive(cell.GetComponent<pSlotReferences>().bgNeon, cUpgradesData.IsUpgradeReady(UpgradeType.Chip, index));
			++index;
		}
	}

	/// <summary>
	/// Karma cells are numbered from 5 for locking. Cell 5 is always unlocked, cells 6 to 9 unlock
	/// once their tier's quest card is revealed, and any cell past 9 keeps its current lock
	/// widgets.
	/// </summary>
	private static void SetKarmaTab()
	{
		NGUITools.SetActive(refs.tab_coins, false);
		NGUITools.SetActive(refs.tab_karma, true);
		NGUITools.SetActive(refs.tab_special, false);

		int index = 5;
		foreach (GameObject slot in refs.karma_slot_set)
		{
			NGUITools.SetActive(slot, true);
			switch (index)
			{
			case 5:
				UpdateLockedCellUI(slot, true);
				break;
			case 6:
				UpdateLockedCellUI(slot, cQuestData.IsQuestCardRevealed(gConstants.kCanonTier));
				break;
			case 7:
				UpdateLockedCellUI(slot, cQuestData.IsQuestCardRevealed(gConstants.kDozerTier));
				break;
			case 8:
				UpdateLockedCellUI(slot, cQuestData.IsQuestCardRevealed(gConstants.kWallsTier));
				break;
			case 9:
				UpdateLockedCellUI(slot, cQuestData.IsQuestCardRevealed(gConstants.kStormTier));
				break;
			}
			++index;
		}

		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Karma);
	}

	
	/// <summary>
	/// A revealed cell shows its upgrade widgets; a locked cell shows the quest button instead.
	/// </summary>
	static void UpdateLockedCellUI(GameObject slot, bool isRevealed)
	{
		NGUITools.SetActive(slot.GetComponent<pSlotReferences>().unlockStates, isRevealed);
		NGUITools.SetActive(slot.GetComponent<pSlotReferences>().btnQuest, !isRevealed);
	}
	
	static void UpdateKarmaCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}

		int index = 1;
		foreach( GameObject cell in refs.karma_slot_set)
		{
			NGUITools.SetActive(cell.GetComponent<pSlotReferences>().bgNeon, cUpgradesData.IsUpgradeReady(UpgradeType.Karma, index));
			++index;
		}
	}

	/// <summary>
	/// Guard for the neon updates: the lab must be active and refs must hold a karma cell set. The
	/// coin and special sets are not checked here.
	/// </summary>
	private static bool IsLabSceneAndRefrencesSet()
	{
		return cUI.activeId == cUI.UI.coinLab && refs != null && refs.karma_slot_set != null;
	}

	private static void SetSpecialsTab()
	{
		NGUITools.SetActive(refs.tab_coins, false);
		NGUITools.SetActive(refs.tab_karma, false);
		NGUITools.SetActive(refs.tab_special, true);

		foreach (GameObject slot in refs.special_slot_set)
		{
			NGUITools.SetActive(slot, true);
		}

		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Special);
	}

	/// <summary>
	/// Uses the same id skip as LoadSlots, so the third cell reflects id 4.
	/// </summary>
	static void UpdateSpecialsCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}

		int index = 1;
		foreach (GameObject cell in refs.special_slot_set)
		{
			//Hack to skip over unused Mega Dozer slot in ui
			if (index == 3)
			{
				++index;
			}

			bool backgroundEffect = cUpgradesData.IsUpgradeReady(UpgradeType.Special, index);
			NGUITools.SetActive(cell.GetComponent<pSlotReferences>().bgNeon, backgroundEffect);
			++index;
		}
	}
	
	/// <summary>
	/// Each tab sets the camera clear colour, a faint chess overlay at alpha 10/255, and a tinted
	/// left glow at alpha 50/255.
	/// </summary>
	private static void UpdateBackground()
	{
		if (currentTab == UpgradeType.Chip)
		{
			refs.camBackground.GetComponent<Camera>().backgroundColor = new Color(0.07450981f,0.3254902f,0.24313726f); //Green
			refs.bgChessTexture.color = new Color(1, 1, 1, 10f/255f);   // 255 * 0.04
            refs.bgGlowLeft.color = new Color(32f / 255f, 211f / 255f, 20f / 255f, 50f / 255f);//Green
		}
		else if (currentTab == UpgradeType.Karma)
		{
			refs.camBackground.GetComponent<Camera>().backgroundColor = new Color(0.36862746f,0.17254902f,0.4f); //Purple
			refs.bgChessTexture.color = new Color(1, 1, 1, 10f/255f);   // 255 * 0.04
            refs.bgGlowLeft.color = new Color(226f / 255f, 81f / 255f, 1f, 50f / 255f); //Purple
		}
		else
		{
			refs.camBackground.GetComponent<Camera>().backgroundColor = new Color(0.35686275f,0.11372549f,0.11372549f);
			refs.bgChessTexture.color = new Color(1, 1, 1, 10f/255f);   // 255 * 0.04
            refs.bgGlowLeft.color = new Color(1f, 139f / 255f, 137f / 255f, 50f / 255f);//Pink
		}
    }
	
	/// <summary>
	/// Deactivates the cells of both tabs other than currentTab, so only one set stays visible.
	/// </summary>
	private static void HideOtherTabWidgets()
	{
		if (currentTab == UpgradeType.Chip)
		{
			foreach (GameObject slot in refs.karma_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.special_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
		}
		else if (currentTab == UpgradeType.Karma)
		{
			foreach (GameObject slot in refs.coin_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.special_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
		}
		else
		{
			foreach (GameObject slot in refs.karma_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.coin_slot_set)
			{
				NGUITools.SetActive(slot, false);
			}
		}
	}

	/// <summary>
	/// Removes any SpringPosition first, so an active spring stops moving the camera once the
	/// position is set. The offset is then used up and reset to 0, so later tab switches start at
	/// the top unless SetTabToOpen sets it again.
	/// </summary>
	private static void UpdateCameraPosition()
	{
		SpringPosition springPosition = refs.draggable_camera.GetComponent<SpringPosition>();
		if(springPosition != null)
		{			
			UnityEngine.Object.Destroy(springPosition);
		}


		refs.draggable_camera.GetComponent<Camera>().transform.localPosition = new Vector3(0, dragCameraOffset, 0);
		dragCameraOffset = 0;
	}

	/// <summary>
	/// Needs every prize of the current level's recipe; otherwise only the need-recipe dialog
	/// opens. On success the prizes are spent, research starts, the cell's glow is cleared and the
	/// cells are rebuilt. TickSlots then runs at once, so the bar and timer appear without waiting
	/// for the next Tick.
	/// </summary>
	public static void StartResearch(int upgradeId)
	{	

		int currenLevel = cUpgradesData.GetUpgradeLevel(currentTab, upgradeId);
		mRecipe recipe = cData.GetRecipeForUpgrade(currentTab, upgradeId, currenLevel);
		int tableId = 1;
		
		if(PlayerHasItems(recipe, false) == false)
		{
			ShowNeedRecipeDialog();
		}
		else
		{	
			cPrizeData.ConsumePrizeWithRecipe(tableId, recipe);

			int researchId = upgradeId-1;
			cUpgradesData.StartUpgradeResearch(currentTab, upgradeId);
			
			if (currentTab == UpgradeType.Chip)
			{
				NGUITools.SetActive(refs.coin_slot_set[researchId].GetComponent<pSlotReferences>().bgNeon, false);
			}
			else if (currentTab == UpgradeType.Karma)
			{
				NGUITools.SetActive(refs.karma_slot_set[researchId].GetComponent<pSlotReferences>().bgNeon, false);
			}
			else
			{
				// Same Special mapping as TickSlots: upgrade id 4 gives index 3, then 2.
				researchId = researchId >= 3 ? researchId-1: researchId;
				NGUITools.SetActive(refs.special_slot_set[researchId].GetComponent<pSlotReferences>().bgNeon, false);
			}
			
			LoadSlots(currentTab);
			TickSlots();

			//show notification of upgrade finish    
			cLabNotification.ShowNotification(currentTab, upgradeId, currenLevel + 1, true);


			// During the upgrade tutorial, the first research also completes the step, hides the
			// arrow and returns the player to the main menu.
			if (cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted))
			{
				refs.tutorialArrow.SetActive(false);
				cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeStarted);
				gSimulation.isMenuRedirected = false;
				cUI.SetUI(cUI.UI.mainMenu);
			}

		}
	}

	/// <summary>
	/// True only when all three held counts meet the recipe. Needing 2, 0 and 1 while holding 2, 5
	/// and 0 gives false.
	/// </summary>
	public static bool PlayerHasItems(mRecipe recipe, bool checkJungleRecipe = false)
	{

		int tableId = 1;
		
		int prize1Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize1,0);
		int prize2Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize2,1);
		int prize3Count = cPrizeData.GetCountForPrizeWithColor (tableId,recipe.prize3,2);
		
		bool prize1Check = (prize1Count >= recipe.prize1Count);
		bool prize2Check = (prize2Count >= recipe.prize2Count);
		bool prize3Check = (prize3Count >= recipe.prize3Count);
		
		return (prize1Check && prize2Check && prize3Check);

	}
	
	/// <summary>
	/// Activates the dialog's plain and tweened parts and records them for HideDialog. It also
	/// mutes input on the scroll and background cameras.
	/// </summary>
	public static void ShowNeedDollarsDialog()
	{
		
		foreach(GameObject item in refs.dlgNeedDollarsRegular)
			Activate(item);
		
		foreach(GameObject item in refs.dlgNeedDollarsTweenables)
			ActivateWithTween(item);
		
		DisableMasks();
	}
	
	public static void ShowNeedRecipeDialog()
	{
		
		foreach(GameObject item in refs.dlgNeedRecipeRegular)
			Activate(item);
		
		foreach(GameObject item in refs.dlgNeedRecipeTweenables)
			ActivateWithTween(item);
		
		DisableMasks();
	}
	
	/// <summary>
	/// A zero event mask stops those cameras delivering UI events while a dialog is open.
	/// HideDialog restores each mask from the camera's culling mask.
	/// </summary>
	static void DisableMasks()
	{
		refs.camScroller.eventReceiverMask = 0;
		refs.camBackground.eventReceiverMask = 0;

	}
	
	public static void DoSpeedUpUpgrade(int upgradeId)
	{		
		DoUpgrade(true, upgradeId, currentTab);
	}
	
	public static void DoInstantUpgrade(int upgradeId)
	{		
		DoUpgrade(false, upgradeId, currentTab);
	}
	
	/// <summary>
	/// Returns at max level. A speed-up charges the next level's dollars and an instant upgrade
	/// charges its instantCost, so at level 2 both read entry 3. With too few dollars, only the
	/// need-dollars dialog shows. Otherwise dollars drop, the level rises straight away, the
	/// notification shows the new level and the cells reload. Analytics log a try before the price
	/// check and a success at the end.
	/// </summary>
	static void DoUpgrade( bool isSpeedUp, int upgradeId, UpgradeType upgradeType)
	{
		int currentLevel = cUpgradesData.GetUpgradeLevel(upgradeType, upgradeId);
		if(currentLevel >= gConstants.UPGRADE_MAX_LEVEL)
			return;

		int priceToPay = 0;
		if(isSpeedUp)
		{
			priceToPay = gEconomy.researchSpeedups[currentLevel + 1].dollars;
			cAnalyticsInterface.BucksConsSpeedTry(currentTab.ToString() + upgradeId, priceToPay);
		}
		else
		{
			priceToPay = gEconomy.researchSpeedups[currentLevel + 1].instantCost;
			cAnalyticsInterface.BucksConsTry(upgradeType.ToString() + upgradeId, priceToPay);
		}
		if(priceToPay > cMasterPrefs.Instance.Dollars)
		{			
			ShowNeedDollarsDialog();
			return;
		}
		

		// A first instant or speed-up on chip id 1 during the tutorial also completes the
		// upgrade-started step.
		if (cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted) && upgradeId == 1 && upgradeType == UpgradeType.Chip)
		{
			cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeStarted);
			SetTutorialArrowState();
		}
		
		cMasterPrefs.Instance.Dollars = cMasterPrefs.Instance.Dollars -priceToPay;
		// Uses currentTab, which equals upgradeType for both public callers.
		cUpgradesData.IncrementUpgradeLevel(currentTab, upgradeId);
		int level = cUpgradesData.GetUpgradeLevel(currentTab, upgradeId);
		
		//show notification of upgrade finish    
		cLabNotification.ShowNotification(currentTab, upgradeId, level, false, true);

		LoadSlots(currentTab);

		if(isSpeedUp)
		{
			cAnalyticsInterface.BucksConsSpeedSuccess(currentTab.ToString() + upgradeId ,priceToPay);
		}
		else
		{
			cAnalyticsInterface.BucksConsSuccess( upgradeType.ToString() + upgradeId ,priceToPay);
		}
	}
	
	public static void DialogClosed()
	{
		HideDialog();
	}
	
	/// <summary>
	/// Deactivates every recorded element, restores both input masks and empties the list.
	/// </summary>
	private static void HideDialog()
	{
		foreach(GameObject activeElement in activeDialogElements)
		{
			NGUITools.SetActive(activeElement,false);
		}
		refs.camScroller.eventReceiverMask = refs.camScroller.GetComponent<Camera>().cullingMask ;
		refs.camBackground.eventReceiverMask = refs.camBackground.GetComponent<Camera>().cullingMask;

		activeDialogElements.Clear();
	}
	
	static void Activate( GameObject dlgItem)
	{
		NGUITools.SetActive(dlgItem, true);
		activeDialogElements.Add(dlgItem);
	}
	
	/// <summary>
	/// Requires a TweenScale on the item. Reset restarts the 0.2 s scale-in from its start.
	/// </summary>
	static void ActivateWithTween(GameObject dlgItem)
	{
		NGUITools.SetActive(dlgItem, true);
		TweenScale tween = dlgItem.GetComponent<TweenScale>();
		tween.enabled = true;
		tween.duration = 0.2f;
		tween.Reset();
		
		
		activeDialogElements.Add(dlgItem);
	}
	
	
	/// <summary>
	/// Picks the text and background size for info buttons 0 to 23. Cases 19, 21 and 22 switch to
	/// the super text once that tier is revealed. An unknown index is logged, and the dialog still
	/// opens with the previous text and size.
	/// </summary>
	public static void ShowInfoDialog(int buttonIndex)
	{

		UILabel infoLabel = refs.infoText.GetComponent<UILabel>();
		GameObject infoDlgBg = refs.infoDlgBg;
		
		switch (buttonIndex)
		{
		case 0:
			//Gold Chips
			infoLabel.text = "Banking a Gold Bar Chip gives you gold bars that are used to unlock some quest squares. Upgrading this chip increases the chance for getting two Gold Bars instead of one.";
			infoDlgBg.transform.localScale = new Vector3(450, 237, 1);

			break;
		case 1:
			//XP Chips
			infoLabel.text = "Banking an XP Chip gives you bonus XP. Upgrading this chip increases the amount of XP that you will get.";
			infoDlgBg.transform.localScale = new Vector3(420, 186, 1);
			break;			
		case 2:
			//Karma Chips
			infoLabel.text = "Banking a Karma Chip gives you bonus karma. Upgrading this chip increases the amount of Karma that you will get.";
			infoDlgBg.transform.localScale = new Vector3(420, 186, 1);
			break;			
		case 3:
			//Blitz Chips
			infoLabel.text = "A Blitz Chip drops a shower of free coins onto the table. Upgrading this chip increases the number coins in the shower.";
			infoDlgBg.transform.localScale = new Vector3(420, 186, 1);
			break;			
		case 4:
			infoLabel.text = "A Comet Chip summons a comet that lands on the table and helps you bank coins. Upgrading this chip increases the number of comets that land.";
			infoDlgBg.transform.localScale = new Vector3(438, 199, 1);
			break;			
		case 5:
			infoLabel.text = "A Portal Chip creates a portal on the sides of the table and coins that fall off the sides will be banked instead of lost while the portal is on. Upgrading this chip increases the amount of time that the portal remains on.";
			infoDlgBg.transform.localScale = new Vector3(509, 237, 1);
			break;
		case 6:
			infoLabel.text = "A Prize Chip instantly spawns prizes on the table. Upgrading this chip increases the rarity of the prize that spawns and if you upgrade to level 5 and above, you will get two prizes to spawn.";
			infoDlgBg.transform.localScale = new Vector3(509, 214, 1);
			break;
		case 7:
			infoLabel.text = "A Buck Chip gives you Party Bucks that are used for instant upgrades and to unlock some quest squares. Upgrading this chip increases the chance for getting two Bucks instead of one.";
			infoDlgBg.transform.localScale = new Vector3(458, 204, 1);
			break;
		case 8:
			infoLabel.text = "A Joker Chip spawns a mix of special chips. Upgrading this chip increases the chance for getting more powerful chips in the mix, for example Prize Chips instead of XP Chips.";
			infoDlgBg.transform.localScale = new Vector3(493, 203, 1);
			break;			
		case 9:
			infoLabel.text = "The Coin Shield summons shields onto the table that prevent coins from falling off the sides. Upgrading this power increases the time that the shield stays on the table.";
			infoDlgBg.transform.localScale = new Vector3(488, 204, 1);
			break;
		case 10:
			infoLabel.text = "The Coin Quake shakes the table and helps you bank coins. Upgrading this power increases the duration of the quake and banks more coins.";
			infoDlgBg.transform.localScale = new Vector3(425, 193, 1);
			break;
		case 11:
			infoLabel.text = "The Mega Dozer pushes the dozer out to a greater distance.Upgrading this power increases the distance that the dozer is pushed out.";
			infoDlgBg.transform.localScale = new Vector3(425, 193, 1);
			break;
		case 12:
			infoLabel.text = "The Coin Cannon shoots cannon balls that help bank coins. Upgrading this power increases the number of cannon balls that shoot out.";
			infoDlgBg.transform.localScale = new Vector3(483, 193, 1);
			break;
		case 13:
			infoLabel.text = "The Tornado calls forth a powerful swirling wind that helps bank coins. Upgrading this power increases the size of the tornado and banks more coins.";
			infoDlgBg.transform.localScale = new Vector3(436, 193, 1);
			break;
		case 14:
			infoLabel.text = "Offline Regen decides how many coins are regenerated while you are away from the game. Upgrading this ability increases the amount of coins that you regenerate.";
			infoDlgBg.transform.localScale = new Vector3(475, 193, 1);
			break;
		case 15:
			infoLabel.text = "Regen Max decides how many coins you can regenerate at most while you are away. Upgrading this ability increases the total number of coins you can regenerate while away.";
			infoDlgBg.transform.localScale = new Vector3(438, 227, 1);
			break;
		case 16:
			infoLabel.text = "Prize Luck decides how often prizes appear on the table. Upgrading this ability increases the chance for prizes to spawn on the table.";
			infoDlgBg.transform.localScale = new Vector3(426, 205, 1);
			break;
		case 17:
			infoLabel.text = "Chips Luck decides how often rare chips appear on the table. Upgrading this ability increases the chance for rare chips to spawn on the table.";
			infoDlgBg.transform.localScale = new Vector3(461, 207.5f, 1);
			break;
		case 18:
			//XP Chips
			infoLabel.text = "Banking an XP Chip gives you bonus XP.Upgrading this chip increases the amount of XP that you will get.";
			infoDlgBg.transform.localScale = new Vector3(420, 186, 1);
			break;					
		case 19:
			if(cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier)){
				infoLabel.text = "Super Dozer Wall will summon a wall on the sides of table and shall make the dozer move quickly. Upgrading it increases the time for the wall to stay plus the dozer will move quicker.";
			}else{
				infoLabel.text = "The Dozer Wall summons walls on the table that prevent coins from falling off the sides. Upgrading this power increases the time that the walls stays on the table sides.";
			}
			infoDlgBg.transform.localScale = new Vector3(450, 195, 1);
			break;
		case 20:
			infoLabel.text = "The Coin Quake shakes the table and helps you bank coins. Upgrading this power increases the duration of the quake and banks more coins.";
			infoDlgBg.transform.localScale = new Vector3(465, 202, 1);
			break;
		case 21:
			if(cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier)){
				infoLabel.text = "The Super Mega dozer makes the dozer to reach farther at the table plus it creates a wall to prevent coins falling on sides. Upgrading it makes dozer to reach farther and to make the walls stay longer.";
			}else{
				infoLabel.text = "The Mega Dozer pushes the dozer out to a greater distance. Upgrading this power increases the distance that the dozer is pushed out.";
			}

			infoDlgBg.transform.localScale = new Vector3(491, 198, 1);
			break;
		case 22:
			if(cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier)){
				infoLabel.text = "Super Pharaoh Magic shoots fireballs and throws coins on your table. Upgrading it would increase the number of fire balls and coins.";
			}else{
				infoLabel.text = "The Pharaoh magic shoots fire balls that help bank coins. Upgrading this power increases the number of fire balls that shoot out.";
			}
			infoDlgBg.transform.localScale = new Vector3(458, 194, 1);
			break;
		case 23:
			infoLabel.text = "The Sand Storm calls forth a powerful storm of wind that helps bank coins.Upgrading this power increases the size of the storm and banks more coins.";
			infoDlgBg.transform.localScale = new Vector3(434, 195, 1);
			break;			
		default:
			Debug.Log("Invalid Lab Slot (inc)");
			break;

		}
		// Layout limits are set after the text. Then the background and text fade from alpha 0 to
		// 1 over 0.25 s.
		infoLabel.maxLineCount = 7;
		infoLabel.lineWidth = 420;
		NGUITools.SetActive(refs.infoDialog, true);
		TweenAlpha bgTween = infoDlgBg.GetComponent<TweenAlpha>();
		TweenAlpha tween = refs.infoText.GetComponent<TweenAlpha>();
		bgTween.from = 0;
		tween.from = 0;
		bgTween.to = 1;
		tween.to = 1;
		bgTween.duration	= 0.25f;
		tween.duration		= 0.25f;
		// Clearing the receiver and callback means no finish handler runs when this fade ends.
		bgTween.eventReceiver = null;
		bgTween.callWhenFinished = string.Empty;
		bgTween.Reset();
		bgTween.Play(true);
		tween.Reset();
		tween.Play(true);
	}

	/// <summary>
	/// The arrow's visibility follows ShouldShowTutorial for the upgrade-started step.
	/// </summary>
	static void SetTutorialArrowState()
	{
		if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepUpgradeStarted))
		{
			refs.tutorialArrow.SetActive(true);
		}
		else
		{
			refs.tutorialArrow.SetActive(false);
		}
	}
}
