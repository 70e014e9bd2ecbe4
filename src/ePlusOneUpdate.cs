/*
 * Floats an object upward. FloatUp moves it to the local origin and starts the climb, and each
 * frame Update raises it by 0.7 units until it passes y = 100.
 */
using UnityEngine;


public class ePlusOneUpdate : MonoBehaviour {
	
	private bool floatUp;
	
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
	
        if(floatUp)
        {
            // The flag clears once y exceeds 100, but the move below still runs in that frame, so
            // the object ends one step past 100.
            if(gameObject.transform.localPosition.y > 100)
                floatUp=false;
            
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, 
                                                             gameObject.transform.localPosition.y + 0.7f, 
                                                             gameObject.transform.localPosition.z);
        }

	}
	
	public void FloatUp()
	{
        gameObject.transform.localPosition = new Vector3(0,0,0);
        
        floatUp=true;
	}
	
}
