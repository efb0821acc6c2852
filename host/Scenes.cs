// Builds each scene in place of the engine's scene files. Every script sits on a GameObject named
// after its class; its fields are filled by their names, so that two scripts' fields of one name
// hold one object. Arrays are as long as the code indexes them, and views are named as the code
// compares them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SocialConnector;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes are built as plain objects here: every script is placed on an object named after its
/// class, and each field gets an object found or made by the field's name.
/// </summary>
static class Scenes
{
    /// <summary>
    /// The inventory's item names, in one order for both ItemSprite and ItemTargetPanel, so index i
    /// of the sprite array and of the panel array name the same item. Each panel is fetched through
    /// Get, so it is the very object any other field of that name refers to.
    /// </summary>
    static readonly string[] Items = ("Item_BlueCardKey_00 Item_Coin_00 Item_ExtraItem_00 Item_ExtraItem_01 Item_ExtraItem_02 " +
        "Item_ExtraItem_03 Item_ExtraItem_04 Item_Glue_00 Item_Handle00_00 Item_Handle01_00 Item_Ice_00 Item_KitchenKey_00 " +
        "Item_LastKey_00 Item_Meat_00 Item_Napkin_00 Item_Parts00_00 Item_Parts01_00 Item_PartsAll_00 Item_RedCardKey_00 " +
        "Item_Screw_00 Item_SmallKey_00 Item_Steak_00 Item_ToiletKey_00 Item_Wrench_00 Item_YellowCardKey_00 Item_YellowCardKey_01").Split(' ');

    /// <summary>Element names where the code compares them.</summary>
    static readonly Dictionary<string, string[]> Named = new Dictionary<string, string[]>
    {
        { "roomObjects", new[] { "Room00", "Room01", "Room02", "Room03" } },
        { "floor02Zoom00", new[] { "R02_Dog00_00", "R02_Plant00_00", "R02_VipDoor00_00" } },
        { "floor02Zoom01", new[] { "R02_Dog00_01", "R02_Plant00_01", "R02_VipDoor00_01" } },
        { "floor02Zoom02", new[] { "R02_Dog00_02", "R02_VipDoor00_02" } },
        { "floor02Zoom03", new[] { "R02_Dog00_03" } },
        { "floor05Zoom00", new[] { "R05_Plate00_00", "R05_RefrigeratorAll00_00", "R05_Scale00_00", "R05_Shelf00_00", "R05_Stove00_00" } },
        { "floor05Zoom01", new[] { "R05_Freezer00_01", "R05_Plate00_01", "R05_Refrigerator00_01", "R05_Stove00_01" } },
        { "floor05Zoom02", new[] { "R05_Refrigerator00_02", "R05_Freezer00_02", "R05_Stove00_02" } },
        { "floor05Zoom03", new[] { "R05_Freezer00_03", "R05_Refrigerator00_03" } },
        { "floor05Zoom04", new[] { "R05_Freezer00_04" } },
        { "ItemSprite", Items },
        { "ItemTargetPanel", Items },
    };

    /// <summary>Lengths of the other arrays, as far as the code indexes them.</summary>
    static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
    {
        { "floor00Zoom00", 5 }, { "floor00Zoom01", 4 }, { "floor00Zoom02", 2 }, { "floor00Zoom03", 1 }, { "floor00Zoom04", 1 },
        { "floor01Zoom00", 4 }, { "floor01Zoom01", 6 }, { "floor01Zoom02", 2 },
        { "floor03Zoom00", 4 }, { "floor03Zoom01", 6 }, { "floor03Zoom02", 1 },
        { "floor04Zoom00", 4 }, { "floor04Zoom01", 3 }, { "floor04Zoom02", 1 },
        { "floor06Zoom00", 4 }, { "floor06Zoom01", 4 }, { "floor06Zoom02", 2 },
        { "Image_Barrel00", 8 }, { "Sp_Barrel00_Num", 8 }, { "Image_Cabinet00", 12 }, { "Sp_Cabinet00_Num", 4 },
        { "Image_VipDoorCt", 8 }, { "Image_DogCt", 8 }, { "Image_Box", 4 },
        { "Sp_Box_Num00", 4 }, { "Sp_Box_Num01", 4 }, { "Sp_Box_Num02", 4 }, { "Sp_Box_Num03", 4 },
        { "Image_JukeBox", 4 }, { "Sp_JukeBox00_Num", 10 }, { "Sp_JukeBox00_Alpha", 10 }, { "Image_Knob", 3 }, { "ItemListButton", 5 },
    };

    /// <summary>Fields of two scripts that mean one object.</summary>
    static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
    {
        { "menuCanvas", "MenuCanvas" },
        { "GameObj", "GameManager" },
    };

    /// <summary>
    /// Only objects with these names get a Text component; Layout writes GameManager's NumText and
    /// NumText01 through it.
    /// </summary>
    static readonly string[] TextObjects = { "Text", "HintText", "NumText", "NumText01" };

    /// <summary>
    /// Made inactive by Layout. Room00 is not listed, so of the four rooms only it starts visible.
    /// </summary>
    static readonly string[] Hidden = ("Room01 Room02 Room03 Movie_Panel MenuCanvas hintCanvas HintConfirm volumeCanvas ItemPanel " +
        "itemBackPanel TextBox Set_BlueCardKey_00 Set_Coin_00 Set_RedCardKey_00 Set_Screw_00 Set_SmallKey_00 Set_YellowCardKey_00").Split(' ');

    /// <summary>
    /// Matched with StartsWith, so "Item_" hides every item panel and "Image_DogCt" hides
    /// Image_DogCt_0 to Image_DogCt_7.
    /// </summary>
    static readonly string[] HiddenPrefixes = { "Btn_Get_ExtraItem", "Image_Get_ExtraItem", "Image_VipDoorCt", "Image_DogCt", "Item_" };

    /// <summary>
    /// Name to object for the scene being built. It is replaced on each Build, so a new scene never
    /// gets an object of the scene that was just unloaded.
    /// </summary>
    static Dictionary<string, GameObject> made;

    public static void Build(string scene)
    {
        made = new Dictionary<string, GameObject>();
        var scripts = new List<MonoBehaviour>();
        // AddComponent runs the script's Awake at once, before Wire fills its fields. Start runs
        // at the next frame, after wiring and Layout.
        void Add(string objectName, Type type) => scripts.Add((MonoBehaviour)Get(objectName).AddComponent(type));

        switch (scene)
        {
            // A load may give the scene's plain name or its path; both build the same scene.
            case "GameScene":
            case "Scenes/GameScene":
                // ItemManager first, so the inventory is restored before GameManager starts.
                foreach (Type t in new[] { typeof(ItemManager), typeof(GameManager), typeof(HintManager), typeof(SoundManager), typeof(MenuObject),
                    typeof(Moviepop), typeof(FadeManager), typeof(MysteryManager), typeof(AdfurikunMovieNativeAdViewUtility), typeof(AdfurikunMovieRewardUtility) })
                {
                    // Naming the object after the class is what lets Make find a script-typed
                    // field's target by type name.
                    Add(t.Name, t);
                }
                break;
            case "LoadScene":
                Add("LoadScene", typeof(LoadScene));
                break;
            case "TitleScene":
            case "SelectScene":
            case "CreditScene":
                // The effects slider's script starts before SoundManager, which then sets the saved volume.
                Add("slider", typeof(SliderScript));
                // The three menu scenes are built alike, with every menu script in each.
                foreach (Type t in new[] { typeof(SoundManager), typeof(FadeManager), typeof(TitleBackBtnObject), typeof(ReviewBtnObject),
                    typeof(ShareSystem), typeof(ReviewManager), typeof(MemoryWarningReciever) })
                {
                    Add(t.Name, t);
                }
                break;
            // LoadNow has already cleared the old scene, so an unknown name leaves an empty scene.
            // Console.WriteLine is used because Engine.Print stays silent while a scene is being
            // built.
            default:
                Console.WriteLine("no scene named " + scene);
                return;
        }
        // Wiring waits until every script is added, so a field typed as another script finds that
        // script whatever the order in the list.
        foreach (MonoBehaviour script in scripts) Wire(script);
        // In scenes without a GameManager this gets null, and Layout only sets up the fader and
        // the music source.
        Layout(scripts.OfType<GameManager>().FirstOrDefault());
    }

    /// <summary>Fills each public or serialized field of a script by its name.</summary>
    static void Wire(MonoBehaviour script)
    {
        // Private fields are read too, but only those marked [SerializeField] are filled, as the
        // engine's serializer does.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
            object value = Make(f.FieldType, f.Name);
            // When Make returns null the field keeps its initial value, as ints, strings and other
            // unlisted types do.
            if (value != null) f.SetValue(script, value);
        }
    }

    static object Make(Type type, string name)
    {
        if (type == typeof(GameObject)) return Get(name);
        // Every GameObject[] or Sprite[] field must be listed in Named or Counts. Otherwise
        // Counts[field] throws KeyNotFoundException.
        if (type == typeof(GameObject[])) return Names(name).Select(Get).ToArray();
        // Sprites are never shared: each field gets its own Sprite that carries only the field's
        // name.
        if (type == typeof(Sprite)) return new Sprite(name);
        if (type == typeof(Sprite[])) return Names(name).Select(n => new Sprite(n)).ToArray();
        if (type == typeof(AudioClip)) return new AudioClip(name);
        // Scripts are looked up by type name, not by field name. If that script was not added in
        // this scene, GetComponent gives null and the field stays unset.
        if (typeof(MonoBehaviour).IsAssignableFrom(type)) return Get(type.Name).GetComponent(type);
        // Other components sit on the object named after the field and are added when missing. For
        // example, an AudioSource field named bgmSource puts an AudioSource on the object
        // "bgmSource".
        if (typeof(Component).IsAssignableFrom(type)) return Get(name).GetComponent(type) ?? Get(name).AddComponent(type);
        return null;
    }

    /// <summary>
    /// For example, Image_Barrel00 with count 8 gives Image_Barrel00_0 through Image_Barrel00_7.
    /// </summary>
    static IEnumerable<string> Names(string field) =>
        Named.TryGetValue(field, out string[] names) ? names : Enumerable.Range(0, Counts[field]).Select(i => field + "_" + i);

    /// <summary>One object a name, with the components the scripts look for on it.</summary>
    static GameObject Get(string name)
    {
        // Aliases make both menuCanvas and MenuCanvas resolve to "MenuCanvas", and GameObj to the
        // object that holds the GameManager script.
        if (Aliases.TryGetValue(name, out string alias)) name = alias;
        if (made.TryGetValue(name, out GameObject go)) return go;
        go = new GameObject(name);
        // Every made object gets an Image and a CanvasGroup, so Transparent and the scripts'
        // GetComponent calls find them on any name.
        go.AddComponent<Image>();
        go.AddComponent<CanvasGroup>();
        if (TextObjects.Contains(name)) go.AddComponent<Text>();
        made[name] = go;
        return go;
    }

    /// <summary>The layout the game expects at start.</summary>
    static void Layout(GameManager game)
    {
        // The fader starts see-through and lets taps pass. FadeManager later fades it in.
        if (made.TryGetValue("FadeManager", out GameObject fader)) Transparent(fader);
        // Gives the music a clip, so its Play prints a name.
        if (made.TryGetValue("bgmSource", out GameObject bgm)) bgm.GetComponent<AudioSource>().clip = new AudioClip("BGM");
        if (game == null) return;

        // Views, floors and cut-scene panels wait transparent until they fade in.
        foreach (FieldInfo f in typeof(GameManager).GetFields())
        {
            // Every GameManager field whose name begins with "floor" is cast to GameObject[], so
            // such fields must be arrays.
            if (f.Name.StartsWith("floor")) foreach (GameObject view in (GameObject[])f.GetValue(game)) Transparent(view);
            // Movie_Panel is left out here because it is in Hidden and is deactivated instead.
            if (f.Name.StartsWith("FloorPanel") || (f.Name.StartsWith("Movie_") && f.Name != "Movie_Panel")) Transparent((GameObject)f.GetValue(game));
        }
        foreach (GameObject go in made.Values)
        {
            // Hiding an object also holds back the first Start of any script on it, because Step
            // starts only scripts on active objects.
            if (Hidden.Contains(go.name) || HiddenPrefixes.Any(go.name.StartsWith)) go.SetActive(false);
        }
        // Both counters start at "0" instead of the empty text.
        game.NumText.GetComponent<Text>().text = "0";
        game.NumText01.GetComponent<Text>().text = "0";
        foreach (GameObject panel in new[] { game.panelObj00, game.panelObj01, game.panelObj02, game.panelObj3 })
        {
            // Each panel starts 400 units below the centre at 600 by 200. Casting to RectTransform
            // works because every object here has one.
            panel.transform.localPosition = new Vector3(0f, -400f, 0f);
            panel.GetComponent<RectTransform>().sizeDelta = new Vector3(600f, 200f, 0f);
        }
    }

    static void Transparent(GameObject go)
    {
        // Get gives every object a CanvasGroup, so this lookup finds one. Turning off interactable
        // and blocksRaycasts lets taps pass through the invisible object.
        CanvasGroup group = go.GetComponent<CanvasGroup>();
        group.alpha = 0f;
        group.interactable = false;
        group.blocksRaycasts = false;
    }
}
