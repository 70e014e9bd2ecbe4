/*
 * On click, reports the coin score to the leaderboards, then opens the leaderboard or achievements
 * screen depending on clickType.
 */
using UnityEngine;

public class eHallOfFamePick : MonoBehaviour
{
    public enum ClickType
    {
        Leaderboards,
        Achievements
    }

    public ClickType clickType;

    private void OnClick()
    {
        cLeaderboards.ReportCoinScore();

        if (clickType == ClickType.Leaderboards)
            cLeaderboards.ShowLeaderboard();
        else if (clickType == ClickType.Achievements)
            cLeaderboards.ShowAchievements();
    }
}
