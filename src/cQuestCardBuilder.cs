/*
 * Fills a quest card dialog for one quest from gEconomy.questCardsList and cMasterPrefs progress,
 * and animates the reward swap once a card is finished. SetQuestCard sets the header text, the
 * visible cells and the reward or instruction text, then picks a layout from the cell count and
 * sets the lock overlay. AnimateReward shrinks the reward group, a coroutine hides it after one
 * second, and WaitAndAdd refills it for the card before CurrentQuestCard and bounces it back in.
 * Progress is always compared against cMasterPrefs.Instance.CurrentQuestCard, which these methods
 * only read.
 */
using UnityEngine;
using System.Collections;

public class cQuestCardBuilder : MonoBehaviour
{
	private const string kSpinToken = "spin_token";
	private const string kCoinIcon = "img_icon_coin";
	private const string kPotion = "Potion";

	public UIGrid QuestCardGrid;
	public pQuestCardReferences questCellRefs;
	public UISprite questCardBg;
	public UISprite LockAlphaBg;
	public GameObject questCardDialog;
	public GameObject LockGroup;
	public GameObject RewardGroup;
	public UILabel headerLbl;
	public UILabel rewardLbl;
	public UISprite rewardImage;
	public UILabel powerpLbl;
	
	public const string kDiamondUnlockedText = "Collect diamonds to proceed in the quests.";
	private const float kXCelLength = 153f;	
	/// <summary>
	/// Indexed by the layout bucket from SetQuestCard, 0 for up to 3 cells through 3 for up to 12;
	/// each extra row adds 130 to the background's y scale, moves the lock group down 90 and moves
	/// the reward group down by 120, 130 and then 155.
	/// </summary>
	private float[]HEIGHTOFDIALOG		= new float [] {470f, 600f, 730f, 860f};
	private float[]POSITIONYOFLOCKGROUP	= new float []{350f, 260f, 170f, 80f};
	private float[]POSITIONYOFREWARDGROUP	= new float []{140f, 20f, -110f, -265f};
	private float gridX;

	void Awake()
	{
		// The grid's own place, from which single-row cards are shifted.
		gridX = QuestCardGrid.transform.localPosition.x;
	}
	
	public void			SetQuestCard			(int currentQuest)
	{	
		mQuestCard qc = gEconomy.questCardsList[currentQuest];

		SetHeader(currentQuest);
		SetCells(qc.questCells);
		SetRewardDetail(qc);

		// Buckets go by rows of three: 5 cells picks index 1, giving height 600, lock y 260 and
		// reward y 20. Only single-row cards get the horizontal shift; more than 12 logs an error
		// and leaves the previous layout in place.
		if(qc.questCells <= 3)
		{
			SetQuestCardPostions(0);
			SetXQuestCells(qc.questCells);
		}
		else if(qc.questCells <= 6)
		{
			SetQuestCardPostions(1);
		}
		else if(qc.questCells <= 9)
		{
			SetQuestCardPostions(2);
		}
		else if(qc.questCells <= 12)
		{
			SetQuestCardPostions(3);
		}
		else
		{
			Debug.LogError("Invalid Count of Cells :: "+qc.questCells);
		}
		// Copied after the resize so the lock overlay covers the same area as the newly sized
		// background.
		LockAlphaBg.transform.localScale = questCardBg.transform.localScale;
		LockQuests(currentQuest);
	}

	private void	SetXQuestCells	(int questCells)
	{
		// Shifts by whole or half cell widths from the grid's own place: 1 cell moves right 153, 2
		// cells move right 76.5, so repeated calls keep the grid centred.
		if(questCells == 1)
		{
			QuestCardGrid.transform.localPosition = new Vector3(gridX+kXCelLength,QuestCardGrid.transform.localPosition.y,QuestCardGrid.transform.localPosition.z);
		}
		else if(questCells == 2)
		{
			QuestCardGrid.transform.localPosition = new Vector3(gridX+(kXCelLength/2),QuestCardGrid.transform.localPosition.y,QuestCardGrid.transform.localPosition.z);
		}
	}

	private void	SetQuestCardPostions 	(int index)
	{
		questCardBg.gameObject.transform.localScale = new Vector3 (questCardBg.gameObject.transform.localScale.x, HEIGHTOFDIALOG[index], questCardBg.gameObject.transform.localScale.z);
		LockGroup.transform.localPosition 	= new Vector3(LockGroup.transform.localPosition.x, POSITIONYOFLOCKGROUP[index], LockGroup.transform.localPosition.z);
		RewardGroup.transform.localPosition = new Vector3(RewardGroup.transform.localPosition.x, POSITIONYOFREWARDGROUP[index], RewardGroup.transform.localPosition.z);
	}
	
	private void 	SetCells				(int cells)
	{
		// Shows the card's cells and hides the rest up to 12, so a larger card after a smaller one
		// gets its cells back.
		for(int i = 0; i < 12;i++)
		{
			questCellRefs.cellsList[i].SetActive(i < cells);
		}
	}
	
	private void	LockQuests		(int CurrentQuest)
	{
		// Only quests past the player's current card are locked; the current one and earlier ones
		// show open.
		if(CurrentQuest > cMasterPrefs.Instance.CurrentQuestCard)
		{
			LockGroup.SetActive(true);
			LockAlphaBg.gameObject.SetActive(true);
		}
		else
		{
			LockGroup.SetActive(false);
			LockAlphaBg.gameObject.SetActive(false);
		}
	}
	
	private void 	SetRewardDetail		(mQuestCard questCard)
	{
		// Cards 1 to 3 show an instruction only until the player passes them. After that they fall
		// to the reward branch, because 2 and 3 match neither modulo test and card 1 is excluded
		// from the ends-in-1 test.
		if(questCard.id == 1&& cMasterPrefs.Instance.CurrentQuestCard == 1)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive (false);
			powerpLbl.gameObject.SetActive(true);

			powerpLbl.text="Bank 100 coins to begin the pharaohic quests.";
		}
		else if(questCard.id == 2 && cMasterPrefs.Instance.CurrentQuestCard <= 2)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive (false);
			powerpLbl.gameObject.SetActive(true);

			powerpLbl.text="Let's go Party. Win once on Party Slot to proceed.";
			
		}
		else if(questCard.id == 3 && cMasterPrefs.Instance.CurrentQuestCard <= 3)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive (false);			
			powerpLbl.gameObject.SetActive(true);
			
			powerpLbl.text="Collect one Red Sparac before it slips away.";		
		}
		else if(questCard.id % 10 == 0)
		{
			// Every tenth card shows its power-up text, cards ending in 1 from 11 on show the
			// diamond message, and the rest show a reward icon and amount.
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive (false);			
			powerpLbl.gameObject.SetActive(true);
			
			SetPowerUpDescription(questCard.id);
		}
		else if(questCard.id % 10 == 1 && questCard.id != 1)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive (false);
			powerpLbl.gameObject.SetActive(true);
			
			powerpLbl.text=kDiamondUnlockedText;
		}
		else
		{
			rewardLbl.gameObject.SetActive(true);
			rewardImage.gameObject.SetActive (true);
			powerpLbl.gameObject.SetActive(false);
			
			SetReward (questCard);
		}
	}
	
	private void	SetPowerUpDescription	(int questId)
	{
		// Integer division maps card 10 to world 1 and 70 to world 7; other worlds keep the
		// label's previous text. Each world shows a teaser until CurrentQuestCard reaches that
		// world's tier, then the congratulation form.
		int world = questId / 10;
		
		if(world == 1)
		{
			powerpLbl.text = "Pharaoh's Magic can unleash the fire balls.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kCanonTier)
				powerpLbl.text = "CONGRATULATIONS! \n \t\t\t\t\t\t\t\t\t\t\t\t\t\t\tPharaoh's Magic can unleash the fire balls.";
		}
		else if(world == 2)
		{
			powerpLbl.text = "Push the dozer, win big and sober.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kDozerTier)
				powerpLbl.text = "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tYour Mega Dozer will extend to the mid of table to push maximum coins.";
		}
		else if(world == 3)
		{
			powerpLbl.text = "Let's get the wall out to get the treasure get in.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kWallsTier)
				powerpLbl.text = "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tDozer Wall can now summon walls on the sides of your table";

		}
		else if(world == 4)
		{
			powerpLbl.text = "A super pharaoh can win all he can get his hands on.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kSuperCannonTier)
				powerpLbl.text = "CONGRATULATIONS! \n \t\t\t\t\t\t\t\t\t\t\t\t\t\t\tPharaoh's Magic can unleash the fire balls and coins.";

		}
		else if(world == 5)
		{
			powerpLbl.text = "Be a Super Pharaoh. Let's get the most out of it.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kSuperMegaDozerTier)
				powerpLbl.text = "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tSuper Mega Dozer will extend to the mid of table, creates a portal along the sides.";
		}
		else if(world == 6)
		{
			powerpLbl.text = "Super pharaoh's have super dozer walls.";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kSuperWallsTier)
				powerpLbl.text = "CONGRATULATIONS!\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tSuper Dozer wall, summon walls on sides of the table and speed up your dozer.";
		}
		else if(world == 7)
		{
			powerpLbl.text = "May the winds flow in favor of the pharaoh!";
			if(cMasterPrefs.Instance.CurrentQuestCard >= gConstants.kStormTier)
				powerpLbl.text = "CONGRATULATIONS! \n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tAn egyptian Sandstorm will blow-bank your coins.";
		}
	}
	
	private void	SetReward				(mQuestCard questCard)
	{
		rewardLbl.text = "Reward :                  "+questCard.rewardQuantity.ToString();
		
		// A card below the current card is already completed, so its label reads as won.
		if(questCard.id < cMasterPrefs.Instance.CurrentQuestCard)
		{
			rewardLbl.text = "You Won :                 "+questCard.rewardQuantity.ToString();
		}
		
		rewardLbl.MakePixelPerfect();
		
		// Reward types other than these three keep the sprite set earlier.
		if(questCard.rewardType  == QuestRewardTypes.Coins)
		{
			rewardImage.spriteName = kCoinIcon;
		}
		else if(questCard.rewardType  == QuestRewardTypes.Potion)
		{
			rewardImage.spriteName = kPotion;
		}
		else if(questCard.rewardType  == QuestRewardTypes.Token)
		{
			rewardImage.spriteName = kSpinToken;
		}
		
		rewardImage.MakePixelPerfect();
	}
	
	public void 	AnimateReward			()
	{
		// Skips the animation when the just-finished card, CurrentQuestCard - 1, ends in 0 or 1
		// past the first three. At 11 the finished card 10 is a power-up card, so only its text is
		// refreshed (11/10 gives world 1, now meeting the tier check); at 12 nothing changes.
		if((cMasterPrefs.Instance.CurrentQuestCard-1)%10 < 2 && cMasterPrefs.Instance.CurrentQuestCard > 3)
		{
			if((cMasterPrefs.Instance.CurrentQuestCard-1)%10 == 0)
			{
				SetPowerUpDescription(cMasterPrefs.Instance.CurrentQuestCard);
			}
			return;
		}
		
		TweenScale	tw = RewardGroup.GetComponent<TweenScale>();
		// Reset comes before reconfiguring so the shrink plays from its start; its 1 second
		// matches the wait in WaitAndRemove.
		tw.Reset();
		tw.to = new Vector3(0,0,0);
		tw.style = UITweener.Style.Once;
		tw.from = new Vector3(1,1,1);
		tw.method = UITweener.Method.Linear;
		tw.duration = 1f;												
		tw.Play(true);
		
		StartCoroutine(WaitAndRemove());
	}
	
	IEnumerator	WaitAndRemove			()
	{
		yield return new WaitForSeconds (1f);
		
		RewardGroup.SetActive(false);
		// Called with no further wait, so the group is reactivated and re-tweened from zero scale
		// in the same frame.
		WaitAndAdd();
	}
	
	private void WaitAndAdd				()
	{
		RewardGroup.SetActive(true);
		mQuestCard questCard = gEconomy.questCardsList[cMasterPrefs.Instance.CurrentQuestCard-1];
		
		// Up to progress 4 the reward view is forced directly, bypassing SetRewardDetail's
		// instruction and power-up branches.
		if(cMasterPrefs.Instance.CurrentQuestCard <= 4)
		{
			rewardLbl.gameObject.SetActive(true);
			rewardImage.gameObject.SetActive (true);
			powerpLbl.gameObject.SetActive(false);
			
			SetReward (questCard);
		}
		else
		{
			SetRewardDetail(questCard);
		}
		
		TweenScale	tw = RewardGroup.GetComponent<TweenScale>();
		tw.Reset();
		tw.style = UITweener.Style.Once;
		tw.to = new Vector3(1,1,1);
		tw.from = new Vector3(0,0,0);
		tw.method = UITweener.Method.BounceIn;
		tw.duration = 1.5f;
		tw.Play(true);
	}

	private void	SetQuestNumberHeader	(int currentQuest)
	{
		if(headerLbl == null)
		{
			Debug.LogError("Returning due to null :: HeaderLabel");
			return;
		}
		
		headerLbl.text = (currentQuest).ToString();
	}

	private void	SetHeader				(int currentQuest)
	{
		if(headerLbl == null)
		{
			Debug.LogError("Returning due to null :: HeaderLabel");
			return;
		}
		
		// Quests count from 1 in groups of ten: 20 gives index 1 and factor 10, shown as MEGA
		// DOZER [ 10/10 ], and 21 gives index 2 and factor 1. Anything above 70 clears the header
		// and logs an error.
		int index = (currentQuest-1)/10;
		
		int factor = (currentQuest)%10;
		if (factor  == 0)
			factor = 10;
		 
		if(index == 0)
		{
			headerLbl.text = "PHARAOH MAGIC  [ "+factor+"/10 ]";
		}
		else if(index == 1)
		{
			headerLbl.text = "MEGA DOZER  [ "+factor+"/10 ]";
		}
		else if(index == 2)
		{
			headerLbl.text = "DOZER WALL  [ "+factor+"/10 ]";
		}
		else if(index == 3)
		{
			headerLbl.text = "SUPER PHARAOH MAGIC  [ "+factor+"/10 ]";
		}
		else if(index == 4)
		{
			headerLbl.text = "SUPER MEGA DOZER  [ "+factor+"/10 ]";
		}
		else if(index == 5)
		{
			headerLbl.text = "SUPER DOZER WALL  [ "+factor+"/10 ]";
		}
		else if(index == 6)
		{
			headerLbl.text = "SAND STORM  [ "+factor+"/10 ]";
		}
		else
		{
			headerLbl.text = string.Empty;
			Debug.LogError("Invalid Quest ID");
		}
         // Turned off so NGUI draws the bracketed counter as text instead of reading it as markup.
         headerLbl.supportEncoding = false;
	}
}
