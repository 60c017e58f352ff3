using UnityEngine;

/// <summary>
/// The "watch a video to continue" panel; SDKManager revives through it when the full-screen video
/// closes.
/// </summary>
public class WatchVideoContinue : MonoBehaviour {

    public static WatchVideoContinue instance;

    void Awake () {
        instance = this;
    }
    /// <summary>
    /// Revives the player: closing the panel lets play go on.
    /// </summary>
    public void WatchAdsToRevive2()
    {
        gameObject.SetActive(false);
    }
}
