/*
 * Shows or hides a UI object by setting its UIAnchor's vertical relative offset to -0.12 or -40,
 * tracking the state in active; Hide also disables any TweenAnchor, and Show does not re-enable
 * it.
 */
using UnityEngine;

public class mUIBlastOut
{
    private UIAnchor anchor;
    private TweenAnchor tween;

    public bool active;

    public mUIBlastOut(GameObject ui)
    {
        // The object needs a UIAnchor, since every later method uses it.
        anchor = ui.GetComponent<UIAnchor>();
        active = true;
        tween = ui.GetComponent<TweenAnchor>();

    }

    public void Hide()
    {
        active = false;
        anchor.relativeOffset.y = -40f;
        if (tween != null)
        {
            tween.enabled = false;
        }
    }

    public void Show()
    {
        active = true;
        anchor.relativeOffset.y = -0.12f;
    }

    public void SetAnchorX(float x)
    {
        anchor.relativeOffset.x = x;
    }
}
