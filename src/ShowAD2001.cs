using UnityEngine;

/// <summary>
/// Asks for an interstitial each time this object becomes active, through the alternating type-7
/// rule.
/// </summary>
public class ShowAD2001 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Because this runs in OnEnable, every re-activation counts toward the every-other-call
	/// toggle.
	/// </summary>
	private void OnEnable()
    {
        SDKManager.GetInstance().AdShowRequest_Unity(7, 1001);
    }
}
