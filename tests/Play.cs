using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads scenes and sends taps through the start's own calls, and keeps what the game printed.
/// </summary>
static class Play
{
    static StringWriter log = new StringWriter();

    static Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "escape-game-tests.json");
    }

    /// <summary>Cleared PlayerPrefs, the static ad state of a new run, and the given system.</summary>
    public static void Reset(SystemLanguage language = SystemLanguage.Japanese)
    {
        PlayerPrefs.DeleteAll();
        GameManager.isFirstAdfuri = GameManager.isFirstAdfuri01 = GameManager.isFirstAdfuri02 = GameManager.isFirstAdfuri3 = true;
        GameManager.isNowAdfuri00 = GameManager.isNowAdfuri01 = GameManager.isNowAdfuri02 = GameManager.isNowAdfuri3 = false;
        GameManager.intAdCt = 0;
        Application.platform = RuntimePlatform.Android;
        Application.systemLanguage = language;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        log = new StringWriter();
        System.Console.SetOut(log);
    }

    /// <summary>Loads a scene as the start does and returns what was printed.</summary>
    public static string Load(string scene)
    {
        int mark = log.GetStringBuilder().Length;
        global::Game.Load(scene);
        return Said(mark);
    }

    public static string Start(string scene = "GameScene", SystemLanguage language = SystemLanguage.Japanese)
    {
        Reset(language);
        return Load(scene);
    }

    /// <summary>Sends a tap as the start does and returns what it printed.</summary>
    public static string Tap(params string[] taps)
    {
        int mark = log.GetStringBuilder().Length;
        foreach (string tap in taps) global::Game.Tap(tap);
        return Said(mark);
    }

    /// <summary>All that was printed since the last reset.</summary>
    public static string Output => log.ToString();

    static string Said(int mark)
    {
        string said = log.ToString().Substring(mark);
        Assert.DoesNotContain("[exception]", said);
        return said;
    }

    public static T Find<T>() where T : Component => (T)Object.FindObjectOfType(typeof(T));
    public static GameManager Game => Find<GameManager>();
    public static ItemManager Items => Find<ItemManager>();

    public static float Alpha(GameObject view) => view.GetComponent<CanvasGroup>().alpha;
    public static string SpriteOf(GameObject go) => go.GetComponent<Image>().sprite?.name;
    public static string TextOf(GameObject go) => go.GetComponent<Text>().text;

    /// <summary>The inventory slot holding the item, or -1.</summary>
    public static int Slot(string item) => System.Array.FindIndex(Items.ItemListButton, b => SpriteOf(b) == item);

    /// <summary>Selects the item in the inventory with a first tap on its slot.</summary>
    public static string Select(string item) => Tap("ItemManager pushItemBtn0" + Slot(item));

    /// <summary>Presses a button the given number of times.</summary>
    public static string Press(string tap, int times)
    {
        var taps = new string[times];
        System.Array.Fill(taps, tap);
        return Tap(taps);
    }
}
