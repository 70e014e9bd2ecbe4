using UnityEngine;

/// <summary>
/// This class's aim is to convert the QuestCard data to New Quest system.
/// This is only for converting the previous data to New Quest System and will be used ones only.
/// </summary>
public static class cQuestCardConvertor
{
    //Default Tier = 1;
    private const int kDefaultQuestTier = 1;



    public static int ConvertOldQuests()
    {
        return GetConvertedUnlockQuestCount();
    }

    public static void ConvertServerQuestState()
    {

        int unlockCount = GetConvertedUnlockQuestCount();
        if (unlockCount > cMasterPrefs.Instance.CurrentQuestCard)
        {

#if UNITY_EDITOR
            Debug.LogFormat("(server conversion) - current quest was set to {0} from {1}", unlockCount, cMasterPrefs.Instance.CurrentQuestCard);
#endif
            cMasterPrefs.Instance.CurrentQuestCard = unlockCount;
        }
    }



    private static int GetConvertedUnlockQuestCount()
    {
        //***************Conver CurrentData

        int questCardToUnlock = kDefaultQuestTier;

        int pigmyUnlockCount = cQuestData.GetNumberOfSetBits(cMasterPrefs.Instance.QuestCardPigmy);
        int angryMonkeyUnlockCount = cQuestData.GetNumberOfSetBits(cMasterPrefs.Instance.QuestCardAngryMonkey);
        int fenceUnlockCount = cQuestData.GetNumberOfSetBits(cMasterPrefs.Instance.QuestCardFence);
        int spiritUnlockCount = cQuestData.GetNumberOfSetBits(cMasterPrefs.Instance.QuestCardSpirit);


        if (spiritUnlockCount > 0)
        {
            if (spiritUnlockCount < 10)
            {
                questCardToUnlock = 31 + spiritUnlockCount;
            }
            else
            {
                //unlock all spirit cards here
                questCardToUnlock = 42;
            }
        }
        else if (fenceUnlockCount > 0)
        {
            //fence has priority over angryMonkey

            if (fenceUnlockCount < 10)
            {
                questCardToUnlock = 21 + fenceUnlockCount;
            }
            else
            {
                questCardToUnlock = 32;
            }
        }
        else if (angryMonkeyUnlockCount > 0)
        {
            if (angryMonkeyUnlockCount < 10)
            {
                questCardToUnlock = 11 + angryMonkeyUnlockCount;
            }
            else
            {
                questCardToUnlock = 22;
            }
        }
        else if (pigmyUnlockCount > 0)
        {
            if (pigmyUnlockCount < 10)
            {
                questCardToUnlock = 1 + pigmyUnlockCount;
            }
            else
            {
                questCardToUnlock = 12;
            }
        }

        return questCardToUnlock;
    }

}
