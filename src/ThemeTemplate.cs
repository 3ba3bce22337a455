/*
 * Keeps the theme table's CSV text; storing new text resets the flag that marks the table as
 * initialized.
 */
using UnityEngine;
using System.Collections.Generic;
[System.Serializable]
public class ThemeTemplate
{
    #region ConfigData
    protected static string sCSV = "";
    protected static bool sInitialized = false;

    public static void SetSerializeCsv(string csv)
    {
        sCSV = csv;
        sInitialized = false;
    }
    #endregion
}
