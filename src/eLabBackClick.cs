/*
 * Sends ShowHud(true) and ShowLab(false) messages to the hud object, reaching any of its
 * components that define those methods.
 */
using UnityEngine;

public class eLabBackClick  : MonoBehaviour 
{
	public GameObject hud;
	
    private void OnClick()
    {
        hud.SendMessage("ShowHud", true);
        hud.SendMessage("ShowLab", false);
    }
}
