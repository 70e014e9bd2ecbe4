/*
 * Holds a quest card's cell objects, painting fader, and the congratulation and hint panels with
 * their labels.
 */
using System.Collections.Generic;
using UnityEngine;


public class pQuestCardReferences : MonoBehaviour
{
    public List<GameObject> cellsList;
    public GameObject paintingFader;
    public GameObject congratsDescription;
    public UILabel congratsTitle;
    public UILabel congratsText;

    public GameObject hintDescription;
    public UILabel hintText;
}
