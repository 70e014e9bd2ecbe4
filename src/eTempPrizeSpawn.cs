/*
 * Spawns a prize through the spawner each time the object is clicked.
 */
using UnityEngine;

public class eTempPrizeSpawn : MonoBehaviour
{
    void OnClick()
    {
        cSpawner.SpawnPrize();
    }
}
