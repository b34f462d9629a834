// The start, in the Unity player's part: lays out each scene as the editor would; each typed line is one frame.
using System;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using TMPro;
using UnityEngine;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Set by Layout on every scene load and cleared after each step; while set, Step runs a second
    /// frame, because Player.Frame lists the scripts when each phase begins, so scripts laid out by
    /// a load during the first frame's Update wait for the next frame to get Awake and Start.
    /// </summary>
    static bool loaded;

    public static void Main()
    {
        // Subscribed before the first LoadScene because LoadScene raises sceneLoaded at once, and
        // the Select_Team objects must exist for the first frame.
        SceneManager.sceneLoaded += Layout;
        SceneManager.LoadScene("Select_Team");
        // The loop starts with an empty line, so the first frame runs with no input, and it ends
        // when ReadLine returns null at the end of input.
        for (string line = ""; line != null; line = Console.ReadLine())
            Step(line);
    }

    // `<dropdown> <option>` picks it, `<button> [argument]` clicks it, another word is that key pressed.
    public static void Step(string line)
    {
        string[] words = line.Split(' ', 2);
        // Dropdowns are matched on their GameObject's name, which the Dropdown helper sets to the
        // field's name, such as "MatchTime".
        TMP_Dropdown dropdown = Object.FindObjectsOfType<TMP_Dropdown>().FirstOrDefault(d => d.gameObject.name == words[0]);
        // Takes the first live script whose own type declares a public instance method of that
        // name; DeclaredOnly keeps inherited members such as those of MonoBehaviour from matching.
        var button = Object.FindObjectsOfType<MonoBehaviour>()
            .Select(s => (script: s, method: s.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
            .FirstOrDefault(b => b.method != null);
        // A dropdown name wins over a method of the same name, and both win over a key press; the
        // option must be an integer index.
        if (dropdown != null)
            dropdown.value = int.Parse(words[1]);
        else if (button.method != null)
            button.method.Invoke(button.script, words.Skip(1).ToArray());
        else
            CF2Input.pressed = words[0];
        Player.Frame();
        // Cleared after the frame, so the key reads as pressed in exactly one frame.
        CF2Input.pressed = null;
        if (loaded)
            Player.Frame();
        loaded = false;
        // Only activeSelf is checked, so a panel counts as shown even if its parent is hidden.
        var panels = Object.FindObjectsOfType<GameObject>().Where(g => g.activeSelf && g.name.EndsWith("Panel")).Select(g => g.name);
        // Only Select_Team gets a camera from Layout, so in other scenes the line stops after
        // timeScale.
        PostProcessingProfile profile = Object.FindObjectsOfType<PostProcessingBehaviour>().FirstOrDefault()?.profile;
        Console.WriteLine($"[{SceneManager.GetActiveScene().name}] shown: {string.Join(", ", panels)}; timeScale {Time.timeScale}" + (profile == null ? ""
            : $"; FXAA {profile.antialiasing.settings.fxaaSettings.preset}, vignette {profile.vignette.enabled}, grain {profile.grain.enabled}"));
    }

    /// <summary>
    /// Every scene other than Select_Team gets the level UI.
    /// </summary>
    public static void Layout(Scene scene)
    {
        loaded = true;
        if (scene.name != "Select_Team")
        {
            GameUIManager ui = new GameObject("GameUI").AddComponent<GameUIManager>();
            (ui.PausePanel, ui.ControlPanel) = (new GameObject("PausePanel"), new GameObject("ControlPanel"));
            // The level starts unpaused: the pause panel is hidden and the control panel is shown.
            ui.PausePanel.SetActive(false);
            return;
        }
        AdScriptManager ads = new GameObject("AdScriptManager") { tag = "AdScriptManager" }.AddComponent<AdScriptManager>();
        (ads.applovinKey, ads.AndroidChartboostID, ads.AndroidChartboostKey) = ("applovin-sdk-key", "android-app-id", "android-app-signature");
        (ads.AmazonChartboostID, ads.AmazonChartboostKey) = ("amazon-app-id", "amazon-app-signature");
        new GameObject("SoundManager").AddComponent<DontDestroySoundManagerSingleton>();
        GameObject menu = new GameObject("MenuPanel"), graphic = new GameObject("GraphicPanel");
        // Hidden so that the menu shows first.
        graphic.SetActive(false);
        GameStart start = new GameObject("GameStart").AddComponent<GameStart>();
        (start.MatchTime, start.GameHardness, start.MenuPanel, start.GraphicPanel) = (Dropdown("MatchTime"), Dropdown("GameHardness"), menu, graphic);
        PostProcessingBehaviour camera = new GameObject("Main Camera").AddComponent<PostProcessingBehaviour>();
        camera.profile = new PostProcessingProfile();
        GraphicSettings settings = new GameObject("GraphicSettings").AddComponent<GraphicSettings>();
        (settings.AntiAliasingDropdown, settings.VignetteDropDown, settings.GrainDropDown) = (Dropdown("AntiAliasing"), Dropdown("Vignette"), Dropdown("Grain"));
        (settings.MenuPanel, settings.GraphicPanel, settings.PostProcessEffects, settings.MainPostProcess) = (menu, graphic, camera.profile, camera);
        MNSReview review = new GameObject("MNSReview").AddComponent<MNSReview>();
        (review.appleId, review.androidAppUrl) = ("123456789", "https://play.google.com/store/apps/details?id=com.example.football");
    }

    /// <summary>
    /// The GameObject is named after the field it fills, so that Step can address the dropdown by
    /// that word.
    /// </summary>
    static TMP_Dropdown Dropdown(string name) => new GameObject(name).AddComponent<TMP_Dropdown>();
}
