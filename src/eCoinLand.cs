/*
 * Plays one landing sound per coin, using the coin's pCoinState to remember an earlier bounce.
 * This component removes itself once that sound has played.
 */
using UnityEngine;

public class eCoinLand : MonoBehaviour
{

	void OnCollisionEnter(Collision collision)
	{
		pCoinState coinState = gameObject.GetComponent<pCoinState>();
		if (coinState == null)
			return;
		
		if (!coinState.canPlaySound)
			return;

		bool isJump = false;
		ContactPoint[] contacts = collision.contacts;

		// A first contact above y = 0 counts as a jump: it plays the pre-drop sound and arms the
		// long drop. A later jump contact while armed matches no branch and plays nothing.
		if(contacts[0].point.y > 0)
			isJump = true;

		#region new alg

		if (isJump && !coinState.playLongDropSound)
		{
			cAudio.PlaySound(cAudio.Sound.preDrop);
			coinState.playLongDropSound = true;
		}
		else if (!isJump && coinState.playLongDropSound)
		{
			cAudio.PlaySound(cAudio.Sound.coinDropLong);
			// Clearing canPlaySound and destroying this component stop any further landing sounds
			// for this coin.
			coinState.canPlaySound = false;
			Destroy (gameObject.GetComponent<eCoinLand>());
		}
		else if (!isJump)
		{
			cAudio.PlaySound(cAudio.Sound.coinDropShort);
			coinState.canPlaySound = false;
			Destroy (gameObject.GetComponent<eCoinLand>());
		}
		#endregion
            
	}
	
}
