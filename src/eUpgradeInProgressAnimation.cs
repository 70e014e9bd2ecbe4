/*
 * Plays this object's TweenRotation forward once at Start, so the object must carry that
 * component.
 */
using UnityEngine;

public class eUpgradeInProgressAnimation : MonoBehaviour
{
    private TweenRotation tween = null;

    #region Private Methods

    void Start()
    {
        tween = gameObject.GetComponent<TweenRotation>();

        Rotate();
    }

    private void Rotate()
    {
        tween.Play(true);
    }
    #endregion
}
