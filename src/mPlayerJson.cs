/*
 * Bundles an mPlayer, its mPlayerExt and a user id into one serializable object.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;

[Serializable]
public class mPlayerJson
{
    public mPlayer player = new mPlayer();

    public mPlayerExt playerExt = new mPlayerExt();

    public string userId = string.Empty;

    public mPlayerJson() { }

}
