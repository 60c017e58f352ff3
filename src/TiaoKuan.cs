/*
 * Consent panel: on start it hides itself if the tongyi key in PlayerPrefs is 1. Its buttons open
 * one of two fixed web pages, agreeing stores 1 and hides the panel, and refusing quits.
 */
using UnityEngine;

public class TiaoKuan : MonoBehaviour {

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("tongyi") == 1)
        {
            gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OpenYinSi()
    {
        Application.OpenURL("http://203.0.113.10:8001/privacy/privacy_policy.html");
    }
    public void OpenYongHu()
    {
        Application.OpenURL("http://203.0.113.10:8001/privacy/user_agreement.html");
    }
    public void TongYi()
    {
        gameObject.SetActive(false);
        // A stored 1 makes Start hide the panel on every later launch.
        PlayerPrefs.SetInt("tongyi", 1);
    }
    public void BuTongYi()
    {
        Application.Quit();
    }
}
