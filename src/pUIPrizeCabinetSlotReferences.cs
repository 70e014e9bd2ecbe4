/*
 * Holds the labels and sell buttons for one prize cabinet slot: yellow, blue and red counts with
 * matching sell buttons, coin and bucks labels, and the prize name.
 */
using UnityEngine;

public class pUIPrizeCabinetSlotReferences : MonoBehaviour
{
    public UILabel countYellow, countBlue, countRed;

    public GameObject btnSellYellow, btnSellBlue, btnSellRed;

    public UILabel coinsLabel, bucksLabel;

	public UILabel prizeNameLbl;
}
