/*
 * Runs a dropped gift box's landing sequence. The first collision plays a sound and starts a timed
 * chain. After 0.5 s the box animation starts, the first child's mesh collider is turned off and
 * the Rigidbody removed; 0.8 s later a prize spawns at the box. Once the animation stops, Update
 * keeps playing the scale tween until TweenFinish clears the flag and destroys the box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class eGiftBoxAnimation : MonoBehaviour 
{
    bool animationOn;
    /// <summary>
    /// Ensures only the first collision starts the sequence.
    /// </summary>
    private bool isCollision = false;
    List<GameObject> childsOfGameobject = new List<GameObject>();
	
	void OnCollisionEnter(Collision collision)
	{    
        if (!isCollision)
        {
            cAudio.PlaySound(cAudio.Sound.dropBox);
            StartCoroutine("PlayAnimation");
            isCollision = true;
        }
	}

    void Update()
    {        
        // Plays the tween every frame while animationOn is set and the animation has stopped; only
        // TweenFinish ends this.
        if (!GetComponent<Animation>().isPlaying && animationOn)
        {
            gameObject.GetComponent<TweenScale>().Play(true);
        }
    }

    IEnumerator PlayAnimation()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.GetComponent<Animation>().Play();
        // With its Rigidbody removed, physics no longer moves the box during the animation, and
        // the child's collider no longer collides.
        gameObject.transform.GetChild(0).GetComponent<MeshCollider>().enabled = false;
        Destroy(gameObject.GetComponent<Rigidbody>());
        animationOn = true;
        StartCoroutine("AddPrize");
    }

    IEnumerator AddPrize()
    {
        yield return new WaitForSeconds(0.8f);
        cBanker.doRecordCoins = true;        
        cSpawner.AddPrize(gameObject.transform.position, false);
    }
	
	/// <summary>
	/// Collects the box, each direct child, and the first child of any child that has one; deeper
	/// descendants are left out.
	/// </summary>
	private List<GameObject> GetAllBoxComponents(GameObject box)
	{
		List<GameObject> allChilds = new List<GameObject>();
		allChilds.Add(box);
		foreach (Transform child in box.transform)
					{
						allChilds.Add(child.gameObject);
						if (child.childCount > 0)
						{
							allChilds.Add(child.GetChild(0).gameObject);
						}
					}
		return allChilds;
	}

    /// <summary>
    /// Ends the Update tween loop and removes the box.
    /// </summary>
    public void TweenFinish()
    {
        animationOn = false;
        Destroy(gameObject);
    }

}
