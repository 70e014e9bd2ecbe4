/*
 * On click, records the like, opens the like page, checks the achievement and refreshes the bottom
 * banner.
 */
using UnityEngine;

public class eLikeFb : MonoBehaviour {

	void OnClick () {

		cMasterPrefs.Instance.UserLikedUsOnFb = true;
        Application.OpenURL (gSimulation.fbLikePageUrl);
		cLeaderboards.ValidateFacebookAchievement ();
		cMainMenu.UpdateBottomBanner ();
	}
}
