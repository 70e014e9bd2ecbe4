using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The blast-outs: a banked coin or chip pops its counter up on the HUD where it was banked, and it
/// drops away again after a moment.
/// </summary>
public static class cBlastOuts
{
	public const float kShowTime = 2f;

	public static pBlastOutReferences refs;

	private static readonly Dictionary<GameObject, mUIBlastOut> blastOuts = new Dictionary<GameObject, mUIBlastOut>();
	private static readonly Dictionary<GameObject, float> shownAt = new Dictionary<GameObject, float>();

	public static void Initialize()
	{
		refs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>().uiMainHudBlastOuts.GetComponent<pBlastOutReferences>();
		blastOuts.Clear();
		shownAt.Clear();
		ResetAll();
	}

	/// <summary>
	/// Shows the container with the counter at x (0 to 1 along the collect edge).
	/// </summary>
	public static void Show(GameObject container, GameObject counter, int count, float x)
	{
		if (counter != null)
		{
			counter.GetComponent<UILabel>().text = "+" + count;
		}
		mUIBlastOut blastOut = Get(container);
		blastOut.SetAnchorX(x);
		blastOut.Show();
		shownAt[container] = Time.time;
	}

	private static mUIBlastOut Get(GameObject container)
	{
		if (!blastOuts.TryGetValue(container, out mUIBlastOut blastOut))
		{
			blastOut = new mUIBlastOut(container);
			blastOuts[container] = blastOut;
		}
		return blastOut;
	}

	public static void Tick()
	{
		foreach (KeyValuePair<GameObject, float> shown in new List<KeyValuePair<GameObject, float>>(shownAt))
		{
			if (Time.time - shown.Value >= kShowTime)
			{
				Get(shown.Key).Hide();
				shownAt.Remove(shown.Key);
			}
		}
	}

	public static void ResetAll()
	{
		foreach (mUIBlastOut blastOut in blastOuts.Values)
		{
			blastOut.Hide();
		}
		shownAt.Clear();
	}
}
