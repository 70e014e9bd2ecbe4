/*
 * Holds a list of cell objects; its empty Start does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardCannonReferences : MonoBehaviour
{
    public List<GameObject> cellsList;

    void Start()
    {
    }
}
