/*
 * Drives one island button on the quest map. RefreshQuestState shows the number for reached quests
 * and a lock for later ones. The current quest gets a pulsing scale tween, and its button press
 * scaling is turned off. A click loads the quest card prefab for this quest, unless the touch was
 * a drag or the quest lies beyond the player's current card. The drag and press callbacks share
 * the shouldIgnoreTouch flag that gates OnClick.
 */
using UnityEngine;

public class eQuestIslandClick : MonoBehaviour
{
    bool shouldIgnoreTouch;
    public int QuestID;
    public UISprite QuestLocked;
    public UILabel QuestNumber;
    /// <summary>
    /// Resources path of the card prefab that OnClick instantiates.
    /// </summary>
    public const string QUESTCARDPREFAB = "QuestCard";

    private void OnDrag(Vector2 delta)
    {
        shouldIgnoreTouch = true;
    }

    /// <summary>
    /// The flag clears only when a new touch starts, so a drag that ends on the island still
    /// suppresses the OnClick NGUI sends after that release.
    /// </summary>
    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            shouldIgnoreTouch = false;
        }
    }

    void Start()
    {
        RefreshQuestState();
    }

    public void RefreshQuestState()
    {
        mQuestCard q = gEconomy.questCardsList[QuestID];
        bool isActive = false;
        bool isInteractible = false;


        // Removes a tween left by an earlier refresh and re-enables press scaling, so a change of
        // state does not leave an old pulse running.
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
        {
            Destroy(ts);
        }
        UIButtonScale btn = gameObject.GetComponent<UIButtonScale>();
        if (btn != null)
            btn.enabled = true;

        // QuestID is compared with the player's current card: a lower id is finished, an equal id
        // is in progress and pulses, and a higher id is locked.
        if (QuestID < cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.gameObject.SetActive(true);
            QuestNumber.text = QuestID.ToString();
            isActive = true;
            isInteractible = true;
        }
        else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.gameObject.SetActive(true);
            QuestNumber.text = QuestID.ToString();
            isActive = true;
            isInteractible = false;
            cQuest.SetCrownPosition();
            // The current island's press scaling is switched off while its added tween pulses
            // between scale 1 and 1.05 over 0.45 seconds. OnClick still loads it, because
            // ShouldLoadCard accepts the equal id.
            if (btn != null)
                btn.enabled = false;

            TweenScale scl = gameObject.AddComponent<TweenScale>();
            scl.from = new Vector3(1, 1, 1);
            scl.to = new Vector3(1.05f, 1.05f, 1.05f);
            scl.duration = 0.45f;
            scl.style = UITweener.Style.PingPong;
            scl.Play(true);
        }
        else
        {
            QuestLocked.gameObject.SetActive(true);
            QuestNumber.gameObject.SetActive(false);
            QuestNumber.text = QuestID.ToString();
            isInteractible = false; ;
        }

        // Ids 11, 21, 31 and so on hide both the number and the lock, whatever the branches above
        // set; id 1 is excluded.
        if (QuestID % 10 == 1 && QuestID != 1)
        {
            QuestNumber.gameObject.SetActive(false);
            QuestLocked.gameObject.SetActive(false);
        }

        // Past the last quest, the crown is hidden and the pulse on the last island in
        // cQuest.refs.questIslands is removed.
        if (QuestID > cQuestData.MAX_QUEST)
        {
            cQuest.refs.CrownObject.SetActive(false);
            destroyLastQuestScale();
        }
    }

    public void destroyLastQuestScale()
    {
        GameObject go = cQuest.refs.questIslands[cQuest.refs.questIslands.Length - 1].gameObject;
        if (gameObject != null)
        {
            TweenScale ts = go.GetComponent<TweenScale>();
            if (ts != null)
            {
                Destroy(ts);
            }
        }
    }

    /// <summary>
    /// Writes progress as unlocked/total cells. A finished quest shows total/total, the current one
    /// shows its unlocked count from cQuestData, and a later one shows 0/total. For example, the
    /// current card with three of nine cells unlocked shows 3/9.
    /// </summary>
    public void CompleteQuest()
    {
        mQuestCard q = gEconomy.questCardsList[QuestID];
        if (QuestID < cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = q.questCells + "/" + q.questCells;
        }
        else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = cQuestData.GetUnlockedQuestCellsCount(QuestID) + "/" + q.questCells;
        }
        else
        {
            QuestLocked.gameObject.SetActive(true);
            QuestNumber.text = 0 + "/" + q.questCells;
        }
    }

    public void OnClick()
    {
        if (shouldIgnoreTouch)
        {
            return;
        }

        // A drag returns first, then a quest beyond the current card. Only after both checks is
        // currentTier set, and eQuestCellClick reads currentTier in Start to pick this quest's
        // cells.
        if (!ShouldLoadCard())
        {
            return;
        }

        gSimulation.currentTier = QuestID;
        LoadCard(QUESTCARDPREFAB, QuestID);
    }

    void OpenMainMenu(int newTableId)
    {
        BoxCollider bCollider = gameObject.GetComponent<BoxCollider>();
        bCollider.enabled = false;
        gSimulation.isMenuRedirected = false;
        bool bNewEvent = (cMasterPrefs.Instance.TableId != newTableId);
        cMasterPrefs.Instance.TableId = newTableId;
        gSimulation.currentQuestIsland = 0;
        gSimulation.currentTier = gSimulation.previousTier;
        cQuest.OnClose();
        cUI.SetUI(cUI.UI.mainMenu);
    }

    /// <summary>
    /// True for any quest id up to and including the player's current card.
    /// </summary>
    bool ShouldLoadCard()
    {
        if (cMasterPrefs.Instance.CurrentQuestCard >= QuestID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Marks the quest card UI active, instantiates the prefab from Resources, builds it for the
    /// given card and hands it to cQuestCard.OnOpen. The prefab must exist and carry
    /// cQuestCardBuilder, or GetComponent fails.
    /// </summary>
    public static void LoadCard(string cardPrefab, int currentCard)
    {
        cUI.activeId = cUI.UI.questCard;
        GameObject qsObj = Instantiate(Resources.Load(cardPrefab)) as GameObject;
        qsObj.GetComponent<cQuestCardBuilder>().SetQuestCard(currentCard);
        cQuestCard.OnOpen(qsObj, null, currentCard);
    }
}
