/*
 * On Awake, as the quest scene loads, runs cQuest.OnOpen.
 */
using UnityEngine;

public class eQuestSceneLoad : MonoBehaviour
{
    void Awake()
    {
        cQuest.OnOpen();
    }
}
