using UnityEngine;

/// <summary>
/// The Coin Shield power: shields rise on both sides of the table and keep coins from falling off
/// for the power's time.
/// </summary>
public static class cTableShields
{
	private static pInactiveReferences refs;
	private static float endStamp;
	private static bool active;

	public static void Initialize()
	{
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		active = false;
		SetShields(false);
	}

	public static void LaunchShields()
	{
		active = true;
		endStamp = Time.time + cData.GetShieldDuration();
		SetShields(true);
		cAudio.PlaySound(cAudio.Sound.coinShield);
	}

	public static void Tick()
	{
		if (active && Time.time >= endStamp)
		{
			active = false;
			SetShields(false);
			cTable.OpenQuedDlgs();
		}
	}

	public static bool isShieldActive()
	{
		return active;
	}

	private static void SetShields(bool on)
	{
		NGUITools.SetActive(refs.shieldLeft1, on);
		NGUITools.SetActive(refs.shieldLeft2, on);
		NGUITools.SetActive(refs.shieldLeft3, on);
		NGUITools.SetActive(refs.shieldRight1, on);
		NGUITools.SetActive(refs.shieldRight2, on);
		NGUITools.SetActive(refs.shieldRight3, on);
		NGUITools.SetActive(refs.shieldLeftWall, on);
		NGUITools.SetActive(refs.shieldRightWall, on);
	}
}
