/*
 * Has an empty Awake, so attaching it runs no code when loaded.
 */
using UnityEngine;


public class eQuestCardSceneLoad : MonoBehaviour
{
    void Awake()
    {
    }
}
