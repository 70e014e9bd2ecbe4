/*
 * Runs the prize cabinet screen through static state shared between calls. OnOpen caches the
 * screen's reference component in pcRefs, fills each jungle slot's name, value and count, and
 * shows the balances. A sale either goes through SetSelectedPrizeInfo and SellSelectedPrize, which
 * consume one prize, pay its table's value and refresh that slot, or shows a confirmation dialog
 * that records the current* fields. FloatCoinsAndBucks animates coin and buck icons from the sell
 * button, then a coroutine refreshes the balance labels. Every method that reads pcRefs needs
 * OnOpen to have run, and OnClose to not have run since.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class cPrizeCabinet
{
   public static pUIPrizeCabinetReferences pcRefs = null;
   
   // Supported Camera Positions
   private static float[] cameraPositions = { 2000f, 1755f, 1505f, 1255f, 1005f, 755f, 505f, 255f, 195f, 195f};
   /// <summary>
   /// Written only by ShowSellConfirmationDialog; separate from the selected* fields that
   /// SellSelectedPrize reads.
   /// </summary>
   public static int currentPrizeId = 0;
   public static int currentPrizeColor = 0;
   public static int currentTableId = 0;
   
	/// <summary>
	/// FloatCoinsAndBucks places both floaters at this local position, so it must hold the button
	/// position before an animation starts.
	/// </summary>
	public static Vector3 sellbuttonPos;

	public const string kSellDisableBtnSpriteName = "Sell_Button_Disable";

	private static int selectedPrizeId;
	private static int selectedColorId;
	private static int selectedTableId;
   
   public static void OnOpen(GameObject activeKit)
   {
      // The kit must have a child named "UIPrizeCabinetReferences" carrying the references
      // component; every later call reads through this cached value.
      pcRefs = activeKit.transform.Find("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();

      // Only the jungle slot row (table 1) is filled here; the slot index doubles as the
      // zero-based prize index.
      for (int i = 0; i < pcRefs.Vodooslots.Length; i++)
      {
         UpdateCellPrizeCounts(1, i);
         UpdatePrizeNames(1, i);
      }
      
      ///Active the colliders
      pcRefs.scrollDetector.enabled = true;
      pcRefs.coinsLabel.text = cMasterPrefs.Instance.Coins.ToString();
      pcRefs.bucksLabel.text = cMasterPrefs.Instance.Dollars.ToString();
      
      cUI.openingUI = false;
      
      // Frees assets no longer referenced after the screen loaded, then removes the loading view.
      Resources.UnloadUnusedAssets();
      cLoadingView.Hide();
   }
   
   /// <summary>
   /// Swaps the header art and the close and notch sprites for ocean (0) or jungle (1). Any other
   /// id skips the header toggle and assigns empty sprite names.
   /// </summary>
   public static void UpdateTableSpecificTxtrs(int tableId)
   {
      string closeBtnTxtr = string.Empty;
      string notchTex = string.Empty;
      switch(tableId)
      {
         case 0:
            pcRefs.carnivalHF.SetActive(true);
            pcRefs.vodoHF.SetActive(false);
            closeBtnTxtr = "back_button";
            notchTex = "notch_top_ocean";
            break;
         
         case 1:
            pcRefs.vodoHF.SetActive(true);
            pcRefs.carnivalHF.SetActive(false);
            closeBtnTxtr = "back_button_jungle";
            notchTex = "notch_top_jungle";
            break;
      }
      pcRefs.topNotchA.GetComponent<UISprite>().spriteName = notchTex;
      pcRefs.topNitchB.GetComponent<UISprite>().spriteName = notchTex;
      // Takes the second UISprite in the close button's hierarchy, so that hierarchy must contain
      // at least two sprites.
      pcRefs.closeBtn.GetComponentsInChildren<UISprite>()[1].spriteName = closeBtnTxtr;
   }  
   
   
   /// <summary>
   /// Both tables read the same name list by zero-based slot index; other table ids change nothing.
   /// </summary>
   public static void UpdatePrizeNames(int tableId, int slotId)
   {
      switch (tableId)
      {
         case 0:
            pcRefs.slots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>().prizeNameLbl.text = gConstants.PrizeNames[slotId];
               break;                           
         
         case 1:
            pcRefs.Vodooslots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>().prizeNameLbl.text = gConstants.PrizeNames[slotId];
            break;                 
      }
   }
   
   /// <summary>
   /// Slot indexes are zero-based and prize ids one-based, so slot 0 shows prize 1 and reads value
   /// key "1". A color whose count is zero or less gets a disabled sprite, an inactive button
   /// script and an inactive collider. Nothing in this method switches those back on. Table ids
   /// other than 0 and 1 leave refs null.
   /// </summary>
   public static void UpdateCellPrizeCounts (int tableId, int slotId)
   {
      pUIPrizeCabinetSlotReferences refs = null;
      
      int prizeId = slotId + 1;
      mPrizeSet prizeSet = cPrizeData.GetPrizeForTable(tableId, prizeId);
      
      if (tableId == 0)
      {
         refs = pcRefs.slots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>();
      }
      else if (tableId == 1)
      {
         refs = pcRefs.Vodooslots[slotId].GetComponent<pUIPrizeCabinetSlotReferences>();

      }
      string prizeKey = (slotId +1).ToString();
      // Values come from the slot's own table, as selling pays them.
      mPrizeValues details = tableId == 0 ? gEconomy.prizeValuesOcean[prizeKey] : gEconomy.prizeValuesJungle[prizeKey];
      
      refs.coinsLabel.text = details.Coins.ToString();
      refs.bucksLabel.text = details.Bucks.ToString();
      
      if (prizeSet.yellowCount <= 0)
      {
         refs.btnSellYellow.transform.GetChild(0).GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
         refs.btnSellYellow.GetComponent<UIImageButton>().enabled = false;
         refs.btnSellYellow.GetComponent<BoxCollider>().enabled = false;
      }
      if (prizeSet.blueCount <= 0)
      {
         refs.btnSellBlue.transform.GetChild(0).GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
         refs.btnSellBlue.GetComponent<UIImageButton>().enabled = false;
         refs.btnSellBlue.GetComponent<BoxCollider>().enabled = false;
      }
      if (prizeSet.redCount <= 0)
      {
         refs.btnSellRed.transform.GetChild(0).GetComponent<UISprite>().spriteName = kSellDisableBtnSpriteName;
         refs.btnSellRed.GetComponent<UIImageButton>().enabled = false;
         refs.btnSellRed.GetComponent<BoxCollider>().enabled = false;
      }
      
      refs.countYellow.text = "x "+prizeSet.yellowCount;
      refs.countBlue.text = "x "+prizeSet.blueCount;
      refs.countRed.text = "x "+prizeSet.redCount;
   }
   
        #region Methods
      
      /// <summary>
      /// Stores the prize that SellSelectedPrize will act on; it must run before that call.
      /// </summary>
      public static void SetSelectedPrizeInfo(int prizeId_, int colorId_, int table_)
      {
         selectedPrizeId = prizeId_;
         selectedColorId = colorId_;
         selectedTableId = table_; 
      }
      
      public static void SellPrize(int prizeId_, int colorId_, int table_)
      {
         SetSelectedPrizeInfo(prizeId_, colorId_, table_);
         SellSelectedPrize();
      }
      
      /// <summary>
      /// Consumes one prize of the stored color, adds that prize's coin and buck value for its
      /// table, then redraws its slot. Because the slot index is the prize id minus one, selling
      /// prize 3 refreshes slot 2. The achievement check runs after the balances change.
      /// </summary>
      public static void SellSelectedPrize()
      {
         cAnalyticsInterface.PrizeSold (selectedPrizeId);

         cPrizeData.ConsumePrizeWithAmount(selectedTableId, selectedPrizeId, selectedColorId, 1);
         
         string key = selectedPrizeId.ToString();
         mPrizeValues details = null;
         
         if(selectedTableId == 0)
         	details = gEconomy.prizeValuesOcean[key];
         else if(selectedTableId == 1)
         	details = gEconomy.prizeValuesJungle[key];	
         	
         cData.AddCoins(details.Coins);
         cData.AddDollars(details.Bucks);
         
         UpdateCellPrizeCounts(selectedTableId, selectedPrizeId - 1);
         cLeaderboards.ValidateSellPrizeAchievement();
      }
      #endregion

   /// <summary>
   /// After this, pcRefs is null, and any method that reads it fails until OnOpen runs again.
   /// </summary>
   public static void OnClose()
   {
      pcRefs = null;
   }

   /// <summary>
   /// Plays the purchase sound, shows the current balances and hides both floaters.
   /// </summary>
   public static void RefreshCountLables()
      {
         cAudio.PlaySound(cAudio.Sound.coinBuyComplete);
         pcRefs.coinsLabel.text = cMasterPrefs.Instance.Coins.ToString();
         pcRefs.bucksLabel.text = cMasterPrefs.Instance.Dollars.ToString();

         // Disable Floaters
         pcRefs.floatingBucks.SetActive(false);
         pcRefs.floatingCoins.SetActive(false);
      }

	/// <summary>
	/// Records the prize in the current* fields and tints the glow: color 0 is yellow, 1 is blue,
	/// and any other value is red. The sprite name combines the prize and color ids, so prize 4
	/// with color 2 shows "prize_jungle_4_2" on table 1 and "prize_4_2" on any other table.
	/// </summary>
	public static void ShowSellConfirmationDialog (int prizeId, int colorId, int tableId)
	{
	   UnityEngine.Debug.Log("Show Dialog");
	   

      // set up the prize dialog box image
      NGUITools.SetActiveSelf(pcRefs.dialogBlocker, true);
		NGUITools.SetActiveSelf(pcRefs.sellDialog, true);
          
      currentPrizeId = prizeId;
      currentPrizeColor = colorId;
      currentTableId = tableId;
		
		if (colorId == 0)
		{
		   pcRefs.glowTint.color = Color.yellow;
		}
		else if (colorId == 1)
		{
		   pcRefs.glowTint.color = Color.blue;
		}
		else
		{
		   pcRefs.glowTint.color = Color.red;
		}
      
      if (currentTableId == 1)
      {
         pcRefs.dlgPrizeImg.spriteName = "prize_jungle_" + prizeId + "_" + colorId;
      }
      else
      {
	      pcRefs.dlgPrizeImg.spriteName = "prize_" + prizeId + "_" + colorId;
      }
	}
	
	/// <summary>
	/// Hides the blocker and the dialog that ShowSellConfirmationDialog opened.
	/// </summary>
	public static void HideDialog ()
	{
      NGUITools.SetActiveSelf(pcRefs.dialogBlocker, false);
      NGUITools.SetActiveSelf(pcRefs.sellDialog, false);
	}
	   
	public static void FloatCoinsAndBucks()
	{
	   UnityEngine.Debug.Log("Flaot away");
	   // Stopping all running tweens first keeps an earlier sale's float from competing with this
	   // one.
	   iTween.Stop(); //Cancel all previous itweens

      // Enable Floaters
      pcRefs.floatingBucks.SetActive(true);
      pcRefs.floatingCoins.SetActive(true);


      // Copy Dialog Button Pos
      pcRefs.floatingBucks.transform.localPosition = sellbuttonPos;
      pcRefs.floatingCoins.transform.localPosition = sellbuttonPos;


      // Populate hashtable
      Hashtable args = new Hashtable();


      // To Bucks
      Vector3[] toBucksPath = new Vector3[2];
      toBucksPath[0] = pcRefs.floatingBucks.transform.position;
      toBucksPath[1] = new Vector3(1004.22f, pcRefs.dragCamera.transform.position.y + 1f, 0f);


      // To Coins
      Vector3[] toCoinsPath = new Vector3[2];
      // Both paths start from the bucks floater's position, which the two localPosition
      // assignments above made the same as the coins floater's.
      toCoinsPath[0] = pcRefs.floatingBucks.transform.position;
      toCoinsPath[1] = new Vector3(1004.1f, pcRefs.dragCamera.transform.position.y + 1f, 0f);


      // Bucks
      args.Add("time", 0.75f);
      args.Add("easetype", iTween.EaseType.easeOutCubic);
      args.Add("looptype", iTween.LoopType.none);
      args.Add("path", toBucksPath);
      iTween.MoveTo(pcRefs.floatingBucks, args);

      // Coins
      args.Clear();
      args.Add("time", 0.75f);
      args.Add("easetype", iTween.EaseType.easeOutCubic);
      args.Add("looptype", iTween.LoopType.none);
      args.Add("path", toCoinsPath);
      iTween.MoveTo(pcRefs.floatingCoins, args);

      // Runs on the references component, so the coroutine depends on that object staying active.
      pcRefs.StartCoroutine(RefreshLables());
	}

      /// <summary>
      /// Waits 0.35 seconds, less than half of the 0.75-second tweens, so the labels update and the
      /// floaters hide before the floaters reach their targets.
      /// </summary>
      public static IEnumerator RefreshLables()
      {
         yield return new WaitForSeconds(0.35f);

         RefreshCountLables();
      }
}
