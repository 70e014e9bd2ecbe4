/*
 * Keeps one karma type and one karma fill per table, in arrays of five indexed by table id, plus a
 * Facebook like flag. Load reads both arrays as XML from PlayerPrefs. When a key is absent, or
 * when LoadExt2FromServerResponse runs, both start from zeroed arrays and only the current table's
 * slot is seeded from gPlayer.data. gPlayer.dataExt.tableId must therefore be loaded first and lie
 * between 0 and 4.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Generic;

public class mPlayerExt2
{
    private const string kStringNotFound = "kStringNotFound";
    private const int MaxTables = 5;
    public bool userLikedUsOnFb = false;

    public int[] karmaTypes = new int[MaxTables];
    private const string kKarmaTypes = "kKarmaTypes";

    public float[] karmaFills = new float[MaxTables];
    private const string kKarmaFills = "kKarmaFills";


    private const string kUserLikedUsOnFb = "kUserLikedUsOnFb";


    public mPlayerExt2() { }

    public void Load()
    {
        LoadKarmaTypes();
        LoadKarmaFills();
        userLikedUsOnFb = cUtils.LoadBool(kUserLikedUsOnFb);
    }

    private void LoadKarmaTypes()
    {
        string xmlResult = PlayerPrefs.GetString(kKarmaTypes, kStringNotFound);
        if (xmlResult == kStringNotFound)
        {
            karmaTypes = new int[MaxTables];
            karmaTypes[gPlayer.dataExt.tableId] = gPlayer.data.karmaType;
        }
        else
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(int[]));
            StringReader stringReader = new StringReader(xmlResult);
            // The deserialized length comes from the stored XML and may differ from MaxTables.
            karmaTypes = (int[])xmlSerializer.Deserialize(stringReader);
        }
    }

    private void LoadKarmaFills()
    {
        string xmlResult = PlayerPrefs.GetString(kKarmaFills, kStringNotFound);
        if (xmlResult == kStringNotFound)
        {
            karmaFills = new float[MaxTables];
            karmaFills[gPlayer.dataExt.tableId] = gPlayer.data.karma;
        }
        else
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(float[]));
            StringReader stringReader = new StringReader(xmlResult);
            karmaFills = (float[])xmlSerializer.Deserialize(stringReader);
        }
    }

    /// <summary>
    /// Rebuilds both arrays from the current gPlayer.data values, matching the absent-key path, and
    /// leaves userLikedUsOnFb unchanged.
    /// </summary>
    public void LoadExt2FromServerResponse(Dictionary<string, object> user_data)
    {
        SetDefaultData();

        karmaTypes[gPlayer.dataExt.tableId] = gPlayer.data.karmaType;
        karmaFills[gPlayer.dataExt.tableId] = gPlayer.data.karma;
    }

    public void SetDefaultData()
    {
        karmaTypes = new int[MaxTables];
        karmaFills = new float[MaxTables];
    }

}
