/*
 * Triggers a single comet impact on the table at the first collision with anything not tagged
 * burntCoin; later collisions do nothing.
 */
using UnityEngine;

public class eCometLand : MonoBehaviour 
{
    private bool impactTriggered = false;

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "burntCoin")
            return;

        if (!impactTriggered)
        {
            cTable.CometImpact();
            impactTriggered = true;
        }
    }
}
