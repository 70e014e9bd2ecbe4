using UnityEngine;

/// <summary>
/// The need-coins dialog's own parts: the label that counts down to the next regenerated coin.
/// </summary>
public class cNeedMoreCoinsDailog : MonoBehaviour
{
	public UILabel timerText;
}
