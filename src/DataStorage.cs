/*
 * Wraps PlayerPrefs in typed getters and setters for four cup, four ice-cream and four chocolate
 * ids, three colour channels and a restart flag, each under its own constant key.
 */
using UnityEngine;

public static class DataStorage
{
    /// <summary>
    /// Other code can use these constants to read or delete the same entries; changing a string
    /// orphans values already saved under the old key.
    /// </summary>
    public const string CUP_ID1 = "CUP_ID1";
    public const string CUP_ID2 = "CUP_ID2";
    public const string CUP_ID3 = "CUP_ID3";
    public const string CUP_ID4 = "CUP_ID4";

    public const string ICECREAM_ID1 = "ICECREAM_ID1";
    public const string ICECREAM_ID2 = "ICECREAM_ID2";
    public const string ICECREAM_ID3 = "ICECREAM_ID3";
    public const string ICECREAM_ID4 = "ICECREAM_ID4";

    public const string CHOCOLATE_ID1 = "CHOCOLATE_ID1";
    public const string CHOCOLATE_ID2 = "CHOCOLATE_ID2";
    public const string CHOCOLATE_ID3 = "CHOCOLATE_ID3";
    public const string CHOCOLATE_ID4 = "CHOCOLATE_ID4";

    public const string R = "R";
    public const string G = "G";
    public const string B = "B";

    public const string ISRESTARTED = "ISRESTARTED";

    public static void SetCup1_id(int id)
    {
        PlayerPrefs.SetInt(CUP_ID1, id);
    }
    public static int GetCup1_id()
    {
        // An unset cup id reads as 0, the GetInt default, so it cannot be told apart from a saved
        // id of 0.
        return PlayerPrefs.GetInt(CUP_ID1);
    }
    public static void SetCup2_id(int id)
    {
        PlayerPrefs.SetInt(CUP_ID2, id);
    }
    public static int GetCup2_id()
    {
        return PlayerPrefs.GetInt(CUP_ID2);
    }
    public static void SetCup3_id(int id)
    {
        PlayerPrefs.SetInt(CUP_ID3, id);
    }
    public static int GetCup3_id()
    {
        return PlayerPrefs.GetInt(CUP_ID3);
    }
    public static void SetCup4_id(int id)
    {
        PlayerPrefs.SetInt(CUP_ID4, id);
    }
    public static int GetCup4_id()
    {
        return PlayerPrefs.GetInt(CUP_ID4);
    }

    public static void SetIcreCream1_id(int id)
    {
        PlayerPrefs.SetInt(ICECREAM_ID1, id);
    }
    public static int GetIcreCream1_id()
    {
        // Like the cup ids, an ice-cream id that was never saved reads back as 0.
        return PlayerPrefs.GetInt(ICECREAM_ID1);
    }
    public static void SetIcreCream2_id(int id)
    {
        PlayerPrefs.SetInt(ICECREAM_ID2, id);
    }
    public static int GetIcreCream2_id()
    {
        return PlayerPrefs.GetInt(ICECREAM_ID2);
    }
    public static void SetIcreCream3_id(int id)
    {
        PlayerPrefs.SetInt(ICECREAM_ID3, id);
    }
    public static int GetIcreCream3_id()
    {
        return PlayerPrefs.GetInt(ICECREAM_ID3);
    }
    public static void SetIcreCream4_id(int id)
    {
        PlayerPrefs.SetInt(ICECREAM_ID4, id);
    }
    public static int GetIcreCream4_id()
    {
        return PlayerPrefs.GetInt(ICECREAM_ID4);
    }
    //////////////// Chocolate
    public static void SetChocolate1_id(int id)
    {
        PlayerPrefs.SetInt(CHOCOLATE_ID1, id);
    }
    public static int GetChocolate1_id()
    {
        // Chocolate ids default to -1 instead, so an unset slot differs from id 0; before
        // SetChocolate1_id is ever called, this returns -1.
        return PlayerPrefs.GetInt(CHOCOLATE_ID1, -1);
    }
    public static void SetChocolate2_id(int id)
    {
        PlayerPrefs.SetInt(CHOCOLATE_ID2, id);
    }
    public static int GetChocolate2_id()
    {
        return PlayerPrefs.GetInt(CHOCOLATE_ID2, -1);
    }
    public static void SetChocolate3_id(int id)
    {
        PlayerPrefs.SetInt(CHOCOLATE_ID3, id);
    }
    public static int GetChocolate3_id()
    {
        return PlayerPrefs.GetInt(CHOCOLATE_ID3, -1);
    }
    public static void SetChocolate4_id(int id)
    {
        PlayerPrefs.SetInt(CHOCOLATE_ID4, id);
    }
    public static int GetChocolate4_id()
    {
        return PlayerPrefs.GetInt(CHOCOLATE_ID4, -1);
    }
    ///////////// ColorPicker
    public static void SetRed_id(float id)
    {
        PlayerPrefs.SetFloat(R, id);
    }
    public static float GetRed_id()
    {
        // A channel that was never saved reads as 0f.
        return PlayerPrefs.GetFloat(R);
    }
    public static void SetGreen_id(float id)
    {
        PlayerPrefs.SetFloat(G, id);
    }
    public static float GetGreen_id()
    {
        return PlayerPrefs.GetFloat(G);
    }
    public static void SetBlue_id(float id)
    {
        PlayerPrefs.SetFloat(B, id);
    }
    public static float GetBlue_id()
    {
        return PlayerPrefs.GetFloat(B);
    }
    ///////////// Restart
    public static void SetRestart(bool isRestart)
    {
        // Stored as 1 or 0 because PlayerPrefs has no boolean type.
        if (isRestart)
            PlayerPrefs.SetInt(ISRESTARTED, 1);
        else
            PlayerPrefs.SetInt(ISRESTARTED, 0);
    }
    public static bool GetRestart()
    {
        // Only exactly 1 counts as true; a missing key, 0 or any other stored int such as 2 gives
        // false.
        if (PlayerPrefs.GetInt(ISRESTARTED, 0) == 1)
            return true;
        else
            return false;
    }
}
