using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns coins of an overfull table into burnt (zombie) coins, which bank like plain coins.
/// </summary>
public class ZombieHelper : MonoBehaviour
{
	public GameObject zombieWarning;

	public void Zombify(List<GameObject> coins)
	{
		foreach (GameObject coin in coins)
		{
			Vector3 position = coin.transform.position;
			Quaternion rotation = coin.transform.rotation;
			Destroy(coin);
			cSpawner.DoSpawn(cSpawner.coinRefData.coinTypeBurnt, position, rotation, true);
		}
	}
}
