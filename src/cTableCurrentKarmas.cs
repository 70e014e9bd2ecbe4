using UnityEngine;

//->he Karma Type and karma Fill Values for individual table will be stored in Player Prefs.

//The Karma Type and karma Fill are Two Temporary Fields since they are not tied up with any 
//of the Quest System or User Upgrades. we are using them currently for only selecting 
//The Player Currecnt Karma in the Table and displaying it in the HUD.

//->This class contains all the functions to get/Update Karma Type and karma Fill.
public static class cTableCurrentKarmas
{
    /// <summary>
    /// Get the selected karmaType of current table.
    /// </summary>
    /// <returns></returns>
    public static int GetKarmaTypeForTable(int tableId)
    {
        //get the selected karma type of current table.
        int karmaType = cMasterPrefs.Instance.TablesSelectedkarmaTypes[tableId];

        //return the valid and restricted value between the table karma limits.
        return GetValidatedKarmaTypeForTable(tableId, karmaType);
    }

    /// <summary>
    /// Get the selected karmaType of current table.
    /// </summary>
    /// <returns></returns>
    public static int GetKarmaTypeForCurrentTable()
    {
        //get the selected karma type of current table.
        // The returned type has already been forced into the range valid for the current table.
        return GetKarmaTypeForTable(cMasterPrefs.Instance.TableId);
    }

    //This function returns the restricted karmaType between the range for given tableId.
    private static int GetValidatedKarmaTypeForTable(int tableId, int karmaType)
    {
        //check for Jungle table
        if (tableId == 0)
        {
            //set respective karmaType validation limits for respective tables.
            // for jungle karmaType>=1 && < 6. this is the validation range including 5 karmas (1,2,3,4,5)
            if (karmaType < 1 || karmaType > 5)
            {
                // Table 0 allows types 1 to 5; anything outside that range is replaced by 4.
                karmaType = 4;
            }
        }

        //check for Jungle table
        if (tableId == 1)
        {
            //set respective karmaType validation limits for respective tables.
            // for jungle karmaType>=6 && < 11. this is the validation range including 5 karmas (6,7,8,9,10)
            //we are using 6to11 instead of 7 to 10 for purpose fo specifying a Lower and Upper limit for testing and later.
            if (karmaType < 6 || karmaType > 10)
            {
                // Table 1 allows types 6 to 10; anything outside that range is replaced by 6.
                // Tables with other ids are not checked at all.
                karmaType = 6;
            }
        }

        //validated karma type.
        return karmaType;
    }

    /// <summary>
    /// Set the selected karmaType of given table.
    /// </summary>
    /// <param name="tableId"></param>
    /// <param name="karmaType"></param>
    public static void SetKarmaTypeForTable(int tableId, int karmaType)
    {
        //get the selected karma types of all tables.
        int[] karmaTypesArray = cMasterPrefs.Instance.TablesSelectedkarmaTypes;

        //Validate the karma Type and set it for respective given table.
        karmaTypesArray[tableId] = GetValidatedKarmaTypeForTable(tableId, karmaType);

        //Store the changes.
        cMasterPrefs.Instance.TablesSelectedkarmaTypes = karmaTypesArray;
    }

    /// <summary>
    /// Set the selected karmaType of current table.
    /// </summary>
    /// <param name="karmaType"></param>
    public static void SetKarmaTypeForCurrentTable(int karmaType)
    {
        // Invalid types are corrected before saving, so the stored value is always inside the
        // table's range.
        SetKarmaTypeForTable(cMasterPrefs.Instance.TableId, karmaType);
    }

    /// <summary>
    /// Get the karma points of selected karma of given table.
    /// </summary>
    /// <param name="tableId"></param>
    /// <returns></returns>
    public static float GetKarmaFillForTable(int tableId)
    {
        //Get the Karma points of selected karma of given table.
        float karma = cMasterPrefs.Instance.TablesSelectedkarmaFills[tableId];

        //validate karma points.
        if (karma < 0f)
        {
            // Reads are limited to the range 0 to 100, but the stored value itself is left as it
            // is.
            karma = 0f;
        }
        else if (karma > 100f)
        {
            karma = 100f;
        }

        // For example, a stored fill of 120 is returned as 100.
        return karma;
    }

    /// <summary>
    /// Get the karma points of selected karma of given table.
    /// </summary>
    /// <param name="tableId"></param>
    /// <returns></returns>
    public static float GetKarmaFillForCurrentTable()
    {
        //Get the Karma points of selected karma of current table.
        return GetKarmaFillForTable(cMasterPrefs.Instance.TableId);
    }

    /// <summary>
    /// Set the karma points of selected karma in given table.
    /// </summary>
    /// <param name="tableId"></param>
    /// <param name="karma"></param>
    public static void SetKarmaFillForTable(int tableId, float karma)
    {
        //Get the karma points of selected karma of all tables.
        float[] karmaFillsArray = cMasterPrefs.Instance.TablesSelectedkarmaFills;
        
        //Change the karma points of selected karma in respective given table.
        karmaFillsArray[tableId] = karma;
        
        //store the changes.
        cMasterPrefs.Instance.TablesSelectedkarmaFills = karmaFillsArray;
    }

    /// <summary>
    /// Set the karma points of selected karma in given table.
    /// </summary>
    /// <param name="tableId"></param>
    /// <param name="karma"></param>
    public static void SetKarmaFillForCurrentTable(float karma)
    {
        // Nothing is clamped on write, so values outside 0 to 100 are saved and only limited when
        // read back.
        SetKarmaFillForTable(cMasterPrefs.Instance.TableId, karma);
    }


    //Updates the KarmaFill for the Current table only by passing the delta value to add or subtract the karma points.
    public static void UpdateKarmaFillForTable(int tableId, float delta)
    {
        //get the current karma points of current table.
        float karma = GetKarmaFillForTable(tableId);

        //apply the delta value to change the karma points and set it.
        SetKarmaFillForTable(tableId, karma + delta);
    }

    /// <summary>
    /// Updates the KarmaFill for the Current table only by passing the delta value to add or subtract the karma points.
    /// </summary>
    /// <param name="delta"></param>
    public static void UpdateKarmaFillForCurrentTable(float delta)
    {
        // The delta is applied to the clamped value, so the result is based on 0 to 100: a stored
        // 100 plus 10 saves 110, which reads back as 100.
        UpdateKarmaFillForTable(cMasterPrefs.Instance.TableId, delta);
    }
}
