using UnityEngine;

/// <summary>
/// The sell dialog's cancel button: closes the dialog without selling.
/// </summary>
public class ePrizeSellCancel : MonoBehaviour
{
	void OnClick()
	{
		cPrizeCabinet.HideDialog();
	}
}
