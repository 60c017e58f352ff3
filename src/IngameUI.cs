using UnityEngine;

/// <summary>
/// The in-game UI; SDKManager doubles the coins through it when a double-coin ad is clicked.
/// </summary>
public class IngameUI : MonoBehaviour {

    public static IngameUI instance;

    void Awake () {
        instance = this;
    }
    public void x2Coin2()
    {
        PersistenData.Coin *= 2;
    }
}
