/*
 * Drive the game through Program.Step and check the printed output, saved PlayerPrefs and engine
 * state after each step. Each test instance sends console input and output to in-memory text,
 * clears saved prefs, destroys every live object and resets the static singletons and timeScale.
 * This gives each test an empty engine, while the static constructor hooks Program.Layout once so
 * that every LoadScene lays the scene out. Launch loads Select_Team and lets the caller edit the
 * new AdScriptManager before that manager's first frame. The rate-us test instead runs the built
 * program as its own process over its standard streams.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// Engine state is static, as in Unity: the tests share one class so that they run one at a time.
public class GameTests
{
    readonly StringWriter output = new();

    /// <summary>
    /// Run once per process; a subscription in the instance constructor would add Layout again for
    /// every test and lay each scene out several times.
    /// </summary>
    static GameTests() => SceneManager.sceneLoaded += Program.Layout;

    public GameTests()
    {
        // With empty input, any ReadLine made during a step returns null at once instead of
        // waiting on the real console.
        Console.SetIn(new StringReader(""));
        Console.SetOut(output);
        Reset();
    }

    void Reset()
    {
        output.GetStringBuilder().Clear();
        PlayerPrefs.DeleteAll();
        // Destroy also removes objects marked to survive loads, which LoadScene alone would keep.
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
            Object.Destroy(gameObject);
        (AdScriptManager.Instance, DontDestroySoundManagerSingleton.Instance, Time.timeScale) = (null, null, 1);
    }

    // Select_Team loaded, its AdScriptManager's inspector values edited, then a frame.
    static void Launch(Action<AdScriptManager> edit = null)
    {
        SceneManager.LoadScene("Select_Team");
        // Last picks the manager this load just laid out; on a second Launch the first one
        // survives too, and editing the new one before Step lets its Awake see the edit.
        edit?.Invoke(Object.FindObjectsOfType<AdScriptManager>().Last());
        Program.Step("");
    }

    static T Find<T>() where T : Component => Object.FindObjectsOfType<T>().Single();

    [Fact]
    public void MenuShowsAnInterstitialAndFallsBackToChartboost()
    {
        Launch();
        Assert.Contains("AppLovin interstitial shown", output.ToString());
        // The relaunch lays out a second manager; afterwards one must remain, and the shown ID
        // must still be the first one's android-app-id, not the duplicate's.
        Launch(duplicate => duplicate.AndroidChartboostID = "duplicate-id");
        AdScriptManager.Instance.ShowChartboostAds();
        Assert.Single(Object.FindObjectsOfType<AdScriptManager>());
        Assert.Contains("Chartboost interstitial shown for android-app-id", output.ToString());

        Reset();
        // With an empty AppLovin key the stub never preloads, so only Chartboost can show.
        Launch(ads => ads.applovinKey = "");
        Assert.Contains("Chartboost interstitial shown for android-app-id", output.ToString());
        Reset();
        Launch(ads => (ads.applovinKey, ads.Amazon) = ("", true));
        Assert.Contains("Chartboost interstitial shown for amazon-app-id", output.ToString());
        Reset();
        // An empty Chartboost ID makes CreateWithAppId store null, so nothing is cached and no
        // interstitial shows.
        Launch(ads => ads.applovinKey = ads.AndroidChartboostID = "");
        Assert.DoesNotContain("interstitial shown", output.ToString());
    }

    [Fact]
    public void MatchTimeAndDifficultyAreSavedAndShownAtStart()
    {
        Launch();
        Program.Step("MatchTime 3");
        Program.Step("GameHardness 2");
        Assert.Equal((300f, 1.5f), (PlayerPrefs.GetFloat("MatchTime"), PlayerPrefs.GetFloat("GameHardness")));
        // A relaunch builds new dropdowns at index 0, so the asserted indices 3 and 2 must come
        // from the saved prefs.
        Launch();
        GameStart menu = Find<GameStart>();
        Assert.Equal((3, 2), (menu.MatchTime.value, menu.GameHardness.value));
    }

    [Fact]
    public void PolicyLinkOpensTheAddress()
    {
        Launch();
        Program.Step("PolicyLink https://example.com/privacy");
        Assert.Contains("Opening https://example.com/privacy", output.ToString());
    }

    [Fact]
    public void GraphicPanelReplacesTheMenuPanelAndBack()
    {
        Launch();
        GameStart menu = Find<GameStart>();
        Program.Step("OpenGraphicPanel");
        Assert.Equal((true, false), (menu.GraphicPanel.activeSelf, menu.MenuPanel.activeSelf));
        Program.Step("CloseGraphicPanel");
        Assert.Equal((false, true), (menu.GraphicPanel.activeSelf, menu.MenuPanel.activeSelf));
    }

    [Fact]
    public void GraphicChoicesReachTheProfileAndAreAppliedAtStart()
    {
        Launch();
        Program.Step("AntiAliasing 2");
        Program.Step("Vignette 1");
        Program.Step("Grain 1");
        Launch();
        PostProcessingProfile profile = Find<PostProcessingBehaviour>().profile;
        Assert.Equal((AntialiasingModel.FxaaPreset.ExtremeQuality, true, true),
            (profile.antialiasing.settings.fxaaSettings.preset, profile.vignette.enabled, profile.grain.enabled));
    }

    [Fact]
    public void MatchStartsWithTimeRunningAndPausesResumesRestartsAndGoesBack()
    {
        Launch();
        // Set to 0 first, so that the assertion shows that starting a match sets timeScale back to
        // 1.
        Time.timeScale = 0;
        Program.Step("GameStartButton Level1");
        Assert.Equal(("Level1", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
        GameUIManager level = Find<GameUIManager>();
        Program.Step("Pause");
        // A key pressed while paused must leave the pause state as it is.
        Program.Step("Jump");
        Assert.Equal((true, false, 0f), (level.PausePanel.activeSelf, level.ControlPanel.activeSelf, Time.timeScale));
        Program.Step("Escape");
        Assert.Equal((false, true, 1f), (level.PausePanel.activeSelf, level.ControlPanel.activeSelf, Time.timeScale));
        Program.Step("Pause");
        Program.Step("R");
        Assert.NotSame(level, Find<GameUIManager>());
        // Level1 was the second scene name ever loaded, after Select_Team, so the restart keeps
        // build index 1.
        Assert.Equal((new Scene("Level1", 1), 1f), (SceneManager.GetActiveScene(), Time.timeScale));
        Program.Step("Pause");
        Program.Step("Backspace");
        Assert.Equal(("Select_Team", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
    }

    [Fact]
    public void OneSoundManagerSurvivesSceneLoads()
    {
        Launch();
        DontDestroySoundManagerSingleton first = Find<DontDestroySoundManagerSingleton>();
        Program.Step("GameStartButton Level1");
        Program.Step("Backspace");
        // The first manager must be the only one left after two scene loads.
        Assert.Same(first, Find<DontDestroySoundManagerSingleton>());
    }

    [Fact]
    public void RateUsPopupShowsOnlyWithinThreeSecondsAndAnswersReachTheirListeners()
    {
        // The program runs as its own process so that real time passes between its input lines.
        Process game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            { RedirectStandardInput = true, RedirectStandardOutput = true });
        // "Rate" answers the popup shown in the first frame; after the pause, going back to
        // Select_Team must not show the popup again.
        game.StandardInput.WriteLine("Rate\nGameStartButton Level1");
        Thread.Sleep(3000);
        game.StandardInput.WriteLine("Backspace");
        game.StandardInput.Close();
        string shown = game.StandardOutput.ReadToEnd();
        // The Rate answer must open the store page right after the popup's lines.
        Assert.Contains("rate us!!!\nOpening https://play.google.com/store/", shown);
        Assert.Single(Regex.Matches(shown, "Cool game"));
        Assert.Contains("[Select_Team]", shown.Split("[Level1]").Last());
    }
}
