/*
 * Connects the game to an Android ad layer through the current Unity activity. One persistent
 * instance, kept by Awake, registers ad slots in Start by calling Java methods on the activity,
 * picking the slot set from the symbol field, and schedules a repeating banner request. Game code
 * then asks for ads through AdShowRequest_Unity with a type number and a slot ID. The slot numbers
 * registered in Start (1 with UInitBanner, 1001 and 2001 for interstitials, 3001 with UInitReward,
 * 4001 with UInitFullScreenVideo) are the same numbers the show requests and onAdClose use. The
 * public on-prefixed handlers take an object payload, log it, and some read and clear PlayerPrefs
 * flags to grant coins, doubling or a revive.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// The current Android activity, fetched once in Start and read by ShowToast and onAdFailed; it
    /// stays null off Android and until Start has run. AdShowRequest_Unity and Quit_Unity fetch
    /// their own copy instead, so they do not depend on this field.
    /// </summary>
    private AndroidJavaObject ao;
    /// <summary>
    /// Returns the instance that Awake registered; if none is registered yet, a new one is
    /// constructed and stored. ShowB goes through here rather than using this, so every banner
    /// request reaches the registered instance.
    /// </summary>
    public static SDKManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SDKManager();
        }
        return instance;
    }
    /// <summary>
    /// Set by the first Awake to run; any later copy finds it non-null and destroys itself.
    /// </summary>
    private static SDKManager instance;
    void Awake()
    {
        gameObject.name = "SDKManager";
        // Keeps only the first manager: an extra copy, for example one placed in a scene loaded
        // later, is destroyed at once, while the first is kept across scene loads so its ao field
        // and its scheduled ShowB calls survive.
        if (instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }
    // Use this for initialization
    void Start()
    {
        // Everything below runs only on Android; on other platforms no slot is registered and
        // ShowB is never scheduled.
        if (Application.platform == RuntimePlatform.Android)
        {
            // The UnityPlayer class handle is disposed at the end of the using block, but the
            // activity object taken from it stays in ao for later calls.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                ao = jc.GetStatic<AndroidJavaObject>("currentActivity");
                // At most one branch runs, chosen by the symbol field. Within every branch each
                // kind of ad uses the same slot number and a limit of 2; branches differ in which
                // kinds they register, the Java method names, the ad and open IDs, and how ShowB
                // is scheduled. If no branch matches, nothing is registered and no banner is
                // requested.
                if (symbol == "OPPO")
                {
                    // The first branch fills both four-element arrays before handing each whole
                    // array to InitializeAds2, so each of its two interstitial slots gets four IDs
                    // at once.
                    adnum_1[0] = "65998";
                    adnum_1[1] = "65999";
                    adnum_1[2] = "66000";
                    adnum_1[3] = "66001";
                    adnum_2[0] = "66002";
                    adnum_2[1] = "66003";
                    adnum_2[2] = "66004";
                    adnum_2[3] = "66005";
                    InitializeAds2("UInitMultipleNativeInterstitialAd", ao, adnum_1, "675", 1001, 2);
                    InitializeAds2("UInitMultipleNativeInterstitialAd", ao, adnum_2, "674", 2001, 2);
                }
                else if (symbol == "VIVO")
                {
                    InitializeAds("UInitInterstitialAd", ao, "VIVO_INTERSTITIAL_AD_ID_1", "773", 1001, 2);
                    InitializeAds("UInitInterstitialAd", ao, "VIVO_INTERSTITIAL_AD_ID_2", "774", 2001, 2);
                }
                else if (symbol == "XIAOMI")
                {
                    InitializeAds("UInitInterstitialAd", ao, "XIAOMI_INTERSTITIAL_AD_ID_1", "3340", 1001, 2);
                    InitializeAds("UInitInterstitialAd", ao, "XIAOMI_INTERSTITIAL_AD_ID_2", "3328", 2001, 2);
                    InitializeAds("UInitReward", ao, "XIAOMI_REWARD_AD_ID", "3330", 3001, 2);
                    InitializeAds("UInitBanner", ao, "XIAOMI_BANNER_AD_ID", "3329", 1, 2);
                    // Here the banner is requested once, 1.5 seconds after start; branches using
                    // InvokeRepeating re-request it every 60, 15 or 10 seconds, and the first two
                    // branches do not schedule it at all.
                    Invoke("ShowB", 1.5f);
                }
                else if (symbol == "SHUNWAN")
                {
                    InitializeAds("UInitInterstitialAd", ao, "3331", "3331", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6361", "6361", 4001, 2);
                    InitializeAds("UInitReward", ao, "3333", "3333", 3001, 2);
                    InitializeAds("UInitBanner", ao, "3332", "3332", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "YYH")
                {
                    InitializeAds("UInitInterstitialAd", ao, "3334", "3334", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6362", "6362", 4001, 2);
                    InitializeAds("UInitReward", ao, "3336", "3336", 3001, 2);
                    InitializeAds("UInitBanner", ao, "3335", "3335", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "KUPAO")
                {
                    InitializeAds("UInitInterstitialAd", ao, "5951", "5951", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "5948", "5948", 4001, 2);
                    InitializeAds("UInitReward", ao, "5926", "5926", 3001, 2);
                    InitializeAds("UInitBanner", ao, "5949", "5949", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "2345")
                {
                    // In this pattern both UInitInterstitialAd2 calls pass the same ad ID with
                    // different open IDs for slots 1001 and 2001, and initInterstitialAd2_Over is
                    // called with that shared ad ID only after both are registered.
                    InitializeAds("UInitInterstitialAd2", ao, "3343", "3343", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "3343", "3337", 2001, 2);
                    ao.Call("initInterstitialAd2_Over", "3343");
                    InitializeAds("UInitFullScreenVideo", ao, "5046", "5046", 4001, 2);
                    InitializeAds("UInitReward", ao, "3339", "3339", 3001, 2);
                    InitializeAds("UInitBanner", ao, "3338", "3338", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "NOKIA")
                {
                    InitializeAds("UInitInterstitialAd", ao, "3935", "3935", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6363", "6363", 4001, 2);
                    InitializeAds("UInitReward", ao, "3937", "3937", 3001, 2);
                    InitializeAds("UInitBanner", ao, "3938", "3938", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "AQY")
                {
                    InitializeAds("UInitInterstitialAd2", ao, "4538", "4538", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "4538", "4537", 2001, 2);
                    ao.Call("initInterstitialAd2_Over", "4538");
                    InitializeAds("UInitFullScreenVideo", ao, "4772", "4772", 4001, 2);
                    InitializeAds("UInitReward", ao, "4540", "4540", 3001, 2);
                    InitializeAds("UInitBanner", ao, "4539", "4539", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "jvfeng")
                {
                    InitializeAds("UInitInterstitialAd2", ao, "4575", "4575", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "4575", "4567", 2001, 2);
                    ao.Call("initInterstitialAd2_Over", "4575");
                    InitializeAds("UInitFullScreenVideo", ao, "5602", "5602", 4001, 2);
                    InitializeAds("UInitReward", ao, "4577", "4577", 3001, 2);
                    InitializeAds("UInitBanner", ao, "4576", "4576", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 60f);
                }
                else if (symbol == "7723")
                {
                    // Here the full-screen video is registered before initInterstitialAd2_Over,
                    // which still follows both interstitial registrations.
                    InitializeAds("UInitInterstitialAd2", ao, "5119", "5119", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "5119", "5114", 2001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "5118", "5118", 4001, 2);
                    ao.Call("initInterstitialAd2_Over", "5119");
                    InitializeAds("UInitReward", ao, "5121", "5121", 3001, 2);
                    InitializeAds("UInitBanner", ao, "5120", "5120", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 10f);
                }
                else if (symbol == "CHUIZI")
                {
                    InitializeAds("UInitInterstitialAd2", ao, "5303", "5303", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "5303", "5302", 2001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "5300", "5300", 4001, 2);
                    ao.Call("initInterstitialAd2_Over", "5303");
                    InitializeAds("UInitReward", ao, "5301", "5301", 3001, 2);
                    InitializeAds("UInitBanner", ao, "5299", "5299", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 10f);
                }
                else if (symbol == "MEITU")
                {
                    // This branch calls ULogin with the activity before registering any ad slot.
                    ao.Call("ULogin", ao);
                    InitializeAds("UInitInterstitialAd2", ao, "5297", "5297", 1001, 2);
                    InitializeAds("UInitInterstitialAd2", ao, "5297", "5298", 2001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "5296", "5296", 4001, 2);
                    ao.Call("initInterstitialAd2_Over", "5297");
                    InitializeAds("UInitReward", ao, "5295", "5295", 3001, 2);
                    InitializeAds("UInitBanner", ao, "5294", "5294", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 10f);
                }
                else if (symbol == "FXXZ")
                {
                    InitializeAds("UInitInterstitialAd", ao, "6284", "6284", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6286", "6286", 4001, 2);
                    InitializeAds("UInitReward", ao, "6287", "6287", 3001, 2);
                    InitializeAds("UInitBanner", ao, "6285", "6285", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 10f);
                }
                else if (symbol == "HAIXIN")
                {
                    InitializeAds("UInitInterstitialAd", ao, "6608", "6608", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6610", "6610", 4001, 2);
                    InitializeAds("UInitReward", ao, "6611", "6611", 3001, 2);
                    InitializeAds("UInitBanner", ao, "6609", "6609", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "WZXQ")
                {
                    InitializeAds("UInitInterstitialAd", ao, "6790", "6790", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6792", "6792", 4001, 2);
                    InitializeAds("UInitReward", ao, "6793", "6793", 3001, 2);
                    InitializeAds("UInitBanner", ao, "6791", "6791", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                    StartCoroutine(ShowFull());
                }
                else if (symbol == "QR")
                {
					InitializeAds("UInitInterstitialAd", ao, "6790", "6790", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6792", "6792", 4001, 2);
                    InitializeAds("UInitReward", ao, "6793", "6793", 3001, 2);
                    InitializeAds("UInitBanner", ao, "6807", "6807", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                    StartCoroutine(ShowFull());
                }
                else if (symbol == "快看")
                {
                    InitializeAds("UInitInterstitialAd", ao, "6972", "6972", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "6974", "6974", 4001, 2);
                    InitializeAds("UInitReward", ao, "6975", "6975", 3001, 2);
                    InitializeAds("UInitBanner", ao, "6973", "6973", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "7723-分")
                {
                    InitializeAds("UInitInterstitialAd", ao, "7434", "7434", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "7436", "7436", 4001, 2);
                    InitializeAds("UInitReward", ao, "7437", "7437", 3001, 2);
                    InitializeAds("UInitBanner", ao, "7435", "7435", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "虫虫")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8281", "8281", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8283", "8283", 4001, 2);
                    InitializeAds("UInitReward", ao, "8284", "8284", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8282", "8282", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "3DM")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8509", "8509", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8511", "8511", 4001, 2);
                    InitializeAds("UInitReward", ao, "8512", "8512", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8510", "8510", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "侠客")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8646", "8646", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8648", "8648", 4001, 2);
                    InitializeAds("UInitReward", ao, "8649", "8649", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8647", "8647", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "聚丰分")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8908", "8908", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8910", "8910", 4001, 2);
                    InitializeAds("UInitReward", ao, "8911", "8911", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8909", "8909", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "酷安")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8923", "8923", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8925", "8925", 4001, 2);
                    InitializeAds("UInitReward", ao, "8926", "8926", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8924", "8924", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
                else if (symbol == "英雄之路7723")
                {
                    InitializeAds("UInitInterstitialAd", ao, "8949", "8949", 1001, 2);
                    InitializeAds("UInitFullScreenVideo", ao, "8951", "8951", 4001, 2);
                    InitializeAds("UInitReward", ao, "8952", "8952", 3001, 2);
                    InitializeAds("UInitBanner", ao, "8950", "8950", 1, 2);
                    InvokeRepeating("ShowB", 1.5f, 15f);
                }
            }
        }
    }
    IEnumerator ShowFull()
    {
        yield return new WaitForSeconds(3);
    }
    private float timerFull;
    void Update()
    {
        timerFull += Time.deltaTime;
        if (timerFull > 120)
        {
            timerFull = 0;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            
        }
    }
    /// <summary>
    /// Requests type 1 (show banner) with ID 1. Start schedules this method through Invoke or
    /// InvokeRepeating by its name string, so renaming it stops the banner schedule without a
    /// compile error.
    /// </summary>
    public void ShowB()
    {
        GetInstance().AdShowRequest_Unity(1, 1);
        Debug.LogError("ShowB");
    }
    /// <summary>
    /// Private and assigned only here, so this value alone decides which Start branch runs and
    /// which Quit_Unity path is taken; with the current value Start takes its last branch and
    /// Quit_Unity ends in Application.Quit.
    /// </summary>
    private string symbol = "英雄之路7723"; 
    /// <summary>
    /// Four ad IDs for each of the two slots registered through InitializeAds2; they are filled in
    /// only one Start branch.
    /// </summary>
    string[] adnum_1 = new string[4];
    string[] adnum_2 = new string[4];
    /// <summary>
    /// Calls the Java method named by Method on the activity, passing the activity itself first,
    /// then the ad ID, open ID, slot number and show limit. Unity picks the Java method by its name
    /// and the argument types, so the Java side needs a matching signature.
    /// </summary>
    void InitializeAds(string Method, AndroidJavaObject ao, string adId, string openId, int slot, int limit)
    {
        ao.Call(Method, ao, adId, openId, slot, limit);
    }
    /// <summary>
    /// Same as InitializeAds except that the ad IDs arrive as a string array, so the Java method
    /// needs an array parameter in that position.
    /// </summary>
    void InitializeAds2(string Method, AndroidJavaObject ao, string[] adId, string openId, int slot, int limit)
    {
        ao.Call(Method, ao, adId, openId, slot, limit);
    }

    /// <summary>
    /// Uses the ao field, so it works only after Start has run on Android.
    /// </summary>
    public void ShowToast(string msg = "")
    {
        ao.Call("showToast", msg);
    }
    public void showAd(int ID = 0)
    {
        string channel = ao.Call<string>("getChannel");
        switch (channel)
        {
            case "oppo":
                {
                    break;
                }
            case "vivo":
                {
                    break;
                }
            case "4399":
                break;
            default:
                {
                    break;
                }
        }
    }
    /// <summary>
    /// 1显示banner，2隐藏banner，3显示插屏，4显示积分墙,5显示激励视频,6显示全屏视频
    /// </summary>
    public void AdShowRequest_Unity(ushort Type, int ID = 0)
    {
        Debug.Log("调用广告了     "+Type+"   "+ID);
        // Off Android the request is only logged.
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                // Fetched anew on every call instead of read from ao, so requests made before
                // Start or from a different instance still reach the activity.
                AndroidJavaObject ao = jc.GetStatic<AndroidJavaObject>("currentActivity");
                if (ao != null)
                {
                    // Type values with no branch below, such as 0 or anything above 8, do nothing.
                    if (Type == 1)//显示banner
                    {
                        ao.Call("UShowBanner");
                    }
                    else if (Type == 2)//隐藏banner
                    {
                        ao.Call("UCloseBanner");
                    }
                    else if (Type == 3)//显示插屏
                    {
                        Debug.Log("执行插屏   " + ID);
                        // The ID goes to Java unchanged; the interstitial slots registered in
                        // Start are 1001 and 2001.
                        ao.Call("UShowInterstitialAd", ID);
                    }
                    else if (Type == 4)//积分墙
                    {
                        ao.Call("UShowInterstitialAd2", ID);
                    }
                    else if (Type == 5)//奖励视频
                    {
                        Debug.Log("执行激励视频：" + ID);
                        ao.Call("UShowReward", ID);
                    }
                    else if (Type == 8)
                    {
                        // Type 8 always shows slot 4001 and skips the counter that type 6 applies.
                        ao.Call("UShowFullScreenVideo", 4001);
                    }
                    else if (Type == 6)//全屏视频
                    {
                        // With ID 4001 the video is rationed by a counter in PlayerPrefs, so it
                        // persists across sessions. A missing key reads as 0, so the first call
                        // shows the video, sets 3 and decrements to 2; the next two calls count
                        // down to 1 and 0 without showing, and the fourth call shows it again. The
                        // video therefore appears on the first call and on every third call after
                        // that.
                        if (ID == 4001)
                        {
                            if (PlayerPrefs.GetInt("结算") == 0)
                            {
                                ao.Call("UShowFullScreenVideo", 4001);
                                PlayerPrefs.SetInt("结算", 3);
                            }
                            PlayerPrefs.SetInt("结算", PlayerPrefs.GetInt("结算") - 1);
                        }
                        else
                        {
                            // Any other ID still shows slot 4001; the ID passed is ignored.
                            ao.Call("UShowFullScreenVideo", 4001);
                        }
                    }
                    else if (Type == 7)//抽插
                    {
                        // With ID 1001 a persistent flag alternates, so the interstitial shows on
                        // every other call: 0 shows it and sets 1, while 1 only resets to 0. A
                        // missing key reads as 0, so the first call shows.
                        if (ID == 1001)
                        {
                            if (PlayerPrefs.GetInt("ShowAD") == 0)
                            {
                                ao.Call("UShowInterstitialAd", ID);
                                PlayerPrefs.SetInt("ShowAD", 1);
                            }
                            else
                            {
                                PlayerPrefs.SetInt("ShowAD", 0);
                            }
                        }
                        else
                        {
                            // Other IDs show slot 1001 directly, without touching the flag.
                            ao.Call("UShowInterstitialAd", 1001);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// For symbols in the listed set the Java UQuitGame is called on Android, and on other
    /// platforms nothing happens; every other symbol quits through Application.Quit.
    /// </summary>
    public void Quit_Unity()
    {
        if (symbol == "OPPO" || symbol == "VIVO" || symbol == "AQIYI" || symbol == "MEITU" || symbol == "LENOVO")
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    AndroidJavaObject ao = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    if (ao != null)
                    {
                        // For this one symbol UBackPressed is asked first; when it returns true
                        // the method returns without calling UQuitGame.
                        if (symbol == "VIVO")
                        {
                            var isExit = ao.Call<bool>("UBackPressed", ao);
                            Debug.Log("这里是测试代码Quit_Unity中isExit的值为：" + isExit);
							if(isExit)
							return;
                        }
                        ao.Call("UQuitGame", ao);
                    }
                }
            }
        }
        else
        {
            Application.Quit();
        }
    }
    /// <summary>
    /// Each on-prefixed handler logs its payload with print; onAdClose, onAdFailed and onAdClick
    /// also act on PlayerPrefs flags that nothing in this class sets to 1.
    /// </summary>
    public void onAdReady(object obj)
    {
        print("WD_LOG--onAdReady--obj:" + obj);
    }
    /// <summary>
    /// Handles two independent cases in order: a pending 250-coin grant, then a revive for the
    /// full-screen slot. obj must not be null, because ToString is called on it.
    /// </summary>
    public void onAdClose(object obj)
    {
        print("WD_LOG--onAdClose--obj:" + obj);
        // The jia250 flag is cleared right after the coins are added, so one setting of the flag
        // grants 250 coins at most once.
        if(PlayerPrefs.GetInt("jia250")==1){
            PersistenData.Coin+=250;
            PlayerPrefs.SetInt("jia250",0);
        }
        // Matches by substring, so any payload whose text contains 4001, the full-screen video
        // slot registered in Start, triggers the revive.
        if (obj.ToString().Contains("4001"))
        {
            WatchVideoContinue.instance.WatchAdsToRevive2();
        }
    }
    public void onAdShow(object obj)
    {
        print("WD_LOG--onAdShow--obj:" + obj);
    }
    /// <summary>
    /// Shares the doubleCoin flag with onAdClick: whichever of the two handlers sees it at 1 first
    /// clears it, so the other then does nothing for that setting of the flag.
    /// </summary>
    public void onAdFailed(object obj)
    {
        print("WD_LOG--onAdFailed--obj:" + obj);
        // The toast runs on the Android UI thread, which disposes the Java references once it has
        // shown. Clearing "doubleCoin" afterwards means the warning shows only once for each request.
        if(PlayerPrefs.GetInt("doubleCoin") == 1){
            AndroidJavaClass makeToast = new AndroidJavaClass("android.widget.Toast");
		    // Relies on the ao field both to post the runnable and as the context passed to
		    // makeText, so Start must have run on Android first.
		    ao.Call("runOnUiThread", new AndroidJavaRunnable(() => {
			    using (makeToast)
			    using (AndroidJavaObject toast = makeToast.CallStatic<AndroidJavaObject>("makeText", ao, "广告未准备好，请稍后再试！", makeToast.GetStatic<int>("LENGTH_SHORT")))
				    toast.Call("show");
		    }));
             PlayerPrefs.SetInt("doubleCoin",0);
         }
    }
    public void onAdClick(object obj)
    {
        print("WD_LOG--onAdClick--obj:" + obj);
        // Doubling is granted here, on the click callback: while doubleCoin is 1, IngameUI's
        // x2Coin2 runs once and the flag is cleared.
        if(PlayerPrefs.GetInt("doubleCoin") == 1){
            IngameUI.instance.x2Coin2();
            PlayerPrefs.SetInt("doubleCoin",0);
        }
    }
    public void onShowMsg(object obj)
    {

    }
}
