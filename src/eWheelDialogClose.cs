using UnityEngine;

public class eWheelDialogClose : MonoBehaviour
{
	/// <summary>
	/// Hides the won or no-tokens dialog of the wheel.
	/// </summary>
	void OnClick()
	{
		cWheel.HideDialog();
	}
}
