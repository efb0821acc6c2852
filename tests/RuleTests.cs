/*
 * These tests drive the game only through the Play helper: each case resets PlayerPrefs and the
 * static ad flags, loads a scene, sends taps as "Component method argument" strings, and then
 * checks PlayerPrefs keys, object state read through public fields, and the "[fade]" and "[ad]"
 * lines the game printed. Each Play.Tap returns only the output of its own taps. The shared state
 * is why the assembly runs tests one at a time.
 */
using System.Linq;
using SocialConnector;
using UnityEngine;
using Xunit;

/// <summary>The pattern and code puzzles: the right entry opens, a near miss does not.</summary>
public class PuzzleTests
{
    /// <summary>
    /// A wrong eighth press resets the lamps after 0.4 s and takes input again; the reset button
    /// clears a half-entered pattern; the right pattern opens.
    /// </summary>
    [Theory]
    [InlineData("Btn_R02_VipDoor00_00", "Btn_R02_VipDoorNum00", "Btn_R02_RestVipDoor00", "0 1 2 2 3 3 0 0", "Image_VipDoorCt", "checkVipDoor", "R02_VipDoor00_02")]
    [InlineData("Btn_R02_Dog00_00", "Btn_R02_DogNum00", "Btn_R02_RestDog00", "0 1 1 0 1 0 0 1", "Image_DogCt", "checkDog", "R02_Dog00_03")]
    public void PatternsOpenOnlyOnTheAnswer(string view, string button, string reset, string answer, string lampsField, string flag, string solvedView)
    {
        Play.Start();
        GameManager game = Play.Game;
        // The lamp array is read by field name through reflection, so lampsField must name a
        // public GameManager field; a wrong name makes GetField return null and GetValue throw.
        var lamps = (GameObject[])typeof(GameManager).GetField(lampsField).GetValue(game);
        string[] right = answer.Split(' ').Select(n => "GameManager " + button + " " + n).ToArray();
        // The near miss is the first seven right presses plus a flipped eighth: the VipDoor answer
        // ends in 0, so its last press becomes 1; the Dog answer ends in 1, so its last press
        // becomes 0.
        string[] wrong = right.Take(7).Append("GameManager " + button + " " + (answer.EndsWith("0") ? 1 : 0)).ToArray();
        // The puzzle view must be opened before its buttons take presses.
        Play.Tap("GameManager " + view);

        Play.Tap(wrong);
        // A full-length wrong entry leaves the flag at 0 and turns every lamp off again.
        Assert.Equal(0, PlayerPrefs.GetInt(flag));
        Assert.All(lamps, l => Assert.False(l.activeSelf));
        // Three right presses light the lamp at index 2, so the lamps are known to follow presses
        // before the reset button is checked.
        Play.Tap(right.Take(3).ToArray());
        Assert.True(lamps[2].activeSelf);
        Play.Tap("GameManager " + reset);
        Assert.All(lamps, l => Assert.False(l.activeSelf));

        // After the reset, the full answer entered from the start solves the puzzle and fades in
        // the solved view.
        string said = Play.Tap(right);
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Assert.Contains("[fade] " + solvedView + " = 1", said);
    }

    /// <summary>
    /// The display keeps the last 9 digits; a wrong or stale code clears it to 0; the right code
    /// opens the solved view.
    /// </summary>
    [Theory]
    [InlineData("Btn_R05_RefrigeratorAll00_00 Btn_R05_Refrigerator00_01", "Btn_R05_CalculatorNum", "Btn_R05_Enter", "NumText", "25795", "R05_Refrigerator00_03", "R05_Refrigerator00_03")]
    [InlineData("Btn_R01_Register00_00", "Btn_R01_CalculatorNum", "Btn_R01_Enter", "NumText01", "241419", "Btn_R01_Register00_02", "floor01Zoom02_1")]
    public void CalculatorsOpenOnlyOnTheCode(string views, string digit, string enter, string display, string code, string flag, string solvedView)
    {
        Play.Start();
        // The display object is found by field name, as the lamps are above.
        var screen = (GameObject)typeof(GameManager).GetField(display).GetValue(Play.Game);
        Play.Tap(views.Split(' ').Select(v => "GameManager " + v).ToArray());
        // Each character becomes one digit tap, so "25795" becomes five taps with the arguments 2,
        // 7, 9 and 5.
        string[] Type(string digits) => digits.Select(d => "GameManager " + digit + " " + d).ToArray();

        Play.Tap(Type("1234567890"));
        // Ten digits go in and the first drops off: "1234567890" shows "234567890".
        Assert.Equal("234567890", Play.TextOf(screen));
        Play.Tap("GameManager " + enter);
        Assert.Equal("0", Play.TextOf(screen));
        // One extra leading digit makes a near miss, for example "125795" for the refrigerator
        // code.
        Play.Tap(Type("1" + code));
        Play.Tap("GameManager " + enter);
        Assert.Equal("0", Play.TextOf(screen));
        Assert.Equal(0, PlayerPrefs.GetInt(flag));

        // Because the display was cleared to 0, the bare code entered now is checked on its own
        // and opens.
        Play.Tap(Type(code));
        string said = Play.Tap("GameManager " + enter);
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Assert.Contains("[fade] " + solvedView + " = 1", said);
    }
}

/// <summary>Inventory slots, the hint stage and the close-up texts.</summary>
public class ProgressTests
{
    [Fact]
    public void SlotsFillInOrderRefillGapsAndPackTogetherOnRestore()
    {
        // Reset is used here instead of Start, so saved items can be seeded before the scene
        // loads.
        Play.Reset();
        PlayerPrefs.SetString("item1", "Item_Coin_00");
        PlayerPrefs.SetString("item3", "Item_Meat_00");
        // The seeded items have a gap at item2; loading packs them into slots 0 and 1, rewrites
        // Meat under item1 and empties item3.
        Play.Load("GameScene");
        Assert.Equal(0, Play.Slot("Item_Coin_00"));
        Assert.Equal(1, Play.Slot("Item_Meat_00"));
        Assert.Equal("Item_Meat_00", PlayerPrefs.GetString("item1"));
        Assert.Equal("", PlayerPrefs.GetString("item3"));
        Assert.False(Play.Items.ItemListButton[2].activeSelf);

        Play.Tap("GameManager Btn_R00_Get_Glue_00", "GameManager Btn_R00_Get_Napkin_00", "GameManager Btn_R03_Get_Wrench_00");
        // The three pickups take slots 2, 3 and 4, so the wrench lands in slot 4.
        Assert.Equal(4, Play.Slot("Item_Wrench_00"));
        // Removing the item from slot 1 leaves a gap and clears its saved key.
        Play.Items.delItemList("Item_Meat_00");
        Assert.False(Play.Items.ItemListButton[1].activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("item1"));
        Play.Tap("GameManager Btn_R05_Get_RedCardKey_00", "GameManager Btn_R06_Get_BlueCardKey_00");
        // The next pickup fills the gap at slot 1 instead of adding at the end; the test expects
        // the blue card key to end up in no slot.
        Assert.Equal(1, Play.Slot("Item_RedCardKey_00"));
        Assert.Equal(-1, Play.Slot("Item_BlueCardKey_00"));
    }

    /// <summary>
    /// The stage depends on which items are held and in what order: glue alone gives 0, the yellow
    /// card key with glue gives 2 in either order, and a coin gives 11 only after meat.
    /// </summary>
    [Theory]
    [InlineData("Btn_R01_Get_YellowCardKey_00 Btn_R00_Get_Glue_00", 2)]
    [InlineData("Btn_R00_Get_Glue_00", 0)]
    [InlineData("Btn_R00_Get_Glue_00 Btn_R01_Get_YellowCardKey_00", 2)]
    [InlineData("Btn_R00_Get_Parts00_00 Btn_R02_Get_Parts01_00 Btn_R00_Get_Glue_00", 3)]
    [InlineData("Btn_R01_Get_YellowCardKey_00 Btn_R02_Get_Parts01_00 Btn_R00_Get_Parts00_00", 3)]
    [InlineData("Btn_R05_Get_Coin_00", 0)]
    [InlineData("Btn_R05_Get_Meat_00 Btn_R05_Get_Coin_00", 11)]
    public void TheHintStageFollowsTheOrderItemsAreFound(string pickUps, int stage)
    {
        Play.Start();
        Play.Tap(pickUps.Split(' ').Select(t => "GameManager " + t).ToArray());
        // The stage is checked both in memory and as saved in the HintCt key.
        Assert.Equal(stage, Play.Game.hintManager.getHintCt());
        Assert.Equal(stage, PlayerPrefs.GetInt("HintCt"));
    }

    [Fact]
    public void CloseUpDescriptionsFollowTheLanguage()
    {
        Play.Start(language: SystemLanguage.English);
        // The first tap on slot 0 selects the key and the second opens its close-up with the
        // English description.
        Play.Tap("GameManager Btn_R06_Get_SmallKey_00", "ItemManager pushItemBtn00", "ItemManager pushItemBtn00");
        Assert.Equal("It's a key somewhere.", Play.TextOf(Play.Items.Text));
    }
}

/// <summary>The branches of the hint flow besides the rewarded video.</summary>
public class HintFlowTests
{
    [Fact]
    public void OfflineTheHintAsksForAConnection()
    {
        Play.Start(language: SystemLanguage.English);
        // Connectivity is cut after Start, because Reset sets it back to a local network.
        Application.internetReachability = NetworkReachability.NotReachable;
        // The confirmation's yes button is reached through the menu; without a connection, no
        // rewarded video is requested.
        string said = Play.Tap("GameManager menuOpen", "MenuObject hintBtn", "MenuObject HintYesBtn");
        Assert.DoesNotContain("[ad] rewarded video", said);
        Assert.StartsWith("ヒントもしくは答えを見る場合は、インターネットに接続されている必要があります。", Play.TextOf(Play.Find<MenuObject>().HintText));
    }

    [Fact]
    public void CancellingBringsTheMenuAdBack()
    {
        Play.Start();
        Play.Tap("GameManager menuOpen", "MenuObject hintBtn");
        // Opening the hint confirmation takes the menu ad down.
        Assert.False(GameManager.isNowAdfuri3);
        // Cancelling shows ad 0 again and closes the confirmation.
        Assert.Contains("[ad] custom-size ad 0 shown", Play.Tap("MenuObject HintNoBtn"));
        Assert.True(GameManager.isNowAdfuri3);
        Assert.False(Play.Find<MenuObject>().HintConfirm.activeSelf);
    }

    [Fact]
    public void InTheBonusRoundTheHintSkipsTheVideo()
    {
        Play.Reset();
        // The bonus flag is saved before loading, so the scene starts in the bonus round.
        PlayerPrefs.SetInt("BonusGame", 1);
        Play.Load("GameScene");
        // The yes button is tapped without opening the menu; the hint text is the bonus-round
        // message.
        string said = Play.Tap("MenuObject HintYesBtn");
        Assert.DoesNotContain("[ad] rewarded video", said);
        Assert.Equal("どこかに隠された５つのアイテムを探して扉から脱出しよう。", Play.TextOf(Play.Find<MenuObject>().HintText));
    }
}

/// <summary>Which ad panels show as the menu, a close-up or a zoom comes and goes.</summary>
public class AdPanelTests
{
    [Fact]
    public void TheMenuSwapsTheRoomAdForItsOwnAndBack()
    {
        Play.Start();
        // Two right turns reach a view where ad 0 is showing before the menu opens.
        Play.Tap("GameManager turnR", "GameManager turnR");
        string said = Play.Tap("GameManager menuOpen");
        Assert.Contains("[ad] custom-size ad 0 hidden", said);
        Assert.Contains("[ad] custom-size ad added", said);
        // Opening the menu hides ad 0 and adds a second custom-size ad, recorded as ad3 = 1.
        Assert.Equal(1, GameManager.ad3);
        // Closing hides that second ad and shows ad 0 again.
        said = Play.Tap("GameManager menuClose");
        Assert.Contains("[ad] custom-size ad 1 hidden", said);
        Assert.Contains("[ad] custom-size ad 0 shown", said);
        Assert.True(GameManager.isNowAdfuri00);
    }

    [Fact]
    public void ACloseUpHidesTheShowingAdUntilItCloses()
    {
        Play.Start();
        // The picked-up part takes slot 0, so both taps below go to that slot.
        Play.Tap("GameManager turnR", "GameManager turnR", "GameManager Btn_R02_Get_Parts01_00");
        Assert.Contains("[ad] custom-size ad 0 hidden", Play.Tap("ItemManager pushItemBtn00", "ItemManager pushItemBtn00"));
        Assert.False(GameManager.isNowAdfuri00);
        // Closing the close-up brings back the ad it hid.
        Assert.Contains("[ad] custom-size ad 0 shown", Play.Tap("ItemManager pushCloseBtn"));
        Assert.True(GameManager.isNowAdfuri00);
    }

    [Fact]
    public void KitchenViewsBringTheirPanelsAndZoomingOutRestoresThem()
    {
        Play.Start();
        // Entering the kitchen shows its own panel.
        Play.Tap("GameManager turnR", "GameManager Btn_R01_KitchenDoor00_00", "GameManager Btn_R01_GoKitchen");
        Assert.True(GameManager.isNowAdfuri01);
        // The refrigerator view swaps the kitchen panel for its own.
        Play.Tap("GameManager Btn_R05_RefrigeratorAll00_00");
        Assert.False(GameManager.isNowAdfuri01);
        Assert.True(GameManager.isNowAdfuri02);
        // Each zoom out steps back one level: first the refrigerator panel gives way to the
        // kitchen one, then the kitchen panel goes as well.
        Play.Tap("GameManager zoomDown");
        Assert.False(GameManager.isNowAdfuri02);
        Assert.True(GameManager.isNowAdfuri01);
        Play.Tap("GameManager zoomDown");
        Assert.False(GameManager.isNowAdfuri01);
    }
}
