using UnityEngine;

public class eSpawnEventReward : MonoBehaviour 
{
	public UILabel TimerLabel;
	
	/// <summary>
	/// Spawns the event reward once and hides the button that offered it.
	/// </summary>
	void OnClick()
	{
		cEventsManager.SpawnEventReward ();
		cMasterPrefs.Instance.ShouldShowEventRewardBtn = false;
		cHud.UpdateBottomRightBtns ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		SetTimerLabel();
	}

	void SetTimerLabel() {
		
		// Calculate the time left
		System.TimeSpan ts = cEventsManager.GetCurrentEventEndDate() - System.DateTime.Now;

		// The button is shown only while time is left; otherwise it is hidden.
		if (ts.TotalSeconds >= 0) {
			// Update the time-left
            //Code for time label in format XXd:XXh:XXm:XXs
            string timerText;
            // Under a day shows hours, minutes and seconds, for example 5h:07m:09s; a day or more
            // shows days, hours and minutes, as 2d:03h:15m.
            if (ts.Days < 1){
                timerText = string.Format("{0,2:D1}", ts.Hours);
                timerText = timerText + "h:" + string.Format("{0,2:D2}", ts.Minutes);
                timerText = timerText + "m:" + string.Format("{0,2:D2}", ts.Seconds);
                timerText = timerText + "s";
            }else{
                timerText = string.Format("{0,2:D1}", ts.Days);
                timerText = timerText + "d:" + string.Format("{0,2:D2}", ts.Hours);
                timerText = timerText + "h:" + string.Format("{0,2:D2}", ts.Minutes);
                timerText = timerText + "m";
            }
            
            TimerLabel.text = timerText;
		} else {			
			gameObject.SetActive(false);
		}
	}
}
