using UnityEngine;

public class eRotateParrot : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        
        // Need to set object's Y axis angle to positive 90 degrees.  The x and z angles do not change.
        transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, 90, transform.rotation.eulerAngles.z);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
