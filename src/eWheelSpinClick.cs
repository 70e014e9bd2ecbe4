using UnityEngine;

public class eWheelSpinClick : MonoBehaviour
{
	/// <summary>
	/// Spins the wheel, or offers more tokens when none are left.
	/// </summary>
	void OnClick()
	{
		cWheel.Spin();
	}
}
