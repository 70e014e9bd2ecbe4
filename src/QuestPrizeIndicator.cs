using UnityEngine;

/// <summary>
/// Marks a prize that the current quest needs: it stays above the prize and goes with it.
/// </summary>
public class QuestPrizeIndicator : MonoBehaviour
{
	private Transform prize;

	public void Initialize(Transform prize)
	{
		this.prize = prize;
		Update();
	}

	void Update()
	{
		if (prize == null)
		{
			Destroy(gameObject);
			return;
		}
		transform.position = prize.position + Vector3.up;
	}
}
