/*
 * Drives the game through the Play helper, which resets or starts a scene, taps handlers named as
 * "target method [argument]" strings and returns the log lines they print, such as "[ad] …",
 * "[sound] …" and "[fade] name = alpha". Each test seeds PlayerPrefs or picks a start scene, taps
 * a sequence, then checks which objects are active, sprite names, inventory slots, saved prefs and
 * the order of log lines within the returned text. State carries between steps in PlayerPrefs and
 * in static fields such as GameManager.isNowAdfuri00. For that reason every test begins with
 * Play.Reset or Play.Start, except ProgressSurvivesARestart, which runs the game in two separate
 * processes that share one prefs file.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using SocialConnector;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each of the game's jobs, started as the game starts.</summary>
public class JobTests
{
    /// <summary>
    /// Seeds a saved game, loads GameScene and checks that the load restores the room, the
    /// inventory and the hint stage, writes the share and store prefs, requests ads, and ignores
    /// turns until two seconds have passed.
    /// </summary>
    [Fact]
    public void StartRestoresProgressAndAcceptsInputAfterTwoSeconds()
    {
        // Reset comes before the seeding so that the load sees only these four keys.
        Play.Reset();
        PlayerPrefs.SetInt("Item_YellowCardKey_00", 1);
        PlayerPrefs.SetString("item2", "Item_YellowCardKey_00");
        // With setNapkin set, room 2 must come up with its after-scene sprite, which is the same
        // sprite the dog scene leaves behind in TheRightItemPlaysTheCutSceneAndAWrongOneDoesNot.
        PlayerPrefs.SetInt("setNapkin", 1);
        PlayerPrefs.SetInt("HintCt", 1);
        float before = Time.time;
        string said = Play.Load("GameScene");

        GameManager game = Play.Game;
        // The pick-up flag for the key hides its button in the room.
        Assert.False(game.Btn_Get_YellowCardKey_00.activeSelf);
        Assert.Equal("sp_Room02_01", Play.SpriteOf(game.roomObjects[2]));
        Assert.Equal(0, Play.Slot("Item_YellowCardKey_00"));
        Assert.Equal("Item_YellowCardKey_00", PlayerPrefs.GetString("item0"));
        Assert.Equal(1, game.hintManager.getHintCt());
        Assert.NotEmpty(PlayerPrefs.GetString("TwitterText"));
        Assert.StartsWith("https://itunes.apple.com/", PlayerPrefs.GetString("iOS_Review"));
        Assert.StartsWith("market://details?id=", PlayerPrefs.GetString("Android_Review"));
        Assert.Contains("[ad] banner requested", said);
        Assert.Contains("[ad] interstitial requested", said);
        Assert.Contains("[ad] native video ad loaded", said);
        Assert.True(game.turnLBtn.activeSelf && game.turnRBtn.activeSelf);
        Assert.True(Time.time - before >= 2f);
        Assert.Contains("[show] Room01", Play.Tap("GameManager turnR"));
    }

    /// <summary>
    /// Turning walks the rooms 0 to 3 in a ring, and entering room 2 with English as the language
    /// starts the native video ad, which stops again when room 2 is left.
    /// </summary>
    [Fact]
    public void TurnsWrapAroundTheFourRoomsAndBringAdPanel0WithRoom02()
    {
        // English is the case that gets the native video ad; the default language gets the
        // custom-size ad seen in AdsShowAtTheirPanelAndComeBackAsViewsChange.
        Play.Start(language: SystemLanguage.English);
        GameManager game = Play.Game;

        // turnL from room 0 wraps to room 3, and turnR then wraps back to room 0.
        Play.Tap("GameManager turnL");
        Assert.True(game.roomObjects[3].activeSelf);
        Assert.False(game.roomObjects[0].activeSelf);
        Play.Tap("GameManager turnR");
        Assert.True(game.roomObjects[0].activeSelf);
        Assert.False(game.roomObjects[3].activeSelf);

        Play.Tap("GameManager turnR");
        // The first turnR reaches room 1 and this second one reaches room 2, so only this tap's
        // output should report the ad playing.
        Assert.Contains("[ad] native video ad playing", Play.Tap("GameManager turnR"));
        Assert.True(game.roomObjects[2].activeSelf);
        Assert.True(GameManager.isNowAdfuri00);
        Assert.Contains("[ad] native video ad hidden", Play.Tap("GameManager turnR"));
        Assert.False(GameManager.isNowAdfuri00);
    }

    /// <summary>
    /// Zoom views stack on top of the room and zoomDown leaves them one level at a time. The turn
    /// buttons give way to the zoom-down button while any view is open.
    /// </summary>
    [Fact]
    public void ZoomsStepInAndOutAndFloorsOpenFromTheirDoors()
    {
        Play.Start();
        GameManager game = Play.Game;

        // The trailing argument is the index into the view array, so this opens floor00Zoom00[0].
        Play.Tap("GameManager pushZoom00Btn 0");
        Assert.Equal(1f, Play.Alpha(game.floor00Zoom00[0]));
        Assert.True(game.floor00Zoom00[0].GetComponent<CanvasGroup>().interactable);
        Assert.True(game.zoomDBtn.activeSelf);
        Assert.False(game.turnLBtn.activeSelf || game.turnRBtn.activeSelf);
        // A second-level view opens over the first, and one zoomDown returns to the first level,
        // not to the room.
        Play.Tap("GameManager pushZoom01Btn 1");
        Assert.Equal(1f, Play.Alpha(game.floor00Zoom01[1]));
        Play.Tap("GameManager zoomDown");
        Assert.Equal(0f, Play.Alpha(game.floor00Zoom01[1]));
        Assert.Equal(1f, Play.Alpha(game.floor00Zoom00[0]));
        Play.Tap("GameManager zoomDown");
        Assert.Equal(0f, Play.Alpha(game.floor00Zoom00[0]));
        Assert.True(game.turnLBtn.activeSelf && !game.zoomDBtn.activeSelf);

        // from Room00: the toilet from Room03, the kitchen from Room01, the VIP room from Room02
        var floors = new[]
        {
            (taps: "turnL Btn_R03_ToiletDoor00_00 Btn_R03_GoToilet", floor: game.FloorPanel04, room: 3, back: "turnR"),
            (taps: "turnR Btn_R01_KitchenDoor00_00 Btn_R01_GoKitchen", floor: game.FloorPanel05, room: 1, back: "turnL"),
            (taps: "turnR turnR Btn_R02_VipDoor00_00 Btn_R02_GoVip", floor: game.FloorPanel06, room: 2, back: "turnL"),
        };
        // Each entry starts in Room00, because the back tap of the first two entries returns
        // there. The third entry is last, so where its back tap ends does not matter.
        foreach (var f in floors)
        {
            // Splits the space-separated names and prefixes each one, so one call taps the whole
            // route: turn, door close-up, then the go button.
            Play.Tap(f.taps.Split(' ').Select(t => "GameManager " + t).ToArray());
            Assert.Equal(1f, Play.Alpha(f.floor));
            Assert.False(game.roomObjects[f.room].activeSelf);
            Assert.True(game.zoomDBtn.activeSelf && !game.turnLBtn.activeSelf);
            Play.Tap("GameManager zoomDown");
            Assert.Equal(0f, Play.Alpha(f.floor));
            Assert.True(game.roomObjects[f.room].activeSelf);
            Assert.True(game.turnLBtn.activeSelf && !game.zoomDBtn.activeSelf);
            Play.Tap("GameManager " + f.back);
        }
    }

    /// <summary>
    /// Picking up an item hides its button and image, puts it in slot 0 of the empty inventory,
    /// shows that slot and saves both the slot and the pick-up flag.
    /// </summary>
    [Fact]
    public void PickingUpAnItemFillsTheFirstFreeSlotAndSavesIt()
    {
        Play.Start();
        GameManager game = Play.Game;
        string said = Play.Tap("GameManager Btn_R01_Get_YellowCardKey_00");

        Assert.False(game.Btn_Get_YellowCardKey_00.activeSelf);
        Assert.False(game.Image_Get_YellowCardKey_00.activeSelf);
        Assert.Equal(0, Play.Slot("Item_YellowCardKey_00"));
        Assert.True(Play.Items.ItemListButton[0].activeSelf);
        Assert.Equal("Item_YellowCardKey_00", PlayerPrefs.GetString("item0"));
        Assert.Equal(1, PlayerPrefs.GetInt("Item_YellowCardKey_00"));
        Assert.Contains("[sound] play getItemAudio", said);
        // After this first pickup the hint stage is 1; HintAndAnswerTextsByStage shows which text
        // each stage maps to.
        Assert.Equal(1, game.hintManager.getHintCt());
    }

    /// <summary>
    /// A tap on a slot that is not selected selects it. A tap on the selected slot opens its
    /// close-up, and a further tap closes it.
    /// </summary>
    [Fact]
    public void SlotTapsSelectThenOpenThenCloseTheCloseUp()
    {
        Play.Start();
        ItemManager items = Play.Items;
        // The key fills slot 0 and the glue fills slot 1, in the order they were picked up.
        Play.Tap("GameManager Btn_R01_Get_YellowCardKey_00", "GameManager Btn_R00_Get_Glue_00");

        Play.Tap("ItemManager pushItemBtn01");
        Assert.Equal("Item_Glue_00", items.getSelectItemName());
        Assert.Equal(1f, items.ItemListButton[1].GetComponent<Image>().color.a);
        Play.Tap("ItemManager pushItemBtn00");
        Assert.Equal("Item_YellowCardKey_00", items.getSelectItemName());
        // A slot that is not selected is dimmed to alpha 0.4, while the selected one is drawn at
        // 1.
        Assert.Equal(0.4f, items.ItemListButton[1].GetComponent<Image>().color.a);

        // This is the second tap on slot 0 in a row, so it opens the close-up instead of
        // selecting.
        Play.Tap("ItemManager pushItemBtn00");
        Assert.True(items.ItemPanel.activeSelf);
        Assert.True(items.ItemTargetPanel.Single(p => p.name == "Item_YellowCardKey_00").activeSelf);
        Assert.Equal("カードキーだ。", Play.TextOf(items.Text));
        // Tapping inside the close-up turns the card to its _01 view, which replaces the _00 view.
        Play.Tap("GameManager Btn_Item_YellowCardKey_00");
        Assert.True(items.ItemTargetPanel.Single(p => p.name == "Item_YellowCardKey_01").activeSelf);
        Assert.False(items.ItemTargetPanel.Single(p => p.name == "Item_YellowCardKey_00").activeSelf);
        Play.Tap("ItemManager pushCloseBtn");
        Assert.False(items.ItemPanel.activeSelf);
        Assert.False(items.TextBox.activeSelf);

        // After the close, slot 0 is still the selected one, so the first tap on slot 1 selects it
        // and the second tap opens it.
        Play.Tap("ItemManager pushItemBtn01", "ItemManager pushItemBtn01");
        Assert.True(items.ItemPanel.activeSelf);
        Play.Tap("ItemManager pushItemBtn01");
        Assert.False(items.ItemPanel.activeSelf);
    }

    /// <summary>
    /// Combining in the close-up: one part's close-up used with the other part selected gives the
    /// joined part, and the joined part used with the glue selected gives the toilet key.
    /// </summary>
    [Fact]
    public void TwoPartsJoinAndGlueMakesTheToiletKey()
    {
        Play.Start();
        ItemManager items = Play.Items;
        // Parts00 fills slot 0, Parts01 fills slot 1 and the glue fills slot 2.
        Play.Tap("GameManager Btn_R00_Get_Parts00_00", "GameManager Btn_R02_Get_Parts01_00", "GameManager Btn_R00_Get_Glue_00");

        // The two taps on slot 0 open the close-up of Parts00, and the tap on slot 1 then selects
        // Parts01 while the close-up stays open.
        Play.Tap("ItemManager pushItemBtn00", "ItemManager pushItemBtn00", "ItemManager pushItemBtn01");
        Play.Tap("GameManager Btn_Item_Parts00_00");
        Assert.Equal(-1, Play.Slot("Item_Parts00_00"));
        Assert.Equal(-1, Play.Slot("Item_Parts01_00"));
        // Both parts are removed and the joined part takes slot 0.
        Assert.Equal(0, Play.Slot("Item_PartsAll_00"));
        Assert.True(items.ItemTargetPanel.Single(p => p.name == "Item_PartsAll_00").activeSelf);

        // Selects the glue by name, because removing the parts can move it to another slot.
        Play.Select("Item_Glue_00");
        Play.Tap("GameManager Btn_Item_PartsAll_00");
        Assert.Equal(-1, Play.Slot("Item_PartsAll_00"));
        Assert.Equal(0, Play.Slot("Item_ToiletKey_00"));
        Assert.Equal(1, PlayerPrefs.GetInt("isGlueParts"));
        Assert.True(items.ItemTargetPanel.Single(p => p.name == "Item_ToiletKey_00").activeSelf);
    }

    /// <summary>
    /// Uses the napkin on the toilet door, where the door refuses it, and then on the dog, where it
    /// plays the three-part scene, removes the napkin and hands over the kitchen key.
    /// </summary>
    [Fact]
    public void TheRightItemPlaysTheCutSceneAndAWrongOneDoesNot()
    {
        Play.Reset();
        // Puts the napkin straight into slot 0 instead of picking it up in the rooms.
        PlayerPrefs.SetString("item0", "Item_Napkin_00");
        Play.Load("GameScene");
        GameManager game = Play.Game;

        Play.Tap("GameManager turnL", "GameManager Btn_R03_ToiletDoor00_00");
        Play.Select("Item_Napkin_00");
        Assert.Contains("[sound] play donotOpenDoorAudio", Play.Tap("GameManager Btn_R03_ToiletDoor00_01"));
        Assert.Equal(0, PlayerPrefs.GetInt("setToiletKey"));
        // From the toilet door view, zoomDown returns to room 3 and turnL goes on to room 2.
        Play.Tap("GameManager zoomDown", "GameManager turnL", "GameManager Btn_R02_Dog00_00");

        // the napkin is still selected
        string said = Play.Tap("GameManager Btn_R02_Dog00_01");
        Assert.Equal(1, PlayerPrefs.GetInt("setNapkin"));
        Assert.Equal(-1, Play.Slot("Item_Napkin_00"));
        Assert.Equal("sp_Room02_01", Play.SpriteOf(game.roomObjects[2]));
        // Each cut-scene panel must fade in after the one before it. IndexOf returns -1 when a
        // line is missing, which is why dog0 >= 0 is checked.
        int dog0 = said.IndexOf("[fade] Movie_Dog00 = 1"), dog1 = said.IndexOf("[fade] Movie_Dog01 = 1"), dog2 = said.IndexOf("[fade] Movie_Dog02 = 1");
        Assert.True(dog0 >= 0 && dog0 < dog1 && dog1 < dog2);
        Assert.False(game.Movie_Panel.activeSelf);
        // The napkin's slot is freed, so the kitchen key lands in slot 0.
        Assert.Equal(0, Play.Slot("Item_KitchenKey_00"));
        Assert.True(Play.Items.ItemTargetPanel.Single(p => p.name == "Item_KitchenKey_00").activeSelf);
        Assert.Equal(1f, Play.Alpha(game.floor02Zoom01[0]));
        // Using the napkin raises the hint stage to 7.
        Assert.Equal(7, game.hintManager.getHintCt());
    }

    /// <summary>
    /// Dials step and wrap: dial 0 is first turned a full round, then each dial is set to the
    /// answer. One press short of it nothing opens; the last press opens the solved view.
    /// </summary>
    [Theory]
    [InlineData("Btn_R00_Barrel00_00", "Btn_R00_Barrel00Alpha00", 8, "1 5 7 2 6 0 6 2", "checkBarrel00", "floor00Zoom01_0")]
    [InlineData("Btn_R04_Cabinet00_00", "Btn_R04_Cabinet00Color", 4, "3 3 2 2 1 3 3 2 0 0 1 1", "checkCabinet00", "floor04Zoom02_0")]
    [InlineData("Btn_R06_Box00_00", "Btn_R06_Box00Num00", 4, "1 2 0 3", "checkBox", "floor06Zoom01_0")]
    [InlineData("Btn_R03_Jukebox00_00", "Btn_R03_JukeBox", 10, "4 8 6 9", "checkJukeBox", "floor03Zoom02_0")]
    [InlineData("Btn_R05_Stove00_00", "Btn_R05_StoveKnob", 8, "6 2 7", "isOkKnob", "R05_Stove00_02")]
    [InlineData("Btn_R06_Clock00_00", "Btn_R06_ClockHand", 12, "11 7", "isOkClock", "floor06Zoom02_1")]
    public void DialsOpenOnlyOnTheAnswer(string view, string dial, int positions, string answer, string flag, string solvedView)
    {
        // Zooms into the view that holds the dials.
        Play.Start();
        Play.Tap("GameManager " + view);
        // Presses dial 0 once per position, a full turn that must bring it back to where it
        // started. This checks that the dial wraps before any answer is entered.
        Play.Press("GameManager " + dial + " 0", positions);
        // Builds one press per step of each dial in order. For the stove, whose answer is "6 2 7",
        // that is six presses of "Btn_R05_StoveKnob 0", two of "… 1" and seven of "… 2", 15 in
        // all. A dial whose answer is 0 gets no presses.
        var presses = answer.Split(' ').Select(int.Parse).SelectMany((n, i) => Enumerable.Repeat("GameManager " + dial + " " + i, n)).ToArray();

        // Every press except the last leaves the puzzle one step short of the answer, so the flag
        // stays 0 and no cover sound plays.
        string said = Play.Tap(presses.Take(presses.Length - 1).ToArray());
        Assert.Equal(0, PlayerPrefs.GetInt(flag));
        Assert.DoesNotContain("coverOpenAudio", said);
        said = Play.Tap(presses.Last());
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        // The same final press that sets the flag also fades in the solved view.
        Assert.Contains("[fade] " + solvedView + " = 1", said);
    }

    /// <summary>
    /// The exit door refuses to open while nothing is selected and opens with the last key, playing
    /// its scene, loading the credits and saving HappyEnd.
    /// </summary>
    [Fact]
    public void TheLastKeyOpensTheDoorToTheCredits()
    {
        Play.Reset();
        PlayerPrefs.SetString("item0", "Item_LastKey_00");
        Play.Load("GameScene");
        Play.Tap("GameManager Btn_R00_Door00_00");
        // Nothing is selected yet, so the door plays its refuse sound.
        Assert.Contains("[sound] play donotOpenDoorAudio", Play.Tap("GameManager Btn_R00_Door00_01"));

        Play.Select("Item_LastKey_00");
        string said = Play.Tap("GameManager Btn_R00_Door00_01");
        Assert.Contains("[fade] Movie_Door01 = 1", said);
        Assert.Contains("[scene] CreditScene", said);
        Assert.Equal(1, PlayerPrefs.GetInt("HappyEnd"));
        // The credits scene holds the title-back button object.
        Assert.NotNull(Play.Find<TitleBackBtnObject>());
    }

    /// <summary>
    /// Starting the bonus round from the title loads GameScene with the main puzzles already solved
    /// and the hint button hidden. Only the fifth extra item sets isExtraEnd, and after that the
    /// door leads to the credits.
    /// </summary>
    [Fact]
    public void TheBonusRoundOpensSolvedAndFiveSpoonsLeadToTheCredits()
    {
        Play.Start("TitleScene");
        Play.Tap("TitleBackBtnObject goBonusBtn");
        GameManager game = Play.Game;
        Assert.Equal(1, PlayerPrefs.GetInt("BonusGame"));
        // The barrel puzzle is marked solved and room 0 shows its solved sprite.
        Assert.Equal(1, PlayerPrefs.GetInt("checkBarrel00"));
        Assert.Equal("sp_Room00_01", Play.SpriteOf(game.roomObjects[0]));
        Assert.True(game.Btn_Get_ExtraItem_03.activeSelf);
        Assert.False(Play.Find<MenuObject>().HintBtnObj.activeSelf);

        Play.Tap("GameManager Btn_R03_Get_ExtraItem_00", "GameManager Btn_R02_Get_ExtraItem_01", "GameManager Btn_R03_Get_ExtraItem_02",
            "GameManager Btn_R05_Get_ExtraItem_03");
        Assert.Equal(0, PlayerPrefs.GetInt("isExtraEnd"));
        Play.Tap("GameManager Btn_R06_Get_ExtraItem_04");
        Assert.Equal(1, PlayerPrefs.GetInt("isExtraEnd"));
        // The first four extra items fill slots 0 to 3, so the fifth one takes slot 4.
        Assert.Equal(4, Play.Slot("Item_ExtraItem_04"));

        // No item is selected here; in the bonus round, isExtraEnd alone is enough to open the
        // door.
        Assert.Contains("[scene] CreditScene", Play.Tap("GameManager Btn_R00_Door00_01"));
        Assert.Equal(1, PlayerPrefs.GetInt("BonusEnd"));
    }

    /// <summary>
    /// Runs the game twice in separate processes that share one prefs file. The second run's
    /// startup output must show the item, the slider value and the hint stage that the first run
    /// saved.
    /// </summary>
    [Fact]
    public void ProgressSurvivesARestart()
    {
        // A fixed file name in the temp folder; the Delete call on the next line makes the first
        // run start with no saved prefs.
        string prefs = Path.Combine(Path.GetTempPath(), "escape-game-restart-test.json");
        File.Delete(prefs);
        // Each line of input is one tap. The first run picks up the key and moves the BGM slider.
        Run(prefs, "GameManager Btn_R01_Get_YellowCardKey_00\nBgmSlider set_value 0.2\n");
        string said = Run(prefs, "MenuObject HintYesBtn\n");

        Assert.Contains("[hide] Btn_Get_YellowCardKey_00", said);
        Assert.Contains("[sprite] ItemListButton_0 = Item_YellowCardKey_00", said);
        Assert.Contains("[slider] BgmSlider = 0.2", said);
        // The hint text is the stage-1 hint in Japanese, because Run sets LANG to Japanese and the
        // pickup in the first run advanced the hint stage.
        Assert.Contains("[text] HintText = 持っているものをよく見てみよう。", said);
    }

    /// <summary>Starts the game as the README says, in a new process.</summary>
    static string Run(string prefs, string taps)
    {
        // Launches, through dotnet, the assembly that contains Game, with standard input and
        // output redirected so the taps can be fed in and the log read back.
        var start = new ProcessStartInfo("dotnet", "\"" + typeof(Game).Assembly.Location + "\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // Both runs get the same prefs path through this variable, which is how progress carries
        // from one run to the next.
        start.Environment["PLAYERPREFS_PATH"] = prefs;
        start.Environment["LANG"] = "ja_JP.UTF-8";
        using Process game = Process.Start(start);
        game.StandardInput.Write(taps);
        // Closing standard input ends the tap list, which lets the game exit.
        game.StandardInput.Close();
        // The output is read to its end before WaitForExit, so a full output pipe cannot block the
        // child while this process waits for it.
        string said = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        Assert.Equal(0, game.ExitCode);
        return said;
    }

    /// <summary>
    /// Opening the menu in room 2 hides the room's native ad (flag 00) and plays the menu's own ad
    /// (flag 3). Closing the menu by either button reverses this.
    /// </summary>
    [Fact]
    public void ThePauseMenuHidesTheAdsUnderItAndClosingRestoresThem()
    {
        Play.Start(language: SystemLanguage.English);
        GameManager game = Play.Game;
        // Two right turns reach room 2, where English starts ad 00.
        Play.Tap("GameManager turnR", "GameManager turnR");
        Assert.True(GameManager.isNowAdfuri00);

        string said = Play.Tap("GameManager menuOpen");
        Assert.True(game.MenuCanvas.activeSelf);
        Assert.False(GameManager.isNowAdfuri00);
        Assert.True(GameManager.isNowAdfuri3);
        Assert.Contains("[ad] native video ad hidden", said);
        Assert.Contains("[ad] native video ad playing", said);

        Play.Tap("GameManager menuClose");
        Assert.False(game.MenuCanvas.activeSelf);
        Assert.True(GameManager.isNowAdfuri00);
        Assert.False(GameManager.isNowAdfuri3);

        // The menu's own close button must clear ad 3 just as menuClose does.
        Play.Tap("GameManager menuOpen", "MenuObject closeBtn");
        Assert.False(game.MenuCanvas.activeSelf);
        Assert.False(GameManager.isNowAdfuri3);
    }

    /// <summary>
    /// The effects slider ("slider") and the BGM slider set their sources' volumes and save them
    /// under SEVol and BGMVol. Reloading the scene reads both saved values back into the sliders.
    /// </summary>
    [Fact]
    public void VolumeSlidersSetTheSourcesAndAreReadBackAtStart()
    {
        Play.Start();
        SoundManager sound = Play.Find<SoundManager>();
        Play.Tap("MenuObject openVolCanvas");
        Assert.True(Play.Find<MenuObject>().volumeCanvas.activeSelf);
        Play.Tap("slider set_value 0.7", "BgmSlider set_value 0.2");
        Assert.Equal(0.7f, sound.audioSource.volume);
        Assert.Equal(0.2f, sound.bgmSource.volume);
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("SEVol"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("BGMVol"));
        Play.Tap("MenuObject closeVolCanvas");
        Assert.False(Play.Find<MenuObject>().volumeCanvas.activeSelf);

        // Reloading the scene creates a new SoundManager, so it is looked up again.
        Play.Load("GameScene");
        sound = Play.Find<SoundManager>();
        Assert.Equal(0.7f, sound.slider.value);
        Assert.Equal(0.2f, sound.BgmSlider.value);
        Assert.Equal(0.2f, sound.bgmSource.volume);
    }

    /// <summary>
    /// Watching the rewarded video, with the BGM paused around it, opens the hint for the current
    /// stage, and the answer button then shows that stage's answer.
    /// </summary>
    [Fact]
    public void TheRewardedVideoUnlocksTheHintAndTheAnswerOfTheStage()
    {
        Play.Start();
        var menu = Play.Find<MenuObject>();
        Play.Tap("GameManager Btn_R01_Get_YellowCardKey_00", "GameManager menuOpen", "MenuObject hintBtn");
        Assert.True(menu.HintConfirm.activeSelf);

        string said = Play.Tap("MenuObject HintYesBtn");
        Assert.False(menu.HintConfirm.activeSelf);
        // The BGM must be paused before the video plays and resumed after it ends.
        int pause = said.IndexOf("[sound] pause BGM"), video = said.IndexOf("[ad] rewarded video playing"), resume = said.IndexOf("[sound] resume BGM");
        Assert.True(pause >= 0 && pause < video && video < resume);
        Assert.True(menu.hintCanvas.activeSelf);
        Assert.Equal("持っているものをよく見てみよう。", Play.TextOf(menu.HintText));

        // Closing the hint requests the banner again.
        Assert.Contains("[ad] banner requested", Play.Tap("MenuObject hintCloseBtn"));
        Assert.False(menu.hintCanvas.activeSelf);
        Play.Tap("MenuObject hintBtn", "MenuObject AnswerBtn");
        Assert.StartsWith("カードキーの裏側には", Play.TextOf(menu.HintText));
    }

    /// <summary>What the hint dialog shows for a stage: hint (1) or answer (2), by language,
    /// in the bonus round, after the last stage, and nothing when neither was chosen.</summary>
    [Theory]
    [InlineData(false, SystemLanguage.Japanese, 9, 1, "シェフの帽子をよく見てみよう。")]
    [InlineData(false, SystemLanguage.English, 9, 1, "Let's take a closer look at the chef's hat.")]
    [InlineData(false, SystemLanguage.Japanese, 21, 1, "もう何もないみたい。早く部屋を出よう。")]
    [InlineData(true, SystemLanguage.Japanese, 3, 1, "どこかに隠された５つのアイテムを探して扉から脱出しよう。")]
    [InlineData(false, SystemLanguage.Japanese, 20, 2, "鍵を使って脱出しよう。")]
    [InlineData(false, SystemLanguage.English, 10, 2, "Since A = 21980, B = 4795, C = 980, A + B - C = 25795, so I will enter it in the refrigerator.")]
    [InlineData(false, SystemLanguage.English, 15, 2, "\"SPPSPSSP\" when looking at the S and P alphabet written in Mill in order of the table number of the table. If you replace S = star, P = circle with reference to SpecialPrice, it will be \"star circle circle star circle star star circle\" so I will enter it.")]
    [InlineData(false, SystemLanguage.English, 21, 2, "It looks like nothing anymore. Let 's leave the room soon.")]
    [InlineData(true, SystemLanguage.Japanese, 3, 2, "どこかに隠された５つのアイテムを探して部屋から出よう。")]
    [InlineData(true, SystemLanguage.English, 3, 2, "Let's get out of the room looking for 5 items hidden somewhere.")]
    [InlineData(false, SystemLanguage.Japanese, 3, 0, "")]
    public void HintAndAnswerTextsByStage(bool bonus, SystemLanguage language, int stage, int hintOrAnswer, string text)
    {
        // Start comes first, and BonusGame is set after it, so that getTextHintOrAns reads the
        // value this row gives.
        Play.Start(language: language);
        HintManager hints = Play.Find<HintManager>();
        PlayerPrefs.SetInt("BonusGame", bonus ? 1 : 0);
        // Stage 21 is past the last stage and gives the "nothing left" text; mode 0 at stage 3
        // gives the empty string.
        hints.setHintCt(stage);
        hints.setHintNum(hintOrAnswer);
        Assert.Equal(text, hints.getTextHintOrAns());
    }

    /// <summary>
    /// Both menu exits fade the screen to alpha 1 before loading their scene, and the game scene's
    /// manager is gone afterwards.
    /// </summary>
    [Theory]
    [InlineData("goTitleBtn", "TitleScene")]
    [InlineData("goSelectBtn", "SelectScene")]
    public void LeavingFadesTheScreenAndLoadsTheScene(string button, string scene)
    {
        Play.Start();
        string said = Play.Tap("GameManager menuOpen", "MenuObject " + button);
        int fade = said.IndexOf("[fade] FadeManager = 1"), load = said.IndexOf("[scene] " + scene);
        Assert.True(fade >= 0 && fade < load);
        Assert.Null(Play.Find<GameManager>());
    }

    /// <summary>
    /// The review button opens the Android or iOS store link saved at start, according to
    /// Application.platform, and opens nothing on any other platform. The title scene's button and
    /// ReviewManager do the same.
    /// </summary>
    [Fact]
    public void ReviewOpensTheStorePageOnAndroidAndIos()
    {
        Play.Start();
        string android = PlayerPrefs.GetString("Android_Review"), ios = PlayerPrefs.GetString("iOS_Review");
        // Under the platform that Play.Start sets up, the review button opens the Android link.
        Assert.Contains("[url] " + android, Play.Tap("MenuObject goReviewBtn"));
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.Contains("[url] " + ios, Play.Tap("MenuObject goReviewBtn"));
        Application.platform = RuntimePlatform.OSXEditor;
        Assert.DoesNotContain("[url]", Play.Tap("MenuObject goReviewBtn"));

        // The platform is still the editor here, so the title scene's button opens nothing.
        Play.Load("TitleScene");
        Assert.DoesNotContain("[url]", Play.Tap("ReviewBtnObject goReviewBtn"));
        Application.platform = RuntimePlatform.Android;
        Assert.Contains("[url] " + android, Play.Tap("ReviewBtnObject goReviewBtn"));
        Assert.Contains("[url] market://details?id=", Play.Tap("ReviewManager RequestReview"));
    }

    /// <summary>
    /// Both share buttons pass the TwitterText pref, an empty url field and the Android icon path
    /// under streamingAssetsPath.
    /// </summary>
    [Fact]
    public void TheShareSheetGetsTheStoredTextAndTheIconPath()
    {
        Play.Start();
        string text = PlayerPrefs.GetString("TwitterText");
        string icon = Application.streamingAssetsPath + "/Icon_Android.png";
        Assert.Contains("[share] text: " + text + " | url:  | image: " + icon, Play.Tap("MenuObject shareBtn"));

        Play.Load("TitleScene");
        Assert.Contains("[share] text: " + text + " | url:  | image: " + icon, Play.Tap("ShareSystem OnPushShare"));
    }

    /// <summary>
    /// On the credits scene, the other-apps button opens its page on the default platform and on
    /// iPhone but not in the editor. The other two buttons load the title and the bonus round.
    /// </summary>
    [Fact]
    public void CreditButtonsGoToTheTitleOtherAppsAndTheBonusRound()
    {
        Play.Start("CreditScene");
        Assert.Contains("[url] http://apps.example/?page_id=1775", Play.Tap("TitleBackBtnObject goOtherApp"));
        Application.platform = RuntimePlatform.IPhonePlayer;
        Assert.Contains("[url] http://apps.example/?page_id=1775", Play.Tap("TitleBackBtnObject goOtherApp"));
        Application.platform = RuntimePlatform.OSXEditor;
        Assert.DoesNotContain("[url]", Play.Tap("TitleBackBtnObject goOtherApp"));

        Assert.Contains("[scene] TitleScene", Play.Tap("TitleBackBtnObject pushTitleBackBtn"));
        Assert.Contains("[scene] GameScene", Play.Tap("TitleBackBtnObject goBonusBtn"));
        // goBonusBtn saves BonusGame before loading GameScene.
        Assert.Equal(1, PlayerPrefs.GetInt("BonusGame"));
    }

    /// <summary>
    /// The loading scene reports slider progress 0.3 and later 0.9 before it loads GameScene, and
    /// is gone once the game has loaded.
    /// </summary>
    [Fact]
    public void TheLoadingScreenShowsProgressAndReachesTheGame()
    {
        string said = Play.Start("LoadScene");
        int first = said.IndexOf("[slider] slider = 0.3"), last = said.IndexOf("[slider] slider = 0.9"), game = said.IndexOf("[scene] Scenes/GameScene");
        Assert.True(first >= 0 && first < last && last < game);
        Assert.NotNull(Play.Game);
        Assert.Null(Play.Find<LoadScene>());
    }

    /// <summary>
    /// The room-2 ad appears at one fixed rectangle, is hidden while a zoom view covers the room
    /// and comes back after zoomDown. The default language gets a custom-size ad and English gets
    /// the native video ad.
    /// </summary>
    [Fact]
    public void AdsShowAtTheirPanelAndComeBackAsViewsChange()
    {
        Play.Start();
        string said = Play.Tap("GameManager turnR", "GameManager turnR");
        Assert.Contains("[ad] custom-size ad added at (20, 868) size 600 x 200", said);
        Assert.Contains("[ad] custom-size ad 0 hidden", Play.Tap("GameManager Btn_R02_Dog00_00"));
        Assert.Contains("[ad] custom-size ad 0 shown", Play.Tap("GameManager zoomDown"));

        // Play.Start is called a second time to switch the language within the same test.
        Play.Start(language: SystemLanguage.English);
        Assert.Contains("[ad] native video ad playing at (20, 868) size 600 x 200", Play.Tap("GameManager turnR", "GameManager turnR"));
        Assert.Contains("[ad] native video ad hidden", Play.Tap("GameManager Btn_R02_Dog00_00"));
        Assert.False(GameManager.isNowAdfuri00);
        Assert.Contains("[ad] native video ad playing at (20, 868) size 600 x 200", Play.Tap("GameManager zoomDown"));
        Assert.True(GameManager.isNowAdfuri00);
    }

    /// <summary>
    /// Every public SoundManager method whose name starts with "Play" must play a different clip on
    /// the effects source. The dog button plays TapDog, and StopAudioSE stops it.
    /// </summary>
    [Fact]
    public void EachSoundPlaysItsOwnEffectOnTheEffectsSource()
    {
        Play.Start();
        SoundManager sound = Play.Find<SoundManager>();
        var clips = new HashSet<string>();
        foreach (var method in typeof(SoundManager).GetMethods().Where(m => m.Name.StartsWith("Play")))
        {
            Assert.Contains("[sound] play ", Play.Tap("SoundManager " + method.Name));
            // HashSet.Add returns false for a clip name already seen, and the method name is given
            // as the failure message.
            Assert.True(clips.Add(sound.audioSource.clip.name), method.Name);
        }
        // Sixteen distinct clips, one per Play method.
        Assert.Equal(16, clips.Count);
        Assert.Contains("[sound] play TapDog", Play.Tap("GameManager Btn_TapDog"));
        Assert.Contains("[sound] stop TapDog", Play.Tap("SoundManager StopAudioSE"));
    }

    /// <summary>
    /// A memory warning logs its level after the colon, then logs a garbage-collection line and an
    /// asset-unloading line.
    /// </summary>
    [Fact]
    public void AMemoryWarningCollectsAndUnloadsWithItsLogLines()
    {
        Play.Start("TitleScene");
        string said = Play.Tap("MemoryWarningReciever DidReceiveMemoryWarning low");
        Assert.Contains("[log] メモリやばいってよ:low", said);
        Assert.Contains("[log] GCするよ", said);
        Assert.Contains("[log] 使ってなさそうなアセットを開放するよ", said);
    }

    /// <summary>
    /// Setting the slider logs "lever" followed by the value. Tapping anything else must not
    /// produce that log line.
    /// </summary>
    [Fact]
    public void AChangedSliderValueIsLogged()
    {
        Play.Start("TitleScene");
        Assert.Contains("[log] lever0.8", Play.Tap("slider set_value 0.8"));
        Assert.DoesNotContain("[log] lever", Play.Tap("ReviewManager RequestReview"));
    }

    /// <summary>
    /// Each item check returns true only for its own item name.
    /// </summary>
    [Fact]
    public void ItemChecksAreTrueForTheirOneItem()
    {
        Play.Start();
        MysteryManager mystery = MysteryManager.Instance;
        Assert.True(mystery.isZoom_Door_00("Item_DoorKey_00"));
        Assert.False(mystery.isZoom_Door_00("Item_Mugcup_01"));
        Assert.True(mystery.isZoom_Machine_00_Shine("Item_Mugcup_01"));
        Assert.False(mystery.isZoom_Machine_00_Shine("Item_DoorKey_00"));
    }

    /// <summary>
    /// Instance returns the component found in the scene and keeps returning it. Adding a second
    /// component is logged as an error and leaves Instance unchanged. A scene reload yields a new
    /// instance.
    /// </summary>
    [Fact]
    public void TheSceneSingletonIsFoundOnceAndASecondIsReported()
    {
        Play.Start("TitleScene");
        ReviewManager first = ReviewManager.Instance;
        Assert.Same(Play.Find<ReviewManager>(), first);
        Assert.Same(first, ReviewManager.Instance);

        // Adding the component is enough to trigger the duplicate check; the error is read from
        // Play.Output because no tap was made.
        new GameObject("ReviewManager2").AddComponent<ReviewManager>();
        Assert.Contains("[error] ReviewManager is duplicated", Play.Output);
        Assert.Same(first, ReviewManager.Instance);

        Play.Load("TitleScene");
        Assert.NotSame(first, ReviewManager.Instance);
        Assert.Same(Play.Find<FadeManager>(), FadeManager.Instance);
    }

    /// <summary>
    /// Invoked directly, the editor marker draws a wire sphere of radius 0.3 at its position in its
    /// set colour.
    /// </summary>
    [Fact]
    public void TheEditorMarkerDrawsAWireSphereOfItsSizeAndColour()
    {
        Play.Reset();
        var marker = new GameObject("Marker").AddComponent<Gizmo>();
        marker.transform.position = new Vector3(1f, 2f, 3f);
        // OnDrawGizmos is a non-public instance method, so it is reached through reflection.
        typeof(Gizmo).GetMethod("OnDrawGizmos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(marker, null);
        Assert.Contains("[gizmo] wire sphere at (1, 2, 3) radius 0.3 colour RGBA(1.000, 0.922, 0.016, 1.000)", Play.Output);
    }
}
