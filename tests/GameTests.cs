/*
 * Drives the game's scripts through the stubbed engine and checks what they print and save.
 * SceneTest clears the shared scene, points PlayerPrefs at a temporary file and captures Console
 * output before each test, then restores them in Dispose. The player loop, the environment
 * variable and Console.Out are process-wide, so tests must run one at a time, as the assembly
 * attribute makes them. Tests build scenes the way the host does, move time on with
 * PlayerLoop.Run, and read output through Printed, which empties the buffer, so each Count sees
 * only lines printed since the last read.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene on an Android player, with a PlayerPrefs file of its own,
/// and reads what the stand-ins print.
/// </summary>
public abstract class SceneTest : IDisposable
{
    /// <summary>
    /// The real output writer is kept so Dispose can put it back.
    /// </summary>
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// GetTempFileName creates the file empty, so every PlayerPrefs key starts at its default.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();

    protected SceneTest()
    {
        // Destroys what earlier tests left behind and puts the clock back to zero, so Invoke
        // delays are measured from a fresh start.
        PlayerLoop.Reset();
        Application.platform = RuntimePlatform.Android;
        Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
        Console.SetOut(output);
    }

    /// <summary>The lines printed since the last call.</summary>
    protected string[] Printed()
    {
        // Splitting this way drops empty lines, and clearing the buffer means the next call sees
        // only new output.
        var lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        output.GetStringBuilder().Clear();
        return lines;
    }

    /// <summary>
    /// Only whole lines that match exactly are counted.
    /// </summary>
    protected int Count(string line) => Printed().Count(printed => printed == line);

    /// <summary>The scene as the game builds it, after its first frame.</summary>
    protected SDKManager StartGame()
    {
        var sdk = new GameObject("SDK").AddComponent<SDKManager>();
        new GameObject("WatchVideoContinue").AddComponent<WatchVideoContinue>();
        new GameObject("IngameUI").AddComponent<IngameUI>();
        PlayerLoop.Run(Time.deltaTime);
        // The first frame's output, such as slot registration, is discarded so tests count only
        // what they cause.
        Printed();
        return sdk;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}

public class SDKManagerTests : SceneTest
{
    [Fact]
    public void AwakeKeepsTheFirstInstance()
    {
        var first = new GameObject("SDK").AddComponent<SDKManager>();
        var copy = new GameObject("SDK").AddComponent<SDKManager>();

        Assert.Equal("SDKManager", first.gameObject.name);
        // The copy was destroyed during its Awake; the implicit bool conversion makes a destroyed
        // object count as false.
        Assert.False(copy.gameObject);
        Assert.DoesNotContain(copy.gameObject, PlayerLoop.Objects);
        Assert.Same(first, SDKManager.GetInstance());
    }

    [Fact]
    public void StartRegistersTheFourSlots()
    {
        new GameObject("SDK").AddComponent<SDKManager>();
        PlayerLoop.Run(Time.deltaTime);
        Assert.Equal(new[]
        {
            "activity.UInitInterstitialAd(activity, 8949, 8949, 1001, 2)",
            "activity.UInitFullScreenVideo(activity, 8951, 8951, 4001, 2)",
            "activity.UInitReward(activity, 8952, 8952, 3001, 2)",
            "activity.UInitBanner(activity, 8950, 8950, 1, 2)",
        }, Printed());
    }

    [Fact]
    public void BannerShowsAfterOneAndAHalfSecondsThenEveryFifteen()
    {
        // StartGame leaves the clock at one frame, 0.02 s; 1.4 s more is 70 frames. Each pair of
        // runs stops just before and just after the 1.5 s mark, then the 15 s repeat, with one 0.2
        // s step between them.
        StartGame();
        PlayerLoop.Run(1.4f);
        Assert.Equal(0, Count("activity.UShowBanner()"));
        PlayerLoop.Run(0.2f);
        Assert.Equal(1, Count("activity.UShowBanner()"));
        PlayerLoop.Run(14.8f);
        Assert.Equal(0, Count("activity.UShowBanner()"));
        PlayerLoop.Run(0.2f);
        Assert.Equal(1, Count("activity.UShowBanner()"));
    }

    [Fact]
    public void OffAndroidNothingIsCalled()
    {
        // Set before StartGame so that Start already sees a non-Android platform.
        Application.platform = RuntimePlatform.LinuxPlayer;
        var sdk = StartGame();
        sdk.AdShowRequest_Unity(3, 1001);
        PlayerLoop.Run(2f);
        Assert.DoesNotContain(Printed(), line => line.StartsWith("activity."));
    }

    /// <summary>
    /// Types 7 and 8 expect a fixed id in the call, 1001 and 4001, whatever id is passed.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "activity.UShowBanner()")]
    [InlineData(2, 0, "activity.UCloseBanner()")]
    [InlineData(3, 2001, "activity.UShowInterstitialAd(2001)")]
    [InlineData(4, 2001, "activity.UShowInterstitialAd2(2001)")]
    [InlineData(5, 3001, "activity.UShowReward(3001)")]
    [InlineData(8, 1, "activity.UShowFullScreenVideo(4001)")]
    [InlineData(7, 2001, "activity.UShowInterstitialAd(1001)")]
    public void EachRequestTypeMakesItsCall(ushort type, int id, string call)
    {
        var sdk = StartGame();
        sdk.AdShowRequest_Unity(type, id);
        Assert.Equal(1, Count(call));
    }

    [Fact]
    public void FullScreenVideoShowsOnTheFirstCallThenEveryThird()
    {
        var sdk = StartGame();
        // Select is lazy, so each request and its count happen in order only when Assert.Equal
        // enumerates the sequence.
        var shown = Enumerable.Range(0, 7).Select(_ =>
        {
            sdk.AdShowRequest_Unity(6, 4001);
            return Count("activity.UShowFullScreenVideo(4001)");
        });
        Assert.Equal(new[] { 1, 0, 0, 1, 0, 0, 1 }, shown);
    }

    [Fact]
    public void CloseWithTheCoinFlagPaysOnce()
    {
        var sdk = StartGame();
        // Coins start at zero in the fresh prefs file; the second close checks that the flag was
        // cleared, so 250 is paid once.
        PlayerPrefs.SetInt("jia250", 1);
        sdk.onAdClose("1001");
        sdk.onAdClose("1001");
        Assert.Equal(250, PersistenData.Coin);
        Assert.Equal(0, PlayerPrefs.GetInt("jia250"));
    }

    [Fact]
    public void OnlyTheFullScreenVideoClosesTheContinuePanel()
    {
        var sdk = StartGame();
        sdk.onAdClose("1001");
        Assert.True(WatchVideoContinue.instance.gameObject.activeSelf);
        sdk.onAdClose("4001");
        Assert.False(WatchVideoContinue.instance.gameObject.activeSelf);
    }

    [Fact]
    public void ClickWithTheDoubleFlagDoublesOnce()
    {
        var sdk = StartGame();
        // The first click doubles 300 to 600 and clears the flag, so the second click changes
        // nothing.
        PersistenData.Coin = 300;
        PlayerPrefs.SetInt("doubleCoin", 1);
        sdk.onAdClick("3001");
        sdk.onAdClick("3001");
        Assert.Equal(600, PersistenData.Coin);
        Assert.Equal(0, PlayerPrefs.GetInt("doubleCoin"));
    }

    [Fact]
    public void FailureToastsOnlyWithTheDoubleFlag()
    {
        var sdk = StartGame();
        // With no flag set, this first failure must not toast; of the two flagged calls that
        // follow, only the first toasts.
        sdk.onAdFailed("3001");
        PlayerPrefs.SetInt("doubleCoin", 1);
        sdk.onAdFailed("3001");
        sdk.onAdFailed("3001");
        Assert.Equal(1, Printed().Count(line => line.StartsWith("Toast: ")));
        Assert.Equal(0, PlayerPrefs.GetInt("doubleCoin"));
    }

    [Fact]
    public void QuitGoesThroughApplicationQuit()
    {
        StartGame().Quit_Unity();
        Assert.Equal(1, Count("Application.Quit"));
    }
}

public class ShowAD2001Tests : SceneTest
{
    [Fact]
    public void EveryOtherActivationAsksForTheInterstitial()
    {
        StartGame();
        // Deactivated before the component is added, as the host does, so OnEnable runs only on
        // the SetActive(true) calls.
        var panel = new GameObject("ShowAD2001");
        panel.SetActive(false);
        panel.AddComponent<ShowAD2001>();
        var shown = Enumerable.Range(0, 3).Select(_ =>
        {
            panel.SetActive(true);
            panel.SetActive(false);
            return Count("activity.UShowInterstitialAd(1001)");
        });
        Assert.Equal(new[] { 1, 0, 1 }, shown);
    }
}

public class TiaoKuanTests : SceneTest
{
    /// <summary>
    /// Each call builds a new panel and runs one frame so TiaoKuan's Start can read the saved
    /// answer.
    /// </summary>
    GameObject Launch()
    {
        var panel = new GameObject("TiaoKuan");
        panel.AddComponent<TiaoKuan>();
        PlayerLoop.Run(Time.deltaTime);
        return panel;
    }

    [Fact]
    public void StartHidesThePanelOnceAgreed()
    {
        Assert.True(Launch().activeSelf);
        PlayerPrefs.SetInt("tongyi", 1);
        Assert.False(Launch().activeSelf);
    }

    [Fact]
    public void AgreeingHidesAndSaves()
    {
        var panel = Launch();
        panel.GetComponents<TiaoKuan>()[0].TongYi();
        Assert.False(panel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("tongyi"));
    }

    [Fact]
    public void RefusingQuitsAndSavesNothing()
    {
        Launch().GetComponents<TiaoKuan>()[0].BuTongYi();
        Assert.Equal(1, Count("Application.Quit"));
        // The -1 default tells a missing key apart from a saved 0.
        Assert.Equal(-1, PlayerPrefs.GetInt("tongyi", -1));
    }

    [Fact]
    public void TheTwoPagesOpen()
    {
        var consent = Launch().GetComponents<TiaoKuan>()[0];
        consent.OpenYinSi();
        consent.OpenYongHu();
        // The OpenURL stub prints "OpenURL " followed by the address, which is what this filter
        // picks out.
        var opened = Printed().Where(line => line.StartsWith("OpenURL ")).ToArray();
        Assert.Equal(2, opened.Length);
        Assert.EndsWith("privacy_policy.html", opened[0]);
        Assert.EndsWith("user_agreement.html", opened[1]);
    }
}
