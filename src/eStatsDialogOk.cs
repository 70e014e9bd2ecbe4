using UnityEngine;

/// <summary>
/// On click, finds the option references object by name and hides the dialog group and its blocker.
/// </summary>
public class eStatsDialogOk : MonoBehaviour {

	void OnClick () {
        pUIOptionReferences options = GameObject.Find("UIOptionReferences").GetComponent<pUIOptionReferences>();
		NGUITools.SetActive( options.dialogGroup, false);
        NGUITools.SetActive(options.dialogBlocker, false);
	}
}
