using UnityEngine;

/// <summary>
/// The player's coin balance, kept across launches under the "Coin" preference.
/// </summary>
public static class PersistenData {

    public static int Coin
    {
        get { return PlayerPrefs.GetInt("Coin"); }
        set { PlayerPrefs.SetInt("Coin", value); }
    }
}
