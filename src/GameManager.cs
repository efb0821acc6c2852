/*
 * Runs an escape-room scene. It slides between room panels, fades close-up panels in and out,
 * checks the puzzle inputs and item hand-offs, and shows or hides the ad views around those moves.
 * Navigation is gated by isMove: turnL, turnR, fadeInModule and fadeOutPanel clear it, and their
 * tween completion callbacks (setAfterMove, setFadeInConf, setFadeOutConf) set it again, so one
 * transition runs at a time. The mode number passed to fadeInModule or fadeOutPanel chooses the
 * follow-up in those callbacks: a zoom level, entering or leaving floors 04 to 06, swapping the
 * panel shown at a level, or scheduling the next movie frame with Invoke. Progress is kept as 0/1
 * ints in PlayerPrefs through getBoolCheck and setBoolCheck, and Start replays it through
 * saveLoad. Four ad slots share static visibility flags and ids, and these outlive a reload of the
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// ゲーム進行を管理＆ボタンイベント管理
/// </summary>
public class GameManager : MonoBehaviour
{

    private bool isSound = true;

    /*
     * オブジェクト
     */
    public GameObject[] roomObjects;       //ルームオブジェクト
    /// <summary>
    /// The position and sizeDelta of these four panels set where each ad slot is drawn. The
    /// setAdFuriPanel methods and setAdfuriNativeMovie convert them from canvas units to screen
    /// pixels, so moving or resizing a panel in the scene moves its ad.
    /// </summary>
    public GameObject panelObj00;          //ADFURIの表示オブジェクト00
    public GameObject panelObj01;          //ADFURIの表示オブジェクト01
    public GameObject panelObj02;          //ADFURIの表示オブジェクト02
    public GameObject panelObj3;          //ADFURIの表示オブジェクト3
    public GameObject ItemManager;         //アイテムマネージャー
    public HintManager hintManager;//ヒントマネージャー
    public GameObject Text;         //ヒントテキスト
    public GameObject fadeCanvas;          //フェードイン用キャンバス
    public GameObject GameCanvas;          //ゲーム画面キャンバス

    /// <summary>
    /// turnL and turnR set both of these. setAfterMove later deactivates nowRoomObj once it has
    /// slid off screen.
    /// </summary>
    private GameObject nowRoomObj;         //現在否ルーム
    private GameObject nextRoomObj;        //次のルーム
    private GameObject fadeInObj;          //ズーム状態パネル
    /// <summary>
    /// These hold the panel currently shown at zoom levels 1 to 4. zoomDown fades the one for the
    /// current level, and setFadeInConf modes 9 to 11 swap a new panel into the level 1 to 3 slots.
    /// </summary>
    private GameObject fadeInObj01;        //ズーム状態パネル
    private GameObject fadeInObj02;        //ズーム状態パネル
    private GameObject fadeInObj03;        //ズーム状態パネル
    private GameObject fadeInObj04;        //ズーム状態パネル
    private GameObject tmpFadeInObj00;     //ズーム状態パネル
    private GameObject tmpFadeInObj01;     //ズーム状態パネル

    public GameObject turnLBtn;            //左回転ボタン
    public GameObject turnRBtn;            //右回転ボタン
    public GameObject zoomDBtn;            //ズームダウンボタン

    /// <summary>
    /// Each array holds the close-up panels of one floor at one depth, indexed by the button's
    /// slot. getZoom0Panel and getZoom1Panel choose among floors 00 to 03 by roomNum, and the named
    /// Btn_ handlers index these arrays directly.
    /// </summary>
    public GameObject[] floor00Zoom00;     //ズーム状態(Floor00:ズーム状態0)
    public GameObject[] floor00Zoom01;     //ズーム状態(Floor00:ズーム状態1)
    public GameObject[] floor00Zoom02;     //ズーム状態(Floor00:ズーム状態2)
    public GameObject[] floor00Zoom03;     //ズーム状態(Floor00:ズーム状態3)
    public GameObject[] floor00Zoom04;     //ズーム状態(Floor00:ズーム状態4)

    public GameObject[] floor01Zoom00;     //ズーム状態(Floor01:ズーム状態0)
    public GameObject[] floor01Zoom01;     //ズーム状態(Floor01:ズーム状態1)
    public GameObject[] floor01Zoom02;     //ズーム状態(Floor01:ズーム状態2)

    public GameObject[] floor02Zoom00;     //ズーム状態(Floor02:ズーム状態0)
    public GameObject[] floor02Zoom01;     //ズーム状態(Floor02:ズーム状態1)
    public GameObject[] floor02Zoom02;     //ズーム状態(Floor02:ズーム状態2)
    public GameObject[] floor02Zoom03;     //ズーム状態(Floor02:ズーム状態3)

    public GameObject[] floor03Zoom00;     //ズーム状態(Floor03:ズーム状態0)
    public GameObject[] floor03Zoom01;     //ズーム状態(Floor03:ズーム状態1)
    public GameObject[] floor03Zoom02;     //ズーム状態(Floor03:ズーム状態2)

    public GameObject[] floor04Zoom00;     //ズーム状態(Floor04:ズーム状態0)
    public GameObject[] floor04Zoom01;     //ズーム状態(Floor04:ズーム状態1)
    public GameObject[] floor04Zoom02;     //ズーム状態(Floor04:ズーム状態2)

    public GameObject[] floor05Zoom00;     //ズーム状態(Floor05:ズーム状態0)
    public GameObject[] floor05Zoom01;     //ズーム状態(Floor05:ズーム状態1)
    public GameObject[] floor05Zoom02;     //ズーム状態(Floor05:ズーム状態2)
    public GameObject[] floor05Zoom03;     //ズーム状態(Floor05:ズーム状態3)
    public GameObject[] floor05Zoom04;     //ズーム状態(Floor05:ズーム状態4)

    public GameObject[] floor06Zoom00;     //ズーム状態(Floor06:ズーム状態0)
    public GameObject[] floor06Zoom01;     //ズーム状態(Floor06:ズーム状態1)
    public GameObject[] floor06Zoom02;     //ズーム状態(Floor06:ズーム状態2)

    /// <summary>
    /// Full-screen panels for the three floors that are entered from a room instead of by rotating.
    /// Floor 04 is entered from roomObjects[3], floor 05 from roomObjects[1] and floor 06 from
    /// roomObjects[2]; setFadeInConf hides that room while the panel covers it.
    /// </summary>
    public GameObject FloorPanel04;        //フロアパネル04
    public GameObject FloorPanel05;        //フロアパネル05
    public GameObject FloorPanel06;        //フロアパネル06
    public GameObject MenuCanvas;


    /*
     * ムービーオブジェクト
     */
    public GameObject Movie_Panel;
    /// <summary>
    /// Each pair is the first and second frame of a short sequence. Movie_Panel is switched on
    /// behind the pair while it plays, and the end handler switches all three off again.
    /// </summary>
    public GameObject Movie_Chair00;
    public GameObject Movie_Chair01;
    public GameObject Movie_Dog00;
    public GameObject Movie_Dog01;
    public GameObject Movie_Dog02;
    public GameObject Movie_Door00;
    public GameObject Movie_Door01;
    public GameObject Movie_Ice00;
    public GameObject Movie_Ice01;
    public GameObject Movie_KitchenDoor00;
    public GameObject Movie_KitchenDoor01;
    public GameObject Movie_Scale00;
    public GameObject Movie_Scale01;
    public GameObject Movie_Steak00;
    public GameObject Movie_Steak01;
    public GameObject Movie_Stove00;
    public GameObject Movie_Stove01;
    public GameObject Movie_ToiletDoor00;
    public GameObject Movie_ToiletDoor01;
    /*
     * 各オブジェクト
     */
    private static AdfurikunMovieNativeAdViewUtility adMovieNativeUtil;

    /// <summary>
    /// Assigned in Start from the ItemManager GameObject. Every pickup, selection check and removal
    /// goes through it, so none of the item handlers can work before Start has run.
    /// </summary>
    private ItemManager itemManager;    //アイテムマネージャー

    //ルーム番号
    private int roomNum;

    //ズーム状態かどうか
    private bool isZoomUp;

    //現在のズーム状態
    public enum zoomState
    {
        /// <summary>
        /// The values are the depth below the room view, NORMAL being 0. zoomDown steps one level
        /// back, and setFadeInConf and setFadeOutConf set the value once a fade finishes.
        /// </summary>
        NORMAL, ZOOM1, ZOOM2, ZOOM3, ZOOM4, ZOOM5
    }

    /// <summary>
    /// These are static, so each ad slot is created once per application run and not again when the
    /// scene reloads. After the first call a slot is only shown or hidden, using the id kept in ad0
    /// to ad3.
    /// </summary>
    public static bool isFirstAdfuri = true;
    public static bool isFirstAdfuri01 = true;
    public static bool isFirstAdfuri02 = true;
    public static bool isFirstAdfuri3 = true;

    /// <summary>
    /// zoomDown reads this to decide which stored panel to fade out and which level it returns to.
    /// </summary>
    private zoomState nowZoomState;
    private zoomState BackZoomState;

    //ADFURI表示状態
    private bool menuAdfuri0;
    /// <summary>
    /// menuAdfuri0 to menuAdfuri2 record which of slots 0 to 2 menuOpen hid, so that menuClose can
    /// show exactly those again.
    /// </summary>
    private bool menuAdfuri1;
    private bool menuAdfuri2;
    /// <summary>
    /// These say whether each slot is currently on screen. Every hide path checks its flag first,
    /// so a slot already hidden is not hidden twice. They are static, so a later GameManager
    /// instance sees the same values.
    /// </summary>
    public static bool isNowAdfuri00;
    public static bool isNowAdfuri01;
    public static bool isNowAdfuri02;
    public static bool isNowAdfuri3;
    /// <summary>
    /// intAdCt is the next id to hand out. A slot's first setAdFuriPanel call copies it into ad0 to
    /// ad3 and then increments it, so the ids follow the order in which the slots were first used,
    /// not the slot numbers.
    /// </summary>
    public static int intAdCt;
    public static int ad0;
    public static int ad1;
    public static int ad2;
    public static int ad3;

    /// <summary>
    /// The single input gate. Rotation, zoom and fade calls do nothing while it is false, and a
    /// call made at that moment is dropped, not queued.
    /// </summary>
    private bool isMove;

    /// <summary>
    /// True while one of floors 04 to 06 is shown. turnL and turnR then skip the room-index update,
    /// and getZoom0Panel and getZoom1Panel return null.
    /// </summary>
    private bool isNextStage;

    /// <summary>
    /// At most one of these is set at a time, by the Btn_..._Go methods. visibleBtn uses them to
    /// hide the rotate buttons, zoomDown uses them to find which floor panel to leave, and
    /// setFadeOutConf clears them.
    /// </summary>
    private bool isFloor04;
    private bool isFloor05;
    private bool isFloor06;


    /*
     * 各オブジェクトUI
     */
    public GameObject Btn_Get_ExtraItem_00;
    public GameObject Btn_Get_ExtraItem_01;
    public GameObject Btn_Get_ExtraItem_02;
    public GameObject Btn_Get_ExtraItem_03;
    public GameObject Btn_Get_ExtraItem_04;
    public GameObject Image_Get_BlueCardKey_00;
    public GameObject Image_Get_Coin_00;
    public GameObject Image_Get_ExtraItem_00;
    public GameObject Image_Get_ExtraItem_01;
    public GameObject Image_Get_ExtraItem_02;
    public GameObject Image_Get_ExtraItem_03;
    public GameObject Image_Get_ExtraItem_04;
    public GameObject Image_Get_Glue_00;
    public GameObject Image_Get_Handle00_00;
    public GameObject Image_Get_Handle01_00;
    public GameObject Image_Get_Ice_00;
    public GameObject Image_Get_LastKey_00;
    public GameObject Image_Get_Meat_00;
    public GameObject Image_Get_Napkin_00;
    public GameObject Image_Get_Parts00_00;
    public GameObject Image_Get_Parts01_00;
    public GameObject Image_Get_RedCardKey_00;
    public GameObject Image_Get_SmallKey_00;
    public GameObject Image_Get_Wrench_00;
    public GameObject Image_Get_YellowCardKey_00;
    public GameObject Set_BlueCardKey_00;
    public GameObject Set_Coin_00;
    public GameObject Set_RedCardKey_00;
    public GameObject Set_Screw_00;
    public GameObject Set_SmallKey_00;
    public GameObject Set_YellowCardKey_00;
    public GameObject Btn_Get_YellowCardKey_00;
    public GameObject Btn_Get_Parts00_00;
    public GameObject Btn_Get_Parts01_00;
    public GameObject[] Image_Barrel00;     //樽01
    /// <summary>
    /// Indexed by the dial value from countBarrel00Num, which runs from 0 to 7, so the array needs
    /// at least eight sprites.
    /// </summary>
    public Sprite[] Sp_Barrel00_Num;
    public GameObject Btn_Get_Glue_00;
    public GameObject[] Image_Cabinet00;    //キャビネット
    /// <summary>
    /// Indexed by countCabinet00Num's value from 0 to 3, so at least four sprites are needed.
    /// </summary>
    public Sprite[] Sp_Cabinet00_Num;
    public GameObject Btn_Get_Handle00_00;
    public Sprite sp_Room00_01;
    public Sprite sp_R00_DrawerAll01_00;
    public GameObject Btn_Get_Napkin_00;
    public Sprite sp_Room02_01;
    public GameObject Btn_Get_RedCardKey_00;
    public GameObject[] Image_VipDoorCt;    //レッドルーム扉
    /// <summary>
    /// The index of the next entry in the red-room door sequence. It also selects which
    /// Image_VipDoorCt indicator lights, so that array needs as many entries as intVipDoorAnsCt.
    /// </summary>
    private int btnVipDoorCount;
    public GameObject[] Image_Box;   //箱
    /// <summary>
    /// There is one sprite array per box dial. countBoxNum picks the array by the dial index, and
    /// each array needs four sprites, for values 0 to 3.
    /// </summary>
    public Sprite[] Sp_Box_Num00;
    public Sprite[] Sp_Box_Num01;
    public Sprite[] Sp_Box_Num02;
    public Sprite[] Sp_Box_Num03;
    public GameObject Btn_Get_BlueCardKey_00;
    public GameObject NumText;
    public GameObject Btn_Get_Coin_00;
    public GameObject Btn_Get_Meat_00;
    public GameObject[] Image_JukeBox;      //ジュークボックス
    /// <summary>
    /// Dials 0 and 1 use the Num sprites and dials 2 and 3 use the Alpha sprites. Values run from 0
    /// to 9, so each array needs ten entries.
    /// </summary>
    public Sprite[] Sp_JukeBox00_Num;
    public Sprite[] Sp_JukeBox00_Alpha;
    public GameObject Btn_Get_Wrench_00;
    public Sprite sp_Room05_01;
    public GameObject[] Image_Knob;         //ノブ
    public Sprite sp_R05_Plate01_00;
    public Sprite sp_Room06_01;
    public Sprite R06_Table03_01;
    public Sprite sp_Room02_02;
    public GameObject[] Image_DogCt;
    /// <summary>
    /// The index of the next entry in the dog name-tag sequence; it works like btnVipDoorCount.
    /// </summary>
    private int btnDogCount;
    public GameObject Btn_Get_Handle01_0;
    public Sprite sp_Room05_02;
    public Sprite sp_R05_RefrigeratorAll01_00;
    public GameObject Btn_Get_Ice_00;
    public Sprite sp_R05_Plate00_02;
    public GameObject Set_ShortHand_00;
    public GameObject Set_HourHand_00;
    public GameObject Btn_Get_SmallKey_00;
    public GameObject NumText01;
    public GameObject Btn_Get_LastKey_00;

    // Start is called before the first frame update
    void Start()
    {
        // Blocks all navigation until startConf runs two seconds later, so the fade canvas and the
        // saved state can settle first.
        isMove = false;
        // Frees assets that nothing references any more. The class repeats this call at room
        // changes, menu opening and several fades.
        Resources.UnloadUnusedAssets();
        inVisibleBtn();
        // In Unity targetFrameRate is ignored while vSyncCount is nonzero, so vsync is switched
        // off first to make the 24 fps cap take effect.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 24;
        fadeCanvas.SetActive(true);

        // Starts the banner and interstitial requests through AdMobManager's singleton; this class
        // does not show those ads itself.
        AdMobManager.Instance.RequestBanner();
        AdMobManager.Instance.RequestInterStitial();
        // The native ad helper is located by exact object name. If no such object exists,
        // GetComponent is called on null and Start throws before input is unlocked. The field is
        // static, so each scene load replaces the reference.
        adMovieNativeUtil = GameObject.Find("AdfurikunMovieNativeAdViewUtility").GetComponent<AdfurikunMovieNativeAdViewUtility>();
        adMovieNativeUtil.loadMovieNativeAdView();

        // 現在のズーム状態の確認用
        nowZoomState = zoomState.NORMAL;

        // Copies one saved flag into another key. Neither key is read anywhere else in this class.
        if (PlayerPrefs.GetInt("saveDestroy") == 1)
        {
            PlayerPrefs.SetInt("start", 1);
        }

        // HintCt defaults to 0 when it has never been saved, so a fresh install starts the hint
        // counter at 0.
        hintManager.setHintCt(PlayerPrefs.GetInt("HintCt", 0));
        itemManager = this.ItemManager.GetComponent<ItemManager>();

        //共有しようねのテキスト
        PlayerPrefs.SetString("TwitterText", "【脱出ゲーム Steakhouse】 Android版 https://goo.gl/4R4bxD iOS版 https://goo.gl/SP9rgQ #脱出ゲーム #escape #脱出");
        //iOSレビューページURL
        PlayerPrefs.SetString("iOS_Review", "https://itunes.apple.com/jp/app/itunes-u/id0000000000?action=write-review");
        //アンドロイドレビューページURL
        PlayerPrefs.SetString("Android_Review", "market://details?id=com.bravarex.Steakhouse");

        // In a bonus run every main puzzle and item flag is written as done, so that saveLoad
        // below hides all the normal pickups and applies the solved sprites. setBonusStageLoad
        // runs first and uses the ExtraItem flags, which this block does not touch.
        if (PlayerPrefs.GetInt("BonusGame") == 1)
        {
            setBonusStageLoad();
            setBoolCheck("isParts", true);
            setBoolCheck("checkBarrel00", true);
            setBoolCheck("isGlueParts", true);
            setBoolCheck("setToiletKey", true);
            setBoolCheck("setYellowCardKey", true);
            setBoolCheck("checkCabinet00", true);
            setBoolCheck("setGlueDrawer", true);
            setBoolCheck("setHandle00", true);
            setBoolCheck("setNapkin", true);
            setBoolCheck("setKitchenKey", true);
            setBoolCheck("setRedCardKey", true);
            setBoolCheck("checkVipDoor", true);
            setBoolCheck("checkBox", true);
            setBoolCheck("setBlueCardKey", true);
            setBoolCheck("R05_Refrigerator00_03", true);
            setBoolCheck("setCoin", true);
            setBoolCheck("checkJukeBox", true);
            setBoolCheck("setWrench", true);
            setBoolCheck("isOkKnob", true);
            setBoolCheck("setMeat", true);
            setBoolCheck("setSteak", true);
            setBoolCheck("checkDog", true);
            setBoolCheck("setGlueFreezer", true);
            setBoolCheck("setHandle01", true);
            setBoolCheck("setIce", true);
            setBoolCheck("setScrew", true);
            setBoolCheck("isOkClock", true);
            setBoolCheck("setSmallKey", true);
            setBoolCheck("Btn_R01_Register00_02", true);

            // Item_ flags record that a pickup was taken. delItem does not reset them, so saveLoad
            // keeps a pickup hidden both while it is held and after it has been used.
            setBoolCheck("Item_YellowCardKey_00", true);
            setBoolCheck("Item_YellowCardKey_01", true);
            setBoolCheck("Item_Parts00_00", true);
            setBoolCheck("Item_Parts01_00", true);
            setBoolCheck("Item_PartsAll_00", true);
            setBoolCheck("Item_Glue_00", true);
            setBoolCheck("Item_ToiletKey_00", true);
            setBoolCheck("Item_Handle00_00", true);
            setBoolCheck("Item_Napkin_00", true);
            setBoolCheck("Item_KitchenKey_00", true);
            setBoolCheck("Item_RedCardKey_00", true);
            setBoolCheck("Item_BlueCardKey_00", true);
            setBoolCheck("Item_Meat_00", true);
            setBoolCheck("Item_Coin_00", true);
            setBoolCheck("Item_Wrench_00", true);
            setBoolCheck("Item_Steak_00", true);
            setBoolCheck("Item_Handle01_00", true);
            setBoolCheck("Item_Ice_00", true);
            setBoolCheck("Item_Screw_00", true);
            setBoolCheck("Item_SmallKey_00", true);
            setBoolCheck("Item_LastKey_00", true);
        }

        // Has to come after itemManager is assigned and after the bonus flags are written, because
        // it reads those flags to restore the scene.
        saveLoad();

        // Invoke finds the method by its name string, so renaming startConf would silently stop
        // input from ever being unlocked.
        Invoke("startConf", 2f);

    }

    /// <summary>
    /// Shows the buttons that fit the current zoom state and opens the input gate. Start schedules
    /// it once, after its 2-second delay.
    /// </summary>
    private void startConf()
    {
        visibleBtn();
        isMove = true;
    }

    /// <summary>
    /// Rebuilds the scene from PlayerPrefs. Each taken item hides its pickup button and image, and
    /// the flags set by placed items swap in the sprites that show the changed room. Nothing is
    /// re-added to the inventory here; that is left to ItemManager.
    /// </summary>
    private void saveLoad()
    {
        /*
         * アイテム取得状態取得
         */
        if (getBoolCheck("Item_YellowCardKey_00"))
        {
            Btn_Get_YellowCardKey_00.SetActive(false);
            Image_Get_YellowCardKey_00.SetActive(false);
        }

        if (getBoolCheck("Item_Parts00_00"))
        {
            Btn_Get_Parts00_00.SetActive(false);
            Image_Get_Parts00_00.SetActive(false);
        }

        if (getBoolCheck("Item_Parts01_00"))
        {
            Btn_Get_Parts01_00.SetActive(false);
            Image_Get_Parts01_00.SetActive(false);
        }

        if (getBoolCheck("Item_Glue_00"))
        {
            Btn_Get_Glue_00.SetActive(false);
            Image_Get_Glue_00.SetActive(false);
        }

        if (getBoolCheck("Item_Handle00_00"))
        {
            Btn_Get_Handle00_00.SetActive(false);
            Image_Get_Handle00_00.SetActive(false);
        }

        if (getBoolCheck("Item_Napkin_00"))
        {
            Btn_Get_Napkin_00.SetActive(false);
            Image_Get_Napkin_00.SetActive(false);
        }

        if (getBoolCheck("Item_RedCardKey_00"))
        {
            Btn_Get_RedCardKey_00.SetActive(false);
            Image_Get_RedCardKey_00.SetActive(false);
        }

        if (getBoolCheck("Item_BlueCardKey_00"))
        {
            Btn_Get_BlueCardKey_00.SetActive(false);
            Image_Get_BlueCardKey_00.SetActive(false);
        }

        if (getBoolCheck("Item_Coin_00"))
        {
            Btn_Get_Coin_00.SetActive(false);
            Image_Get_Coin_00.SetActive(false);
        }

        if (getBoolCheck("Item_Meat_00"))
        {
            Btn_Get_Meat_00.SetActive(false);
            Image_Get_Meat_00.SetActive(false);
        }

        if (getBoolCheck("Item_Wrench_00"))
        {
            Btn_Get_Wrench_00.SetActive(false);
            Image_Get_Wrench_00.SetActive(false);
        }

        if (getBoolCheck("Item_Handle01_00"))
        {
            Btn_Get_Handle01_0.SetActive(false);
            Image_Get_Handle01_00.SetActive(false);
        }

        if (getBoolCheck("Item_Ice_00"))
        {
            Btn_Get_Ice_00.SetActive(false);
            Image_Get_Ice_00.SetActive(false);
        }

        if (getBoolCheck("Item_SmallKey_00"))
        {
            Btn_Get_SmallKey_00.SetActive(false);
            Image_Get_SmallKey_00.SetActive(false);
        }

        if (getBoolCheck("Item_LastKey_00"))
        {
            Btn_Get_LastKey_00.SetActive(false);
            Image_Get_LastKey_00.SetActive(false);
        }

        //ナプキン状態セット
        if (getBoolCheck("setNapkin"))
        {
            // The same sprite Btn_R02_Dog00_01 applies when the napkin is used.
            roomObjects[2].GetComponent<Image>().sprite = sp_Room02_01;
        }

        //ステーキ状態セット
        if (getBoolCheck("setSteak"))
        {
            // This block runs after the napkin block, so when both flags are set roomObjects[2]
            // ends up with sp_Room02_02. The three sprites are the ones endMovie_Chair assigns
            // during play.
            FloorPanel06.GetComponent<Image>().sprite = sp_Room06_01;
            floor06Zoom00[3].GetComponent<Image>().sprite = R06_Table03_01;
            roomObjects[2].GetComponent<Image>().sprite = sp_Room02_02;
        }

        //ハンドル状態セット
        if (getBoolCheck("setHandle00"))
        {
            // Matches the two sprite swaps in Btn_R00_Drawer01_03.
            roomObjects[0].GetComponent<Image>().sprite = sp_Room00_01;
            floor00Zoom00[2].GetComponent<Image>().sprite = sp_R00_DrawerAll01_00;
        }

        //キノック状態セット
        if (getBoolCheck("isOkKnob"))
        {
            // The same plate sprite Btn_R05_StoveKnob applies when the knobs are solved.
            floor05Zoom00[0].GetComponent<Image>().sprite = sp_R05_Plate01_00;
        }

        //レンチ状態セット
        if (getBoolCheck("setWrench"))
        {
            // If setHandle01 is also set, the block below overwrites FloorPanel05 with
            // sp_Room05_02, which is the same order in which the two are reached in play.
            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
        }

        //冷凍庫ハンドル状態セット
        if (getBoolCheck("setHandle01"))
        {
            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_02;
            floor05Zoom00[1].GetComponent<Image>().sprite = sp_R05_RefrigeratorAll01_00;
        }

        //氷状態セット
        if (getBoolCheck("setIce"))
        {
            // Matches the sprite endMovie_Ice01 sets after the ice sequence.
            floor05Zoom01[1].GetComponent<Image>().sprite = sp_R05_Plate00_02;
        }

    }

    /// <summary>
    /// ボーナスステージの最終ドアから
    /// </summary>
    private void setBonusStageLoad()
    {

        // Removes the final key from the held list, shows all five extra pickups and then hides
        // each one whose ExtraItem flag is already saved. Because the buttons are shown first and
        // hidden second, a collected extra stays hidden across reloads.
        delItem("Item_LastKey_00");

        Btn_Get_ExtraItem_00.SetActive(true);
        Btn_Get_ExtraItem_01.SetActive(true);
        Btn_Get_ExtraItem_02.SetActive(true);
        Btn_Get_ExtraItem_03.SetActive(true);
        Btn_Get_ExtraItem_04.SetActive(true);

        Image_Get_ExtraItem_00.SetActive(true);
        Image_Get_ExtraItem_01.SetActive(true);
        Image_Get_ExtraItem_02.SetActive(true);
        Image_Get_ExtraItem_03.SetActive(true);
        Image_Get_ExtraItem_04.SetActive(true);

        if (getBoolCheck("Item_ExtraItem_00"))
        {
            Image_Get_ExtraItem_00.SetActive(false);
            Btn_Get_ExtraItem_00.SetActive(false);
        }

        if (getBoolCheck("Item_ExtraItem_01"))
        {
            Image_Get_ExtraItem_01.SetActive(false);
            Btn_Get_ExtraItem_01.SetActive(false);
        }

        if (getBoolCheck("Item_ExtraItem_02"))
        {
            Image_Get_ExtraItem_02.SetActive(false);
            Btn_Get_ExtraItem_02.SetActive(false);
        }

        if (getBoolCheck("Item_ExtraItem_03"))
        {
            Image_Get_ExtraItem_03.SetActive(false);
            Btn_Get_ExtraItem_03.SetActive(false);
        }

        if (getBoolCheck("Item_ExtraItem_04"))
        {
            Image_Get_ExtraItem_04.SetActive(false);
            Btn_Get_ExtraItem_04.SetActive(false);
        }
    }

    /*
     * 各ボタンを非表示
     */
    void inVisibleBtn()
    {
        // Hides all three navigation buttons. fadeInModule calls it, and so does each puzzle as
        // soon as it is solved, so no rotation or zoom can start during the delayed opening
        // sequence.
        turnLBtn.SetActive(false);
        turnRBtn.SetActive(false);
        zoomDBtn.SetActive(false);
    }

    /*
     * 状態別ボタン表示
     */
    void visibleBtn()
    {

        // When zoomed in, only zoom-down is shown. In a room view the rotate buttons are shown,
        // except on floors 04 to 06, which have no rotation and can only be left with zoom-down.
        // The checks run in this order, so isZoomUp wins over the floor flags.
        Resources.UnloadUnusedAssets();

        if (isZoomUp)
        {
            turnLBtn.SetActive(false);
            turnRBtn.SetActive(false);
            zoomDBtn.SetActive(true);
        }
        else
        {
            turnLBtn.SetActive(true);
            turnRBtn.SetActive(true);
            zoomDBtn.SetActive(false);

            // The three floor branches set the same buttons. Each one only differs in which flag
            // put the player there.
            if (isFloor04)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);
            }
            else if (isFloor05)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);
            }
            else if (isFloor06)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);
            }
        }

    }

    /*
     * メニュー系
     */
    public void menuClose()
    {
        // Closes the menu, hides the slot 3 ad that menuOpen showed, and shows again whichever of
        // slots 0 to 2 menuOpen hid. The native or custom-size path is chosen by system language,
        // as everywhere in this class.
        SoundManager.Instance.PlayDecisionAudio();

        // Clears the flag before hiding, so that the next menuOpen creates or shows slot 3 again.
        if (isNowAdfuri3)
        {
            isNowAdfuri3 = false;
            closeAdfuriMovie();
        }

        MenuCanvas.SetActive(false);

        // Each remembered slot is marked visible again and its menuAdfuri flag is cleared, so a
        // second menuClose without a menuOpen in between restores nothing.
        if (menuAdfuri1)
        {
            isNowAdfuri01 = true;
            menuAdfuri1 = false;

            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(panelObj01);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad1);
            }
        }

        if (menuAdfuri0)
        {
            isNowAdfuri00 = true;
            menuAdfuri0 = false;

            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(panelObj00);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad0);
            }

        }

        if (menuAdfuri2)
        {
            isNowAdfuri02 = true;
            menuAdfuri2 = false;

            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                setAdfuriNativeMovie(panelObj02);
            }
            else
            {
                AdfurikunUtility.instance.showCustomSizeAd(ad2);
            }
        }

    }

    /// <summary>
    /// Opens the menu after hiding any visible slot 0 to 2 ad and remembering it. Outside the
    /// editor it then shows slot 3, at most once per opening. In the editor none of the ad
    /// bookkeeping runs, so menuClose finds nothing to restore.
    /// </summary>
    public void menuOpen()
    {
        SoundManager.Instance.PlayDecisionAudio();
        Resources.UnloadUnusedAssets();
        MenuCanvas.SetActive(true);
        if (!Application.isEditor)
        {
            // On the native path the hide is followed by a reload, so the view can be played again
            // later; the custom-size path only hides the id.
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                menuAdfuri0 = true;

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }

            if (isNowAdfuri01)
            {
                isNowAdfuri01 = false;
                menuAdfuri1 = true;

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                }
            }

            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                menuAdfuri2 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }

            // Guarded by isNowAdfuri3, so opening the menu twice without closing it does not show
            // slot 3 a second time.
            if (!isNowAdfuri3)
            {
                setAdFuriPanel3(panelObj3);
                isNowAdfuri3 = true;
            }
        }


    }

    /*
     * 初めてのアドフリかチェック
     */
    public static bool getFirstAdfuri()
    {
        // Reports only slot 0's first-use flag. setAdFuriPanel00 is the only caller in this class;
        // the other slots read their own flags directly.
        return isFirstAdfuri;
    }

    /// <summary>
    /// Plain accessors to the static visibility flags and ids, so every instance reads and writes
    /// the same values.
    /// </summary>
    public bool getNowAdfuri00()
    {
        return isNowAdfuri00;
    }

    public bool getNowAdfuri01()
    {
        return isNowAdfuri01;
    }

    public bool getNowAdfuri2()
    {
        return isNowAdfuri02;
    }

    public bool getNowAdfuri3()
    {
        return isNowAdfuri3;
    }

    public void setNowAdfuri00(bool isAdfuri00)
    {
        isNowAdfuri00 = isAdfuri00;
    }

    public void setNowAdfuri01(bool isAdfuri01)
    {
        isNowAdfuri01 = isAdfuri01;
    }

    public void setNowAdfuri2(bool isAdfuri2)
    {
        isNowAdfuri02 = isAdfuri2;
    }

    public void setNowAdfuri3(bool isAdfuri3)
    {
        isNowAdfuri3 = isAdfuri3;
    }

    /// <summary>
    /// Plays the shared native view at one of the four ad panels. It takes the native path whatever
    /// the system language, and an index outside 0 to 3 does nothing.
    /// </summary>
    public void showNative(int intAd)
    {
        switch (intAd)
        {
            case 0:
                setAdfuriNativeMovie(panelObj00);
                break;
            case 1:
                setAdfuriNativeMovie(panelObj01);
                break;
            case 2:
                setAdfuriNativeMovie(panelObj02);
                break;
            case 3:
                setAdfuriNativeMovie(panelObj3);
                break;
        }
    }

    /// <summary>
    /// Hides the shared native view and reloads it so the next play call has content. Neither this
    /// method nor showNative changes any isNowAdfuri flag.
    /// </summary>
    public void hideNative()
    {
        adMovieNativeUtil.hideMovieNativeAdView();
        adMovieNativeUtil.loadMovieNativeAdView();
    }
    /*
     * アドフリパネル00
     */
    public void setAdFuriPanel00(GameObject tarObj)
    {
        // Slot 0 ad. The first call works out the panel's pixel rectangle, takes the next id and
        // creates the custom-size view; later calls only re-show it with that id, and only if it
        // is hidden. The early return means nothing runs in the editor, so the inner isEditor
        // checks below always pass.
        if (Application.isEditor)
        {
            return;
        }

        if (getFirstAdfuri())
        {
            isFirstAdfuri = false;
            // Ids are handed out in the order slots are first used. For example, if the menu opens
            // before slot 0 is ever shown, ad3 gets 0 and ad0 gets 1.
            ad0 = intAdCt;
            intAdCt++;
            Debug.Log("intAdCt 00:" + intAdCt);

            float y = 0;
            float x = 0;
            float height = 0;
            float width = 0;
            //スケールの縦横比率合わせ
            float createScaleHeight = (float)(Screen.height) / 1136;
            // The ratios map a 640 by 1136 reference layout to the real screen. The iOS branch
            // scales both axes by the height ratio and the Android branch by the width ratio.
            float createScaleWidth = (float)(Screen.width) / 640;

            //iOS
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                //Y座標セット

                y = Screen.height / 2;
                // Unity canvas positions are measured from the centre with y pointing up, while
                // the ad view takes its top-left corner with y pointing down. Example on a
                // 640x1136 screen with scale 1, panel y 100 and height 200: y = 100 - 568 = -468,
                // plus 100 gives -368, and negated gives 368, the panel's top edge in pixels from
                // the top of the screen.
                y = tarObj.transform.localPosition.y * createScaleHeight - y;
                y += tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight / 2;
                y = -y;


                //X座標セット
                x = Screen.width / 2;
                // Converts the panel's centre x to its left edge. With scale 1, panel x 0 and
                // width 200: 0 + 320 = 320, minus 100 gives 220.
                x = tarObj.transform.localPosition.x * createScaleHeight + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight / 2;

                // Size is scaled by the same ratio as the position, so the ad fills the panel's
                // on-screen rectangle.
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                //Y座標セット
                y = Screen.height / 2;
                // Both branches reduce to Screen.height/2 - y*scale - height*scale/2. Example with
                // scale 1, height 200, on a 1136-pixel screen: y = 100 gives 568 - 100 - 100 =
                // 368, and y = -100 gives 568 + 100 - 100 = 568.
                if (tarObj.transform.localPosition.y >= 0)
                {

                    y -= tarObj.transform.localPosition.y * createScaleWidth;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;
                }
                else
                {
                    y = tarObj.transform.localPosition.y * createScaleWidth - y;
                    y = -y;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;
                }

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleWidth + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth;
            }

            // The flag is set before the view is created, so a hide that runs next finds slot 0
            // marked as visible.
            if (!Application.isEditor)
            {
                isNowAdfuri00 = true;
                AdfurikunUtility.instance.addTest(x, y, width, height);
            }
        }
        else
        {
            // Only shows the ad if the flag says it is hidden, so entering the same room again
            // does not stack show calls.
            if (!Application.isEditor)
            {
                if (!isNowAdfuri00)
                {
                    isNowAdfuri00 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad0);
                }
            }

        }
    }

    /*
     * アドフリパネル01
     */
    public void setAdFuriPanel01(GameObject tarObj)
    {
        // Slot 1 ad, following the same create-once, then show-if-hidden pattern as
        // setAdFuriPanel00, with ad1 and isFirstAdfuri01. Nothing runs in the editor.
        if (Application.isEditor)
        {
            return;
        }

        if (isFirstAdfuri01)
        {
            isFirstAdfuri01 = false;
            ad1 = intAdCt;
            intAdCt++;
            float y = 0;
            float x = 0;
            float height = 0;
            float width = 0;
            float createScaleHeight = (float)(Screen.height) / 1136;
            float createScaleWidth = (float)(Screen.width) / 640;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                //Y座標セット

                y = Screen.height / 2;
                y = tarObj.transform.localPosition.y * createScaleHeight - y;
                y += tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight / 2;
                y = -y;

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleHeight + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                //Y座標セット
                y = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    y -= tarObj.transform.localPosition.y * createScaleWidth;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;

                }
                else
                {
                    y = tarObj.transform.localPosition.y * createScaleWidth - y;
                    y = -y;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;

                }

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleWidth + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri01 = true;
                AdfurikunUtility.instance.addTest(x, y, width, height);
            }
        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri01)
                {
                    isNowAdfuri01 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad1);
                }
            }
        }
    }

    /*
     * アドフリパネル02
     */
    public void setAdFuriPanel02(GameObject tarObj)
    {
        // Slot 2 ad, the same pattern again with ad2 and isFirstAdfuri02. It is used for the
        // refrigerator and freezer close-ups on the Japanese path.
        if (Application.isEditor)
        {
            return;
        }

        if (isFirstAdfuri02)
        {
            isFirstAdfuri02 = false;
            ad2 = intAdCt;
            Debug.Log("intAdCt:" + intAdCt);
            intAdCt++;
            float y = 0;
            float x = 0;
            float height = 0;
            float width = 0;
            float createScaleHeight = (float)(Screen.height) / 1136;
            float createScaleWidth = (float)(Screen.width) / 640;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                //Y座標セット

                y = Screen.height / 2;
                y = tarObj.transform.localPosition.y * createScaleHeight - y;
                y += tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight / 2;
                y = -y;

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleHeight + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                //Y座標セット
                y = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    y -= tarObj.transform.localPosition.y * createScaleWidth;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;

                }
                else
                {
                    y = tarObj.transform.localPosition.y * createScaleWidth - y;
                    y = -y;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;
                }

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleWidth + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri02 = true;
                AdfurikunUtility.instance.addTest(x, y, width, height);
            }

        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri02)
                {
                    isNowAdfuri02 = true;
                    AdfurikunUtility.instance.showCustomSizeAd(ad2);
                }
            }
        }
    }

    /// <summary>
    /// The ids are only meaningful after the matching slot's first setAdFuriPanel call; until then
    /// each holds the static default of 0.
    /// </summary>
    public int getAd0()
    {
        return ad0;
    }

    public int getAd1()
    {
        return ad1;
    }

    public int getAd2()
    {
        return ad2;
    }

    public int getAd3()
    {
        return ad3;
    }

    /*
     * アドフリパネル3
     */
    public void setAdFuriPanel3(GameObject tarObj)
    {
        // Slot 3 ad, shown while the menu is open or through showHintNative. Unlike slots 0 to 2,
        // it picks by language inside this method: the native movie at panelObj3, or a custom-size
        // view. On the native path the first call still uses up an id even though no custom-size
        // view is created.
        if (Application.isEditor)
        {
            return;
        }

        if (isFirstAdfuri3)
        {
            isFirstAdfuri3 = false;
            ad3 = intAdCt;
            intAdCt++;
            float y = 0;
            float x = 0;
            float height = 0;
            float width = 0;
            float createScaleHeight = (float)(Screen.height) / 1136;
            float createScaleWidth = (float)(Screen.width) / 640;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                //Y座標セット

                y = Screen.height / 2;
                y = tarObj.transform.localPosition.y * createScaleHeight - y;
                y += tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight / 2;
                y = -y;

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleHeight + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                //Y座標セット
                y = Screen.height / 2;
                if (tarObj.transform.localPosition.y >= 0)
                {
                    y -= tarObj.transform.localPosition.y * createScaleWidth;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;

                }
                else
                {
                    y = tarObj.transform.localPosition.y * createScaleWidth - y;
                    y = -y;
                    y -= tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth / 2;
                }

                //X座標セット
                x = Screen.width / 2;
                x = tarObj.transform.localPosition.x * createScaleWidth + x;
                x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleWidth;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleWidth;
            }


            if (!Application.isEditor)
            {
                isNowAdfuri3 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    setAdfuriNativeMovie(panelObj3);
                }
                else
                {
                    AdfurikunUtility.instance.addTest(x, y, width, height);
                }
            }
        }
        else
        {
            if (!Application.isEditor)
            {
                if (!isNowAdfuri3)
                {
                    isNowAdfuri3 = true;

                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        setAdfuriNativeMovie(panelObj3);
                    }
                    else
                    {
                        AdfurikunUtility.instance.showCustomSizeAd(ad3);
                    }
                }
            }
        }
    }

    /*
     * ネイティブムービー再生(タップで停止すると停止した場所のままになる)
     */
    public void setAdfuriNativeMovie(GameObject tarObj)
    {
        // Places and plays the shared native view over a panel, using the same top-left conversion
        // as the iOS branch above, with the height ratio for both axes. It sets no visibility
        // flag, so each caller sets isNowAdfuri itself before or after calling it.
        float height = 0;
        float width = 0;

        float createScaleHeight = (float)(Screen.height) / 1136;

        float y = 0;
        float x = 0;

        //Y座標
        y = Screen.height / 2;
        y = tarObj.transform.localPosition.y * createScaleHeight - y;
        y += tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight / 2;
        y = -y;

        //X座標
        x = Screen.width / 2;
        x = tarObj.transform.localPosition.x * createScaleHeight + x;
        x -= tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight / 2;

        height = tarObj.GetComponent<RectTransform>().sizeDelta.y * createScaleHeight;
        width = tarObj.GetComponent<RectTransform>().sizeDelta.x * createScaleHeight;

        // Both the view rectangle and its frame are given the same values before play is started.
        adMovieNativeUtil.setMovieNativeAdView(x, y, width, height);
        adMovieNativeUtil.setMovieNativeAdViewFrame(x, y, width, height);

        adMovieNativeUtil.playMovieNativeAdView();


    }

    /*
     * ネイティブムービー終了
     * また読み込ませてみよう！！！！
     */
    public void closeAdfuriMovie()
    {
        // Hides slot 3. On the native path it also reloads the view for its next play. It does not
        // clear isNowAdfuri3; menuClose clears the flag before calling this.
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.loadMovieNativeAdView();
        }
        else
        {
            AdfurikunUtility.instance.hideCustomSizeAd(ad3);
        }
    }

    /*
     * タイトルに戻る用
     */
    public void closeAdfuriMovieGoTitle()
    {
        // Like closeAdfuriMovie, but the native path releases the view's resources between the
        // hide and the reload.
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.disposeResource();
            adMovieNativeUtil.loadMovieNativeAdView();

        }
        else
        {
            AdfurikunUtility.instance.hideCustomSizeAd(ad3);
        }
    }

    /*
     * ヒント画面を表示
     */
    public void showHintNative()
    {
        // setAdFuriPanel3 shows the ad only while the flag is clear, and sets it again.
        isNowAdfuri3 = false;
        setAdFuriPanel3(panelObj3);
    }

    /*
     * 左回転
     */
    public void turnL()
    {

        // Rotates one room to the left. The old room slides right to x 906 over 0.3 s while the
        // new one, placed at -604, moves to x 0 over 0.2 s. isMove comes back through setAfterMove
        // when the slower tween ends, and the arrow pulses to 0.18 and moveAfter sets it back.
        if (isMove)
        {
            isMove = false;
            SoundManager.Instance.PlaymoveAudio();

            //ズーム状態の移動では無い場合
            if (!isNextStage)
            {

                //ルーム番号確認用の値をセットしておく
                int tmpRoomNum = roomNum;

                //ルーム番号の更新
                if (roomNum == 0)
                {
                    // The index wraps around. With four rooms, going left from 0 lands on 3.
                    roomNum = (roomObjects.Length) - 1;
                }
                else
                {
                    roomNum--;
                }

                //ゲームオブジェクトのセット
                nowRoomObj = roomObjects[tmpRoomNum];
                // The incoming room is switched off here and on again after the ad hides below, so
                // it only appears once the ads have been handled.
                nextRoomObj = roomObjects[roomNum];
                nextRoomObj.SetActive(false);
            }

            // Slots 0 and 2 are hidden before the slide; slot 1 is not touched by rotation.
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }

            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }

            // When isNextStage is true the index update above is skipped, so this reuses the room
            // pair from the previous turn.
            nextRoomObj.SetActive(true);

            //移動する次ルーム座標をセット
            nextRoomObj.transform.localPosition = new Vector3(-604f, 0f, 0f);

            //左回転アニメーション(現在ルーム右移動)
            nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(906f, 0.3f).OnComplete(() => setAfterMove());

            //左回転アニメーション(次ルーム右移動)
            nextRoomObj.GetComponent<RectTransform>().DOMoveX(0, 0.2f);

            //左回転矢印ボタンアニメーション
            turnLBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f, 0.18f, 0f), 0.1f).OnComplete(() => moveAfter(turnLBtn, nextRoomObj));
        }

    }

    /*
     * ルーム移動後の共通処理
     */
    void setAfterMove()
    {
        // Turns off the room that slid away and reopens the input gate, so at most one room stays
        // active after each turn.
        isMove = true;
        nowRoomObj.SetActive(false);
    }

    /*
     * 右回転
     */
    public void turnR()
    {
        // Mirror of turnL: the index goes up and wraps from the last room to 0, the new room
        // starts at x 604, and the old one slides to x -906.
        if (isMove)
        {
            isMove = false;
            SoundManager.Instance.PlaymoveAudio();

            //ズーム状態の移動では無い場合
            if (!isNextStage)
            {

                //ルーム番号確認用の値をセットしておく
                int tmpRoomNum = roomNum;

                //ルーム番号の更新
                if (roomNum == (roomObjects.Length - 1))
                {
                    roomNum = 0;
                }
                else
                {
                    roomNum++;
                }

                //ゲームオブジェクトのセット
                nowRoomObj = roomObjects[tmpRoomNum];
                nextRoomObj = roomObjects[roomNum];
                nextRoomObj.SetActive(false);
            }

            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
            }

            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                {
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }

            nextRoomObj.SetActive(true);

            //移動する次ルーム座標をセット
            nextRoomObj.transform.localPosition = new Vector3(604f, 0f, 0f);

            //右回転アニメーション(現在ルーム左移動)
            nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(-906f, 0.3f).OnComplete(() => setAfterMove());

            //右回転アニメーション(次ルーム左移動)
            nextRoomObj.GetComponent<RectTransform>().DOMoveX(0, 0.2f);

            //右回転矢印ボタンアニメーション
            turnRBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f, 0.18f, 0f), 0.1f).OnComplete(() => moveAfter(turnRBtn, nextRoomObj));

        }

    }

    /*
     * 回転後の共通処理
     */
    void moveAfter(GameObject tarBtn, GameObject tarRoomObj)
    {

        // Runs 0.1 s into a turn, when the arrow has finished growing. It shrinks the arrow back
        // to 0.16 and, if the incoming room's GameObject is named Room02, shows the slot 0 ad.
        // Renaming that object in the scene stops the ad from appearing.
        tarBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.16f, 0.16f, 0f), 0.1f);

        if (tarRoomObj.name == "Room02")
        {
            // On the native path the flag is set here, because setAdfuriNativeMovie does not set
            // it; setAdFuriPanel00 sets it itself.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                isNowAdfuri00 = true;
                setAdfuriNativeMovie(panelObj00);
            }
            else
            {
                setAdFuriPanel00(panelObj00);
            }

        }
    }

    /*
     * ズームダウン
     */
    public void zoomDown()
    {

        // Steps back one zoom level. It checks isMove but does not clear it; fadeOutPanel does
        // that. The button pulse runs whether or not fadeOutPanel accepts the call.
        if (isMove)
        {
            SoundManager.Instance.PlaymoveAudio();
            zoomDBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.18f, 0.18f, 0f), 0.1f).OnComplete(() =>
            {
                zoomDBtn.GetComponent<RectTransform>().DOScale(new Vector3(0.16f, 0.16f, 0f), 0.1f);
            });
            // The state is updated immediately here and set to the same value again by
            // setFadeOutConf when the fade ends. ZOOM5 has no stored panel, so that case changes
            // the state with no fade.
            switch (nowZoomState)
            {
                case zoomState.ZOOM1:
                    nowZoomState = zoomState.NORMAL;
                    fadeOutPanel(fadeInObj01, 1);
                    break;
                case zoomState.ZOOM2:
                    nowZoomState = zoomState.ZOOM1;
                    fadeOutPanel(fadeInObj02, 2);
                    break;
                case zoomState.ZOOM3:
                    fadeOutPanel(fadeInObj03, 3);
                    nowZoomState = zoomState.ZOOM2;
                    break;
                case zoomState.ZOOM4:
                    fadeOutPanel(fadeInObj04, 4);
                    nowZoomState = zoomState.ZOOM3;
                    break;
                case zoomState.ZOOM5:
                    nowZoomState = zoomState.ZOOM4;
                    break;
                // At room level on a floor, the room the floor was entered from (3, 1 or 2) is
                // switched back on before the floor panel fades, so it shows through as the panel
                // fades out. With no floor flag set, nothing happens.
                case zoomState.NORMAL:
                    if (isFloor04)
                    {
                        roomObjects[3].SetActive(true);
                        fadeOutPanel(FloorPanel04, 6);

                    }
                    else if (isFloor05)
                    {
                        roomObjects[1].SetActive(true);
                        fadeOutPanel(FloorPanel05, 8);
                    }
                    else if (isFloor06)
                    {
                        roomObjects[2].SetActive(true);
                        fadeOutPanel(FloorPanel06, 9);
                    }


                    break;
            }

        }

    }

    /*
     * フェードアウト
     */
    public void fadeOutPanel(GameObject tarObj, int zmNum)
    {

        // Fades a panel out and adjusts the ads for the view it reveals. Mode 1 returns to a room,
        // mode 2 to a level 1 close-up and mode 8 leaves floor 05. Outside the isMove check
        // nothing runs, so a second tap during a fade is ignored.
        if (isMove)
        {
            isMove = false;

            if (zmNum == 1)
            {

                if (!Application.isEditor)
                {
                    // Leaving a kitchen close-up while slot 1 is visible swaps it for slot 0. The
                    // if/else chain ensures only the first matching visible slot is handled.
                    if (isNowAdfuri01)
                    {
                        isNowAdfuri01 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        }
                        else
                        {
                            AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                        }

                        isNowAdfuri00 = true;

                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            setAdfuriNativeMovie(panelObj00);
                        }
                        else
                        {
                            AdfurikunUtility.instance.showCustomSizeAd(ad0);
                        }
                        Resources.UnloadUnusedAssets();
                    }
                    else if (isNowAdfuri02)
                    {
                        // Slot 2 belongs to the refrigerator and freezer close-ups. Returning from
                        // one of them to the refrigerator panel itself brings slot 1 back.
                        isNowAdfuri02 = false;

                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        }
                        else
                        {
                            AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                        }
                        //ここから冷蔵庫
                        if (tarObj.name == "R05_RefrigeratorAll00_00")
                        {
                            isNowAdfuri01 = true;

                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                setAdfuriNativeMovie(panelObj01);
                            }
                            else
                            {
                                AdfurikunUtility.instance.showCustomSizeAd(ad1);
                            }
                        }

                        Resources.UnloadUnusedAssets();
                    }
                    else
                    {
                        // Neither slot was visible. The returned-from panel is matched by
                        // GameObject name: the listed room-2 close-ups show slot 0 and the kitchen
                        // close-ups show slot 1, so renaming a panel in the scene changes which ad
                        // appears.
                        if (tarObj.name == "R02_Dog00_00" ||
                            tarObj.name == "R02_Plant00_00" ||
                            tarObj.name == "R02_VipDoor00_00" ||

                            tarObj.name == "R02_Dog00_01" ||
                            tarObj.name == "R02_Plant00_01" ||
                            tarObj.name == "R02_VipDoor00_01" ||

                            tarObj.name == "R02_Dog00_02" ||
                            tarObj.name == "R02_VipDoor00_02" ||
                            tarObj.name == "R02_Dog00_03")
                        {
                            isNowAdfuri00 = true;

                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                setAdfuriNativeMovie(panelObj00);
                            }
                            else
                            {
                                AdfurikunUtility.instance.showCustomSizeAd(ad0);
                            }
                            Debug.Log("ほげほげ4");
                        }


                        if (tarObj.name == "R05_Plate00_00" ||
                            tarObj.name == "R05_RefrigeratorAll00_00" ||
                            tarObj.name == "R05_Scale00_00" ||
                            tarObj.name == "R05_Shelf00_00" ||
                            tarObj.name == "R05_Stove00_00" ||
                            tarObj.name == "R05_Plate00_01" ||
                            tarObj.name == "R05_Stove00_01" ||
                            tarObj.name == "R05_Stove00_02")
                        {
                            isNowAdfuri01 = true;

                            if (Application.systemLanguage != SystemLanguage.Japanese)
                            {
                                setAdfuriNativeMovie(panelObj01);
                            }
                            else
                            {
                                AdfurikunUtility.instance.showCustomSizeAd(ad1);

                            }


                        }
                    }

                }
            }
            else if (zmNum == 2)
            {
                // Returning to level 1 from one of the listed refrigerator or freezer panels shows
                // slot 2. On the native path the flag is set here because setAdfuriNativeMovie
                // sets none.
                if (!Application.isEditor)
                {
                    if (tarObj.name == "R05_Freezer00_01" ||
                        tarObj.name == "R05_Refrigerator00_01" ||
                        tarObj.name == "R05_Refrigerator00_02" ||
                        tarObj.name == "R05_Freezer00_02" ||
                        tarObj.name == "R05_Freezer00_03" ||
                        tarObj.name == "R05_Refrigerator00_03" ||
                        tarObj.name == "R05_Freezer00_04")
                    {
                        Resources.UnloadUnusedAssets();

                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            isNowAdfuri02 = true;
                            setAdfuriNativeMovie(panelObj02);
                        }
                        else
                        {
                            setAdFuriPanel02(panelObj02);
                        }
                    }
                }
            }
            else if (zmNum == 8)
            {
                // Leaving floor 05 hides the kitchen's slot 1 ad, since it is not shown in the
                // rooms.
                if (!Application.isEditor)
                {
                    if (isNowAdfuri01)
                    {
                        isNowAdfuri01 = false;

                        if (Application.systemLanguage != SystemLanguage.Japanese)
                        {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        }
                        else
                        {
                            AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                        }

                    }
                }
            }


            //アニメーション開始時に座標を０に戻しておく
            tarObj.transform.localPosition = new Vector3(0f, 0f, 0f);

            // The fade takes 0.4 s, and setFadeOutConf receives the same mode to finish the job.
            tarObj.GetComponent<CanvasGroup>().DOFade(0, 0.4f).OnComplete(() => setFadeOutConf(tarObj, zmNum));
        }
    }

    /*
     * フェードアウト後の共通処理
     */
    void setFadeOutConf(GameObject tarObj, int zmNum)
    {
        // A CanvasGroup at alpha 0 still catches taps while blocksRaycasts is true, so both flags
        // are cleared to let the view underneath receive input. The gate reopens before the
        // mode-specific state changes, and visibleBtn runs last so the buttons match the new
        // state.
        tarObj.GetComponent<CanvasGroup>().interactable = false;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = false;
        isMove = true;

        switch (zmNum)
        {
            // Modes 1 to 5 leave the panel at level n and end at level n-1. Mode 1 also marks the
            // view as no longer zoomed.
            case 1:
                //普通の状態
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                break;
            case 2:
                //ズーム状態１
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM1;
                break;
            case 3:
                //ズーム状態２
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM2;
                break;
            case 4:
                //ズーム状態３
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM3;
                break;
            case 5:
                //ズーム状態４
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM4;
                break;
            // Mode 6 leaves floor 04. Clearing isNextStage and isFloor04 lets rotation and
            // getZoom0Panel work again, and whatever panel fadeInObj01 still holds is hidden and
            // made non-interactive.
            case 6:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor04 = false;

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;

                break;
            // Mode 7 resets to level 1 and hides the panel held at level 2. zoomDown never passes
            // this mode.
            case 7:
                nowZoomState = zoomState.ZOOM1;
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;

                break;
            // Mode 8 is the same as mode 6, but for floor 05.
            case 8:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor05 = false;

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;

                break;
            // Mode 9 leaves floor 06 and, unlike modes 6 and 8, also shows the slot 0 ad, which is
            // the same ad moveAfter shows on reaching Room02.
            case 9:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor06 = false;

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;


                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    isNowAdfuri00 = true;
                    setAdfuriNativeMovie(panelObj00);
                }
                else
                {
                    setAdFuriPanel00(panelObj00);
                }
                break;
        }
        visibleBtn();
    }

    /*
     * フェードイン
     */
    public void fadeInModule(GameObject tarObj, int fadeNum)
    {
        // Fades a panel in over 0.4 s and passes its mode to setFadeInConf. Outside the editor it
        // first hides any visible slot 0 to 2 ad so that none sits over the new panel; slot 3 is
        // left alone. The navigation buttons stay hidden until setFadeInConf calls visibleBtn, and
        // movie modes never call it.
        if (isMove)
        {

            isMove = false;

            if (!Application.isEditor)
            {

                // Each slot is hidden independently, so more than one can be hidden in a single
                // call.
                if (isNowAdfuri00)
                {
                    isNowAdfuri00 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                    }
                }


                if (isNowAdfuri01)
                {
                    isNowAdfuri01 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                    }
                }


                if (isNowAdfuri02)
                {
                    isNowAdfuri02 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese)
                    {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    }
                    else
                    {
                        AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                    }
                }
            }

            inVisibleBtn();
            //アニメーション開始時に座標を０に戻しておく
            tarObj.transform.localPosition = new Vector3(0f, 0f, 0f);

            tarObj.GetComponent<CanvasGroup>().DOFade(1, 0.4f).OnComplete(() => setFadeInConf(tarObj, fadeNum));
        }

    }

    /*
     * フェードイン後の共通処理
     */
    void setFadeInConf(GameObject tarObj, int zmNum)
    {
        // Makes the faded-in panel take taps and reopens the gate, then applies the mode. Modes 1
        // to 5 enter zoom levels, 6 to 8 enter floors 04 to 06, and 9 to 11 swap a new panel into
        // levels 1 to 3. Modes 12 to 32 schedule the next sequence step with Invoke.
        tarObj.GetComponent<CanvasGroup>().interactable = true;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = true;
        isMove = true;

        // The refrigerator panel shows slot 2 whatever the mode, before the switch runs.
        if (tarObj.name == "R05_RefrigeratorAll00_00")
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                isNowAdfuri02 = true;
                setAdfuriNativeMovie(panelObj02);
            }
            else
            {
                setAdFuriPanel02(panelObj02);
            }
        }

        switch (zmNum)
        {
            // Storing the panel in fadeInObj01 is what lets zoomDown fade it out again from level
            // 1.
            case 1:
                //ズーム状態
                isZoomUp = true;
                fadeInObj01 = tarObj;
                nowZoomState = zoomState.ZOOM1;
                visibleBtn();
                break;
            case 2:
                //ズーム状態２
                isZoomUp = true;
                fadeInObj02 = tarObj;
                nowZoomState = zoomState.ZOOM2;
                visibleBtn();

                if (!isSound)
                {

                    isSound = true;
                }
                break;
            case 3:
                //ズーム状態３
                isZoomUp = true;
                fadeInObj03 = tarObj;
                nowZoomState = zoomState.ZOOM3;
                visibleBtn();

                if (!isSound)
                {

                    isSound = true;
                }

                break;
            case 4:
                //ズーム状態４
                isZoomUp = true;
                fadeInObj04 = tarObj;
                nowZoomState = zoomState.ZOOM4;
                visibleBtn();

                if (!isSound)
                {

                    isSound = true;
                }

                break;
            // No fadeInObj is stored at level 5; zoomDown from ZOOM5 only changes the state.
            case 5:
                //ズーム状態５
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM5;
                visibleBtn();

                if (!isSound)
                {

                    isSound = true;
                }

                break;
            // Mode 6 enters floor 04. Room 3 is hidden behind the panel, the close-up the floor
            // was entered from is cleared, and the floor panel takes its slot. isZoomUp is false,
            // so visibleBtn shows zoom-down because isFloor04 was set before the fade.
            case 6:
                //floor04へ移動
                roomObjects[3].SetActive(false);

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;


                fadeInObj01 = tarObj;

                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;

                visibleBtn();

                break;
            // Mode 7 enters floor 05 from room 1. It works like mode 6 and also shows the
            // kitchen's slot 1 ad.
            case 7:
                //floor05へ移動
                roomObjects[1].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;



                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                visibleBtn();

                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    isNowAdfuri01 = true;
                    setAdfuriNativeMovie(panelObj01);
                }
                else
                {
                    setAdFuriPanel01(panelObj01);
                }

                break;
            // Mode 8 enters floor 06 from room 2 and shows no ad.
            case 8:
                //floor06へ移動
                roomObjects[2].SetActive(false);

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;

                fadeInObj01 = tarObj;

                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;

                visibleBtn(); break;
            // Mode 9 replaces the level 1 panel in place: the old one is hidden and the new one is
            // stored, and the zoom state is unchanged. For example, after the barrel is solved,
            // floor00Zoom01[0] replaces floor00Zoom00[0], so zoomDown then fades the opened
            // barrel.
            case 9:

                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;


                fadeInObj01 = tarObj;
                isZoomUp = true;
                visibleBtn();
                break;
            // Mode 10 does the same for the panel held at level 2.
            case 10:

                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;

                fadeInObj02 = tarObj;
                isZoomUp = true;
                visibleBtn();

                Debug.Log("きてる！！！！");

                break;
            // Mode 11 does the same for level 3.
            case 11:

                fadeInObj03.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj03.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj03.GetComponent<CanvasGroup>().alpha = 0;

                fadeInObj03 = tarObj;
                isZoomUp = true;
                visibleBtn();
                break;
            // From here on each mode waits 1.6 s and then calls the next step by name. isMove is
            // already true again, so that step's own fadeInModule is accepted, and renaming any
            // target method silently ends the sequence.
            case 12:
                //トイレットのムービー再生へ
                Invoke("movie_Movie_ToiletDoor01", 1.6f);

                break;
            case 13:
                //終わるのへ
                Invoke("endMovie_ToiletDoor", 1.6f);

                break;
            case 14:
                Invoke("movie_Movie_Dog01", 1.6f);

                break;
            case 15:
                Invoke("movie_Movie_Dog02", 1.6f);

                break;
            case 16:
                //終わるのへ
                Invoke("endMovie_Dog", 1.6f);

                break;
            case 17:
                Invoke("movie_Movie_KitchenDoor01", 1.6f);
                break;
            case 18:
                //終わるのへ
                Invoke("endMovie_KitchenDoor", 1.6f);

                break;
            case 19:
                Invoke("movie_Movie_Scale01", 1.6f);

                break;
            case 20:
                //終わるのへ
                Invoke("endMovie_Scale", 1.6f);

                break;
            case 21:
                Invoke("movie_Movie_Stove01", 1.6f);

                break;
            case 22:
                //終わるのへ
                Invoke("endMovie_Stove00", 1.6f);

                break;
            case 23:
                Invoke("movie_Movie_Steak01", 1.6f);

                break;
            case 24:
                //終わるのへ
                Invoke("endMovie_Steak", 1.6f);

                break;
            case 25:
                Invoke("movie_Movie_Chair01", 1.6f);

                break;
            case 26:
                //終わるのへ
                Invoke("endMovie_Chair", 1.6f);

                break;
            case 27:
                Invoke("movie_Movie_Ice01", 1.6f);

                break;
            case 28:
                //終わるのへ
                Invoke("endMovie_Ice01", 1.6f);

                break;
            case 29:
                Invoke("movie_Movie_Door01", 1.6f);

                break;
            case 30:
                Invoke("nextDoor", 1.6f);

                break;
            // Modes 31 and 32 finish the game through the credit scene. 31 is the normal ending
            // and 32 the bonus ending.
            case 31:
                //終わるのへ
                Invoke("Btn_R00_End", 1.6f);
                break;
            case 32:
                //終わるのへ
                Invoke("Btn_R00_Extra", 1.6f);
                break;

        }

    }

    /*
     * 配列値チェック
     */
    private bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray)
    {

        // Compares the two arrays position by position and scans every entry even after a
        // mismatch. The answer array must be at least as long as the input array. Example:
        // {1,2,0,2} against {1,2,0,3} differs at index 3 and returns false.
        int i = 0;
        bool isOk = true;

        foreach (var num in checkTarArray)
        {
            if (num != checkAnsArray[i])
            {
                isOk = false;
            }
            i++;
        }
        return isOk;
    }

    /*
     * チェックデータ取得
     */
    private bool getBoolCheck(string strBoolName)
    {
        // GetInt returns 0 for a missing key, so a flag never saved reads as false; any stored
        // value other than 1 also reads as false.
        if (PlayerPrefs.GetInt(strBoolName) == 1)
        {
            return true;
        }
        return false;
    }

    /*
     * チェックデータ保存
     */
    private void setBoolCheck(string strBoolName, bool isTar)
    {
        // Saves right away, so each flag is on disk as soon as it is set. The bonus path in Start
        // triggers one save per flag.
        if (isTar)
        {
            PlayerPrefs.SetInt(strBoolName, 1);
        }
        else
        {
            PlayerPrefs.SetInt(strBoolName, 0);
        }
        PlayerPrefs.Save();
    }

    /*
     * アイテム取得
     */
    private void getItem(string strItemName)
    {
        // The flag is saved before the item enters the list, so saveLoad will hide the pickup even
        // if nothing else is saved afterwards.
        setBoolCheck(strItemName, true);

        itemManager.setItemList(strItemName);

        SoundManager.Instance.PlayGetItemAudio();
    }

    /*
     * アイテム削除
     */
    private void delItem(string strItemName)
    {
        // Only removes the item from ItemManager's list. Its Item_ flag stays 1, so saveLoad still
        // treats the pickup as taken.
        itemManager.delItemList(strItemName);
    }


    /*
     * Floorによってパネル取り出し分け
     */
    private GameObject getZoom0Panel(int zoomNum)
    {
        // Picks the level 0 close-up for the current room, where zoomNum is the button's slot. It
        // returns null on floors 04 to 06 (isNextStage) and for a roomNum outside 0 to 3.
        GameObject tarPanel = null;

        if (!isNextStage)
        {
            switch (roomNum)
            {
                case 0:
                    tarPanel = (floor00Zoom00[zoomNum]);
                    break;
                case 1:
                    tarPanel = (floor01Zoom00[zoomNum]);
                    break;
                case 2:
                    tarPanel = (floor02Zoom00[zoomNum]);
                    break;
                case 3:
                    tarPanel = (floor03Zoom00[zoomNum]);
                    break;
            }
        }

        return tarPanel;
    }

    /*
     * Floorによってパネル取り出し分け
     */
    private GameObject getZoom1Panel(int zoomNum)
    {
        // The same lookup in the level 1 arrays.
        GameObject tarPanel = null;

        if (!isNextStage)
        {
            switch (roomNum)
            {
                case 0:
                    tarPanel = (floor00Zoom01[zoomNum]);
                    break;
                case 1:
                    tarPanel = (floor01Zoom01[zoomNum]);
                    break;
                case 2:
                    tarPanel = (floor02Zoom01[zoomNum]);
                    break;
                case 3:
                    tarPanel = (floor03Zoom01[zoomNum]);
                    break;
            }
        }
        return tarPanel;
    }

    /*
      * ズーム状態0のボタンクリック時のイベント
      */
    public void pushZoom00Btn(int zoomNum)
    {
        // Generic close-up buttons: level 0 panels enter with mode 1 and level 1 panels with mode
        // 2.
        fadeInModule(getZoom0Panel(zoomNum), 1);
    }

    /*
     * ズーム状態1のボタンクリック時のイベント
     */
    public void pushZoom01Btn(int zoomNum)
    {
        fadeInModule(getZoom1Panel(zoomNum), 2);
    }

    /*
     * ゲットミッションボタン
     */
    public void Btn_R03_Get_ExtraItem_00()
    {
        //アイテム取得状態更新
        Btn_Get_ExtraItem_00.SetActive(false);
        // Each extra pickup hides its button and image, adds the item and then checks whether all
        // five are held.
        Image_Get_ExtraItem_00.SetActive(false);

        getItem("Item_ExtraItem_00");

        endCheck();
    }

    public void Btn_R02_Get_ExtraItem_01()
    {
        //アイテム取得状態更新
        Btn_Get_ExtraItem_01.SetActive(false);
        Image_Get_ExtraItem_01.SetActive(false);

        getItem("Item_ExtraItem_01");

        endCheck();
    }

    public void Btn_R03_Get_ExtraItem_02()
    {
        //アイテム取得状態更新
        Btn_Get_ExtraItem_02.SetActive(false);
        Image_Get_ExtraItem_02.SetActive(false);

        getItem("Item_ExtraItem_02");

        endCheck();
    }

    public void Btn_R05_Get_ExtraItem_03()
    {
        //アイテム取得状態更新
        Btn_Get_ExtraItem_03.SetActive(false);
        Image_Get_ExtraItem_03.SetActive(false);

        getItem("Item_ExtraItem_03");

        endCheck();
    }

    public void Btn_R06_Get_ExtraItem_04()
    {
        //アイテム取得状態更新
        Btn_Get_ExtraItem_04.SetActive(false);
        Image_Get_ExtraItem_04.SetActive(false);

        getItem("Item_ExtraItem_04");

        endCheck();
    }

    /// <summary>
    /// Sets isExtraEnd only when all five ExtraItem flags are saved. Nothing in this class clears
    /// it, and Btn_R00_Door00_01 reads it to choose the bonus ending.
    /// </summary>
    public void endCheck()
    {
        if (getBoolCheck("Item_ExtraItem_00") &&
            getBoolCheck("Item_ExtraItem_01") &&
            getBoolCheck("Item_ExtraItem_02") &&
            getBoolCheck("Item_ExtraItem_03") &&
            getBoolCheck("Item_ExtraItem_04"))
        {
            setBoolCheck("isExtraEnd", true);
        }
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_Door00_00()
    {
        // Opens the exit door close-up at level 1.
        fadeInModule(floor00Zoom00[1], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_Door00_01()
    {
        // Three outcomes. When the bonus set is complete, the door opens straight into mode 32.
        // With the final key selected, the two-frame door sequence starts. Otherwise a locked
        // sound plays. The key is not removed from the list here.
        if (getBoolCheck("isExtraEnd"))
        {
            SoundManager.Instance.PlayOpenDoorAudio();
            fadeInModule(floor00Zoom01[1], 32);
        }
        else
        {
            if (itemManager.getSelectItemName() == "Item_LastKey_00")
            {

                setBoolCheck("isSetLastKey", true);
                Movie_Panel.SetActive(true);
                fadeInModule(Movie_Door00, 29);
            }
            else
            {
                SoundManager.Instance.PlayDoNotOpenAudio();
            }
        }
    }

    /// <summary>
    /// Step two of the door sequence, 1.6 s after the first frame; its mode 30 schedules nextDoor.
    /// </summary>
    private void movie_Movie_Door01()
    {
        SoundManager.Instance.PlayKeyOpen();
        fadeInModule(Movie_Door01, 30);
    }

    /// <summary>
    /// Clears the sequence, re-fades the door close-up with mode 31, and 1.6 s later Btn_R00_End
    /// runs.
    /// </summary>
    private void nextDoor()
    {
        Movie_Panel.SetActive(false);
        Movie_Door00.SetActive(false);
        Movie_Door01.SetActive(false);


        SoundManager.Instance.PlayOpenDoorAudio();
        fadeInModule(floor00Zoom01[1], 31);
    }

    /// <summary>
    /// Starts the credit scene load with 1.2 as its second argument and marks HappyEnd in
    /// PlayerPrefs; both happen within this one call.
    /// </summary>
    public void Btn_R00_End()
    {
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("HappyEnd", 1);
    }

    /// <summary>
    /// Same as Btn_R00_End, but sets BonusEnd.
    /// </summary>
    public void Btn_R00_Extra()
    {
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("BonusEnd", 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_Drawer00_01()
    {
        // Fixed close-up buttons for room 0. Each one names its panel directly and picks the level
        // by mode, 2 here for the second depth.
        fadeInModule(floor00Zoom01[2], 2);
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_Drawer00_02()
    {
        // Mode 3 opens this drawer panel at level 3.
        fadeInModule(floor00Zoom02[0], 3);
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_DrawerAll00_00()
    {
        fadeInModule(floor00Zoom00[2], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R00_Signboard00_00()
    {
        fadeInModule(floor00Zoom00[3], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R00_Wine00_00()
    {
        fadeInModule(floor00Zoom00[4], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R01_Beer00_01()
    {
        // Room 1 close-ups, at level 2 through mode 2 and level 3 through mode 3.
        fadeInModule(floor01Zoom01[0], 2);
    }

    /*
     * ズーム設定
     */
    public void Btn_R01_Beer00_02()
    {
        fadeInModule(floor01Zoom02[0], 3);
    }


    /*
     * ズーム設定
     */
    public void Btn_R01_Parfait00_01()
    {
        fadeInModule(floor01Zoom01[2], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R01_Spices00_01()
    {
        fadeInModule(floor01Zoom01[4], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R01_SteakCover00_00()
    {
        // Room 1 close-ups at level 1.
        fadeInModule(floor01Zoom00[2], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R01_SteakCover00_01()
    {
        fadeInModule(floor01Zoom01[5], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R01_TableAll00_00()
    {
        fadeInModule(floor01Zoom00[3], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R02_Plant00_00()
    {
        // Room 2 plant close-up at level 1; the _01 button below goes a level deeper.
        fadeInModule(floor02Zoom00[1], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R02_Plant00_01()
    {
        fadeInModule(floor02Zoom01[1], 2);
    }

    /*
     * ズーム設定
     */
    public void Btn_R03_Parfait01_01()
    {
        // Room 3 close-ups: level 1 panels of the floor03 arrays shown with mode 2.
        fadeInModule(floor03Zoom01[1], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R03_Parfait02_01()
    {
        fadeInModule(floor03Zoom01[2], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R03_Spices01_01()
    {
        fadeInModule(floor03Zoom01[3], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R03_Spices02_01()
    {
        fadeInModule(floor03Zoom01[4], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R03_TableAll01_00()
    {
        // Room 3 table close-ups at level 1.
        fadeInModule(floor03Zoom00[1], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R03_TableAll03_00()
    {
        fadeInModule(floor03Zoom00[2], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R04_ChefHat00_00()
    {
        // Floor 04 close-ups. These index the floor04 arrays directly, because getZoom0Panel
        // returns null on a floor.
        fadeInModule(floor04Zoom00[1], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R04_ChefHat00_01()
    {
        fadeInModule(floor04Zoom01[1], 2);
    }


    /*
     * ズーム設定
     */
    public void Btn_R04_Painting00_00()
    {
        fadeInModule(floor04Zoom00[2], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R04_Toilet00_00()
    {
        fadeInModule(floor04Zoom00[3], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R04_Toilet00_01()
    {
        fadeInModule(floor04Zoom01[2], 2);
    }

    /*
     * ズーム設定
     */
    public void Btn_R05_RefrigeratorAll00_00()
    {
        // Floor 05 close-ups, also indexed directly.
        fadeInModule(floor05Zoom00[1], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R05_BathTab00_02()
    {
        fadeInModule(floor05Zoom02[0], 3);
    }


    /*
     * ズーム設定
     */
    public void Btn_R05_RefrigeratorAll01_00()
    {
        fadeInModule(floor05Zoom00[0], 1);
    }


    /*
     * ズーム設定
     */
    public void Btn_R05_Scale00_00()
    {
        fadeInModule(floor05Zoom00[2], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R05_Shelf00_00()
    {
        fadeInModule(floor05Zoom00[3], 1);
    }

    /*
     * ズーム設定
     */
    public void Btn_R06_Darts00_00()
    {
        // Floor 06 close-ups at levels 1 and 2.
        fadeInModule(floor06Zoom00[2], 1);
    }

    public void Btn_R06_Spices03_01()
    {
        fadeInModule(floor06Zoom01[3], 2);
    }

    /*
     * アイテム取得設定一覧
     */
    /*
     * Item_YellowCardKey_00 取得
     */
    public void Btn_R01_Get_YellowCardKey_00()
    {
        //アイテム取得状態更新
        Btn_Get_YellowCardKey_00.SetActive(false);
        // The hint counter follows progress: 4 if the toilet key is already held, otherwise 2 if
        // the glue is held, otherwise 1. It is set before the key is added.
        Image_Get_YellowCardKey_00.SetActive(false);

        if (getBoolCheck("Item_ToiletKey_00"))
        {
            hintManager.setHintCt(4);
        }
        else if (getBoolCheck("Item_Glue_00"))
        {
            hintManager.setHintCt(2);
        }
        else
        {
            hintManager.setHintCt(1);
        }

        getItem("Item_YellowCardKey_00");
    }


    /*
     * Item_Parts00_00 取得
     */
    public void Btn_R00_Get_Parts00_00()
    {
        //アイテム取得状態更新
        Btn_Get_Parts00_00.SetActive(false);
        // The hint moves to 3 only when the other part is also held. Taking this one first leaves
        // the hint unchanged.
        Image_Get_Parts00_00.SetActive(false);


        getItem("Item_Parts00_00");

        if (getBoolCheck("Item_Parts01_00"))
        {
            hintManager.setHintCt(3);
        }
    }


    /*
     * Item_Parts01_00 取得
     */
    public void Btn_R02_Get_Parts01_00()
    {
        //アイテム取得状態更新
        Btn_Get_Parts01_00.SetActive(false);
        // Mirror of the Parts00 pickup.
        Image_Get_Parts01_00.SetActive(false);

        getItem("Item_Parts01_00");

        if (getBoolCheck("Item_Parts00_00"))
        {
            hintManager.setHintCt(3);
        }

    }

    /*
     * 部品確認1
     */
    public void Btn_Item_Parts00_00()
    {
        // Joining the parts needs the other part selected in the item panel. The isParts flag
        // stops the merge from running twice.
        if (itemManager.getSelectItemName() == "Item_Parts01_00")
        {
            if (!getBoolCheck("isParts"))
            {
                SoundManager.Instance.PlaySwitchOn();
                setBoolCheck("isParts", true);
                nextParts();
            }
        }
    }
    /*
    * 部品確認2
     */
    public void Btn_Item_Parts01_00()
    {
        // Mirror of Btn_Item_Parts00_00 with the roles swapped.
        if (itemManager.getSelectItemName() == "Item_Parts00_00")
        {
            if (!getBoolCheck("isParts"))
            {
                SoundManager.Instance.PlaySwitchOn();
                setBoolCheck("isParts", true);
                nextParts();
            }
        }
    }

    /*
     * 部品くっついたら次へ
     */
    private void nextParts()
    {
        // Removes both parts, sets the hint from what else is held (glue gives 3, the yellow key
        // gives 1, otherwise 0), then adds the joined part and opens its item view.
        itemManager.closeItemPanel();
        delItem("Item_Parts00_00");
        delItem("Item_Parts01_00");

        if (getBoolCheck("Item_Glue_00"))
        {
            hintManager.setHintCt(3);
        }
        else if (getBoolCheck("Item_YellowCardKey_00"))
        {
            hintManager.setHintCt(1);
        }
        else
        {
            hintManager.setHintCt(0);
        }

        itemManager.closeItemPanel();
        getItem("Item_PartsAll_00");
        itemManager.visibleItemPanel("Item_PartsAll_00");
    }

    /*
     * アイテム表示・非表示 Item_YellowCardKey
     */
    public void Btn_Item_YellowCardKey_00()
    {
        // These two buttons switch the item view between the Item_YellowCardKey_01 and
        // Item_YellowCardKey_00 views of the key.
        itemManager.closeItemPanel();
        itemManager.visibleItemPanel("Item_YellowCardKey_01");
    }
    public void Btn_Item_YellowCardKey_01()
    {
        itemManager.closeItemPanel();
        itemManager.visibleItemPanel("Item_YellowCardKey_00");
    }


    /*
     * Item_Barrel00_00 ズーム設定
     */
    public void Btn_R00_Barrel00_00()
    {
        // A solved barrel opens straight to the opened panel at level 1; otherwise the dial panel
        // is shown.
        if (getBoolCheck("checkBarrel00"))
        {
            fadeInModule(floor00Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor00Zoom00[0], 1);
        }
    }
    /// <summary>
    /// Mode 9 swaps the opened barrel into the level 1 slot in place of the dial panel.
    /// </summary>
    public void Btn_R00_Barrel00_01()
    {
        fadeInModule(floor00Zoom01[0], 9);
    }

    /*
     * 樽回して鍵開ける 数字ボタン
     */
    public void Btn_R00_Barrel00Alpha00(int btnNum)
    {
        // Each press advances one dial. Once all eight match, the solved flag is saved, the
        // navigation buttons are hidden, and the opening sequence starts after 0.5 s. Presses
        // after that are ignored.
        if (!getBoolCheck("checkBarrel00"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            intBarrel00Ct[btnNum] = countBarrel00Num(btnNum, intBarrel00Ct[btnNum]);

            if (checkArrayNum(intBarrel00Ct, intBarrel00AnsCt))
            {
                setBoolCheck("checkBarrel00", true);
                inVisibleBtn();

                Invoke("nextBarrel00", 0.5f);
            }
        }
    }
    /// <summary>
    /// The dial values start at 0 and are not saved; only the checkBarrel00 flag survives a reload.
    /// </summary>
    int[] intBarrel00Ct = new int[8];
    int[] intBarrel00AnsCt = new int[] { 1, 5, 7, 2, 6, 0, 6, 2 };

    /*
     * 樽回して鍵開ける
     */
    //Barrel00数字h計算
    private int countBarrel00Num(int btnNum, int tarCt)
    {
        // Advances a dial through 0 to 7, with 7 wrapping to 0, and shows the matching sprite.
        // SetNativeSize is called because the sprites can differ in size.
        tarCt++;
        if (tarCt > 7)
        {
            tarCt = 0;
        }
        Image_Barrel00[btnNum].GetComponent<Image>().sprite = Sp_Barrel00_Num[tarCt];
        Image_Barrel00[btnNum].GetComponent<Image>().SetNativeSize();

        return tarCt;
    }

    /// <summary>
    /// Plays the lid sound, then 1 s later swaps in the opened panel, so the panel changes 1.5 s
    /// after the last correct press.
    /// </summary>
    private void nextBarrel00()
    {
        SoundManager.Instance.PlayCoverOpenAudio();

        Invoke("Btn_R00_Barrel00_01", 1f);
    }


    /*
     * Item_Glue_00 取得
     */
    public void Btn_R00_Get_Glue_00()
    {
        //アイテム取得状態更新
        Btn_Get_Glue_00.SetActive(false);
        // The hint depends on which parts are held: 3 once the parts are joined or both are held,
        // otherwise 2 with the yellow key, otherwise 0.
        Image_Get_Glue_00.SetActive(false);
        getItem("Item_Glue_00");

        if (getBoolCheck("Item_PartsAll_00"))
        {
            hintManager.setHintCt(3);
        }
        else
        {
            if (getBoolCheck("Item_Parts00_00") && getBoolCheck("Item_Parts01_00"))
            {
                hintManager.setHintCt(3);
            }
            else if (getBoolCheck("Item_YellowCardKey_00"))
            {
                hintManager.setHintCt(2);
            }
            else
            {
                hintManager.setHintCt(0);
            }
        }
    }


    /*
     *ゴンドラの部品＠くっつけた
     */
    public void Btn_Item_PartsAll_00()
    {
        // Gluing needs the glue selected while tapping the joined part; Btn_Item_Glue_00 handles
        // the reverse. The isGlueParts flag allows it to happen once.
        if (itemManager.getSelectItemName() == "Item_Glue_00")
        {
            if (!getBoolCheck("isGlueParts"))
            {
                SoundManager.Instance.PlaySwitchOn();
                setBoolCheck("isGlueParts", true);
                nextPartsAll();
            }
        }
    }


    /*
     *ゴンドラの部品＠くっつけた
     */
    public void Btn_Item_Glue_00()
    {
        if (itemManager.getSelectItemName() == "Item_PartsAll_00")
        {
            if (!getBoolCheck("isGlueParts"))
            {
                SoundManager.Instance.PlaySwitchOn();
                setBoolCheck("isGlueParts", true);
                nextPartsAll();
            }
        }
    }

    /*
     *　ボンドで接着したら
     */
    private void nextPartsAll()
    {
        // Consumes the joined part and keeps the glue in the list, sets the hint (4 with the
        // yellow key, otherwise 0), and gives the toilet key with its item view open.
        itemManager.closeItemPanel();
        delItem("Item_PartsAll_00");

        if (getBoolCheck("Item_YellowCardKey_00"))
        {
            hintManager.setHintCt(4);
        }
        else
        {
            hintManager.setHintCt(0);
        }

        itemManager.closeItemPanel();
        getItem("Item_ToiletKey_00");
        itemManager.visibleItemPanel("Item_ToiletKey_00");
    }

    /*
     * Item_ToiletKey_00ズーム表示
     */
    public void Btn_R03_ToiletDoor00_00()
    {
        // Once the key has been used, the door opens straight to the unlocked panel.
        if (getBoolCheck("setToiletKey"))
        {
            fadeInModule(floor03Zoom01[5], 1);
        }
        else
        {
            fadeInModule(floor03Zoom00[3], 1);
        }
    }

    /// <summary>
    /// Using the toilet key removes it and saves setToiletKey before the two-frame door sequence
    /// starts, which runs through modes 12 and 13.
    /// </summary>
    public void Btn_R03_ToiletDoor00_01()
    {

        if (itemManager.getSelectItemName() == "Item_ToiletKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_ToiletKey_00");
            setBoolCheck("setToiletKey", true);

            Movie_Panel.SetActive(true);
            fadeInModule(Movie_ToiletDoor00, 12);
        }
        else
        {
            SoundManager.Instance.PlayDoNotOpenAudio();
        }
    }


    /// <summary>
    /// Second door frame, 1.6 s after the first.
    /// </summary>
    private void movie_Movie_ToiletDoor01()
    {

        SoundManager.Instance.PlayKeyOpen();
        fadeInModule(Movie_ToiletDoor01, 13);
    }

    /// <summary>
    /// Clears the sequence and swaps the unlocked door panel in at level 1 with mode 9.
    /// </summary>
    private void endMovie_ToiletDoor()
    {
        Movie_ToiletDoor00.SetActive(false);
        Movie_ToiletDoor01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor03Zoom01[5], 9);
    }

    /*
     * Btn_R03_GoToilet表示
     */
    public void Btn_R03_GoToilet()
    {
        // The floor flags are set before the fade so that visibleBtn, called in setFadeInConf mode
        // 6, already shows only zoom-down.
        isNextStage = true;
        isFloor04 = true;
        fadeInModule(FloorPanel04, 6);
    }


    /*
     * Item_YellowCardKey_00 設置
     */
    public void Btn_R04_Cabinet00_00()
    {
        // The checks run from most to least advanced: opened cabinet, key inserted, untouched.
        if (getBoolCheck("checkCabinet00"))
        {
            fadeInModule(floor04Zoom02[0], 1);
        }
        else if (getBoolCheck("setYellowCardKey"))
        {
            fadeInModule(floor04Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor04Zoom00[0], 1);
        }
    }

    /*
     * Item_YellowCardKey_00 ズーム設定
     */
    public void Btn_R04_Cabinet00_01()
    {
        // Inserting the yellow key removes it, saves the flag, shows the key in the slot and swaps
        // the panel 1 s later.
        if (itemManager.getSelectItemName() == "Item_YellowCardKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_YellowCardKey_00");
            setBoolCheck("setYellowCardKey", true);
            SoundManager.Instance.PlaySwitchOn();
            Set_YellowCardKey_00.SetActive(true);
            Invoke("delayYellowCardKey_00", 1f);
        }
    }

    private void delayYellowCardKey_00()
    {
        fadeInModule(floor04Zoom01[0], 9);
    }


    /*
    * Item_YellowCardKey_00 ズーム設定
     */
    public void Btn_R04_Cabinet00_02()
    {
        fadeInModule(floor04Zoom02[0], 9);
    }


    /*
     * キャビネットカラーセット
     */
    public void Btn_R04_Cabinet00Color(int btnNum)
    {
        // Each tap advances one of twelve handles. Once all match, the flag is saved, the buttons
        // are hidden and the cabinet opens through nextCabinet00.
        if (!getBoolCheck("checkCabinet00"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            intCabinet00Ct[btnNum] = countCabinet00Num(btnNum, intCabinet00Ct[btnNum]);

            if (checkArrayNum(intCabinet00Ct, intCabinet00AnsCt))
            {
                setBoolCheck("checkCabinet00", true);
                inVisibleBtn();

                Invoke("nextCabinet00", 0.5f);
            }
        }

    }

    //キャビネットハンドル計算用
    int[] intCabinet00Ct = new int[12];
    /// <summary>
    /// The expected values per handle, using the colour codes listed in countCabinet00Num.
    /// </summary>
    int[] intCabinet00AnsCt = new int[] { 3, 3, 2, 2, 1, 3, 3, 2, 0, 0, 1, 1 };

    //ハンドル計算
    private int countCabinet00Num(int btnNum, int tarCt)
    {

        //0: 黒
        //1: 赤
        //2: 黄
        //3: 青

        tarCt++;
        // Values cycle through 0 to 3, so a fourth tap on a handle returns it to 0.
        if (tarCt > 3)
        {
            tarCt = 0;
        }

        Image_Cabinet00[btnNum].GetComponent<Image>().sprite = Sp_Cabinet00_Num[tarCt];
        Image_Cabinet00[btnNum].GetComponent<Image>().SetNativeSize();

        return tarCt;
    }

    /// <summary>
    /// 0.5 s after solving the lid sound plays, then 1 s later the open cabinet panel replaces the
    /// level 1 view with mode 9.
    /// </summary>
    private void nextCabinet00()
    {
        SoundManager.Instance.PlayCoverOpenAudio();

        Invoke("Btn_R04_Cabinet00_02", 1f);
    }

    /*
     * Item_Handle00_00 取得
     */
    public void Btn_R04_Get_Handle00_00()
    {

        //アイテム取得状態更新
        Btn_Get_Handle00_00.SetActive(false);
        // Hint set to 5 before the handle is added.
        Image_Get_Handle00_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(5);
        getItem("Item_Handle00_00");
    }

    /*
     * Drawer01_01 ズーム設定
     */
    public void Btn_R00_Drawer01_01()
    {
        // The drawer shows its furthest state: handle fitted, then glue applied, then bare.
        if (getBoolCheck("setHandle00"))
        {
            fadeInModule(floor00Zoom03[0], 2);
        }
        else
        {
            if (getBoolCheck("setGlueDrawer"))
            {
                fadeInModule(floor00Zoom02[1], 2);
            }
            else
            {
                fadeInModule(floor00Zoom01[3], 2);
            }
        }
    }

    /*
     * ボンドを引き出しにつける処理
     */
    public void Btn_R00_Drawer01_02()
    {
        // Applying glue to the drawer does not remove the glue from the list; the freezer use
        // later does.
        if (itemManager.getSelectItemName() == "Item_Glue_00")
        {
            itemManager.closeItemPanel();

            setBoolCheck("setGlueDrawer", true);
            fadeInModule(floor00Zoom02[1], 10);
        }
    }

    /*
     * Item_Handle00_00をセット
     */
    public void Btn_R00_Drawer01_03()
    {
        // Fitting the handle removes it, saves the flag and swaps the same two sprites saveLoad
        // restores, then replaces the level 2 panel with mode 10.
        if (itemManager.getSelectItemName() == "Item_Handle00_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Handle00_00");
            setBoolCheck("setHandle00", true);

            SoundManager.Instance.PlayPutCupAudio();

            roomObjects[0].GetComponent<Image>().sprite = sp_Room00_01;
            floor00Zoom00[2].GetComponent<Image>().sprite = sp_R00_DrawerAll01_00;

            fadeInModule(floor00Zoom03[0], 10);
        }

    }

    /*
    * ズームダウンしたら
     */
    public void Btn_R00_Drawer01_04()
    {
        // Mode 3 opens the inside of the drawer at level 3.
        fadeInModule(floor00Zoom04[0], 3);
    }

    /*
     * Item_Napkin_00 取得
     */
    public void Btn_R00_Get_Napkin_00()
    {
        //アイテム取得状態更新
        Btn_Get_Napkin_00.SetActive(false);
        // Hint set to 6 before the napkin is added.
        Image_Get_Napkin_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(6);
        getItem("Item_Napkin_00");
    }


    /*
     * 犬の名札ジャンプ
     */

    public void Btn_R02_Dog00_00()
    {
        // The dog panel shows its furthest state: name tag solved, steak served, napkin used, or
        // untouched.
        if (getBoolCheck("checkDog"))
        {
            fadeInModule(floor02Zoom03[0], 1);
        }
        else
        {
            if (getBoolCheck("setSteak"))
            {
                fadeInModule(floor02Zoom02[0], 1);
            }
            else if (getBoolCheck("setNapkin"))
            {
                fadeInModule(floor02Zoom01[0], 1);
            }
            else
            {
                fadeInModule(floor02Zoom00[0], 1);
            }
        }
    }

    /*
     * ナプキン 犬駆除成功
     */
    public void Btn_R02_Dog00_01()
    {
        // The room sprite and setNapkin are set before the sequence, while the kitchen key is only
        // granted at its end in endMovie_Dog.
        if (itemManager.getSelectItemName() == "Item_Napkin_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Napkin_00");
            setBoolCheck("setNapkin", true);


            roomObjects[2].GetComponent<Image>().sprite = sp_Room02_01;

            Movie_Panel.SetActive(true);
            hintManager.setHintCt(7);
            fadeInModule(Movie_Dog00, 14);
        }
    }

    /// <summary>
    /// Second and third frames of the dog sequence, each 1.6 s apart.
    /// </summary>
    private void movie_Movie_Dog01()
    {
        fadeInModule(Movie_Dog01, 15);
    }

    private void movie_Movie_Dog02()
    {
        SoundManager.Instance.PlayGetBoneDog();
        fadeInModule(Movie_Dog02, 16);
    }

    /// <summary>
    /// Clears the sequence, gives the kitchen key with its item view open, and swaps the
    /// napkin-state panel in at level 1.
    /// </summary>
    private void endMovie_Dog()
    {
        Movie_Dog00.SetActive(false);
        Movie_Dog01.SetActive(false);
        Movie_Dog02.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_KitchenKey_00");

        itemManager.visibleItemPanel("Item_KitchenKey_00");
        fadeInModule(floor02Zoom01[0], 9);
    }

    /// <summary>
    /// Opens the name tag panel at level 3.
    /// </summary>
    public void Btn_R02_Dog00_02()
    {
        fadeInModule(floor02Zoom02[0], 3);
    }

    /// <summary>
    /// Swaps the solved tag panel in at level 1 after the sequence is entered correctly.
    /// </summary>
    public void Btn_R02_Dog00_03()
    {
        fadeInModule(floor02Zoom03[0], 9);
    }

    /*
     * Btn_R01_KitchenDoor00_00
     */
    public void Btn_R01_KitchenDoor00_00()
    {
        // Once the kitchen key has been used, the door opens straight to the unlocked panel.
        if (getBoolCheck("setKitchenKey"))
        {
            fadeInModule(floor01Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor01Zoom00[0], 1);
        }
    }

    /*
     * Btn_R01_KitchenDoor00_01 キッチンのドアの処理
     */
    public void Btn_R01_KitchenDoor00_01()
    {
        // Same pattern as the toilet door, with modes 17 and 18.
        if (itemManager.getSelectItemName() == "Item_KitchenKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_KitchenKey_00");
            setBoolCheck("setKitchenKey", true);

            Movie_Panel.SetActive(true);
            fadeInModule(Movie_KitchenDoor00, 17);
        }
        else
        {
            SoundManager.Instance.PlayDoNotOpenAudio();
        }
    }

    /// <summary>
    /// Second frame of the kitchen door sequence.
    /// </summary>
    private void movie_Movie_KitchenDoor01()
    {
        SoundManager.Instance.PlayKeyOpen();
        fadeInModule(Movie_KitchenDoor01, 18);
    }

    /// <summary>
    /// Clears the sequence and shows the unlocked door at level 1.
    /// </summary>
    private void endMovie_KitchenDoor()
    {
        Movie_KitchenDoor00.SetActive(false);
        Movie_KitchenDoor01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor01Zoom01[1], 9);
    }

    /// <summary>
    /// Enters floor 05. The flags are set before the fade, as in Btn_R03_GoToilet.
    /// </summary>
    public void Btn_R01_GoKitchen()
    {
        isNextStage = true;
        isFloor05 = true;
        fadeInModule(FloorPanel05, 7);
    }

    /*
    * Item_RedCardKey_00 取得
     */
    public void Btn_R05_Get_RedCardKey_00()
    {

        //アイテム取得状態更新
        Btn_Get_RedCardKey_00.SetActive(false);
        // Hint set to 8 before the red card key is added.
        Image_Get_RedCardKey_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(8);
        getItem("Item_RedCardKey_00");
    }

    ///
    /// Vipルームのドア開ける
    ///
    public void Btn_R02_VipDoor00_00()
    {
        // The checks run from most to least advanced: door opened, card inserted, untouched.
        if (getBoolCheck("checkVipDoor"))
        {
            fadeInModule(floor02Zoom02[1], 1);
        }
        else if (getBoolCheck("setRedCardKey"))
        {
            fadeInModule(floor02Zoom01[2], 1);
        }
        else
        {
            fadeInModule(floor02Zoom00[2], 1);
        }
    }

    /*
     * Item_RedCardKey_00ズーム設定
     */
    public void Btn_R02_VipDoor00_01()
    {
        // Same insertion pattern as the yellow card key, with its own flag and slot object.
        if (itemManager.getSelectItemName() == "Item_RedCardKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_RedCardKey_00");
            setBoolCheck("setRedCardKey", true);
            SoundManager.Instance.PlaySwitchOn();
            Set_RedCardKey_00.SetActive(true);
            Invoke("delayRedCardKey_00", 1f);
        }
    }

    /// <summary>
    /// Swaps the card-inserted panel in at level 1.
    /// </summary>
    private void delayRedCardKey_00()
    {
        fadeInModule(floor02Zoom01[2], 9);
    }

    /*
     * Item_REdCardKey_00 ズーム設定
     */
    public void Btn_R02_VipDoor00_02()
    {
        // Swaps the opened door in at level 1; it is also called by Invoke after a correct
        // sequence.
        fadeInModule(floor02Zoom02[1], 9);
    }


    /*
     * VipDoorNumクリック時
     */
    public void Btn_R02_VipDoorNum00(int btnNum)
    {
        // Taps are accepted only while the door is unsolved and input is not locked. The indicator
        // at the current index lights before the check, so every tap lights one, including the
        // eighth.
        if (!getBoolCheck("checkVipDoor") && isBtnVipDoorTab)
        {
            Image_VipDoorCt[btnVipDoorCount].SetActive(true);
            SoundManager.Instance.PlayPushButtonAudio();
            if (checkVipDoorPatarn(btnNum))
            {

                inVisibleBtn();
                setBoolCheck("checkVipDoor", true);
                hintManager.setHintCt(9);
                SoundManager.Instance.PlayCoverOpenAudio();
                Invoke("Btn_R02_VipDoor00_02", 1.2f);
            }

        }
    }

    //入力受付許可
    bool isBtnVipDoorTab = true;

    //レッドルーム扉パターンチェック
    bool isVipDoorPatarn = true;
    /// <summary>
    /// The expected button index for each of the eight taps.
    /// </summary>
    int[] intVipDoorAnsCt = new int[] { 0, 1, 2, 2, 3, 3, 0, 0 };


    //Patarn生成
    private bool checkVipDoorPatarn(int intPatarn)
    {

        // One wrong tap clears isVipDoorPatarn for the rest of the attempt, but all eight taps are
        // still taken. Example: with every tap matching, the eighth call finds index 7 and the
        // flag true, and returns true. With any mismatch, the eighth call increments to 8, wraps
        // to 0, locks input and resets 0.4 s later.
        if (intVipDoorAnsCt[btnVipDoorCount] != intPatarn)
        {
            isVipDoorPatarn = false;
        }

        if (btnVipDoorCount == intVipDoorAnsCt.Length - 1 && isVipDoorPatarn)
        {
            //OK
            return true;
        }

        btnVipDoorCount++;
        if (btnVipDoorCount > intVipDoorAnsCt.Length - 1)
        {
            btnVipDoorCount = 0;

            //ミスったら入力受け付けないように
            isBtnVipDoorTab = false;

            Invoke("resetVipDoor", 0.4f);

        }
        return false;
    }


    //レッドルーム扉パターンリセット
    public void resetVipDoor()
    {
        // Turns every indicator off and restores the counter and both flags, so a fresh attempt
        // starts at index 0.
        for (int p = 0; p < Image_VipDoorCt.Length; p++)
        {
            Image_VipDoorCt[p].SetActive(false);
        }
        btnVipDoorCount = 0;
        isVipDoorPatarn = true;
        isBtnVipDoorTab = true;
    }

    /*
    * ズームボタンクリック時
     */
    public void Btn_R02_RestVipDoor00()
    {
        // Lets the player abandon an attempt part way through.
        SoundManager.Instance.PlayPushButtonAudio();
        resetVipDoor();
    }

    /*
     * Btn_R02_GoVip表示
     */
    public void Btn_R02_GoVip()
    {
        // Enters floor 06 with mode 8.
        isNextStage = true;
        isFloor06 = true;
        fadeInModule(FloorPanel06, 8);
    }

    /*
     * Item_Box00_00 ズーム設定
     */
    public void Btn_R06_Box00_00()
    {
        // A solved box opens straight to its opened panel.
        if (getBoolCheck("checkBox"))
        {
            fadeInModule(floor06Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor06Zoom00[0], 1);
        }

    }


    /*
     * Item_Box00_00 ズーム設定
     */
    public void Btn_R06_Box00_01()
    {
        fadeInModule(floor06Zoom01[0], 9);
    }

    /*
     * 箱の数字に合わせて開ける
     */
    public void Btn_R06_Box00Num00(int btnNum)
    {
        // Same dial-puzzle pattern as the barrel, with four dials and the knob sound.
        if (!getBoolCheck("checkBox"))
        {
            SoundManager.Instance.PlayKnobAudio();
            intBox00Ct[btnNum] = countBoxNum(btnNum, intBox00Ct[btnNum]);

            if (checkArrayNum(intBox00Ct, intBox00AnsCt))
            {
                setBoolCheck("checkBox", true);
                inVisibleBtn();

                Invoke("nextBox", 0.5f);
            }
        }
    }

    /// <summary>
    /// The four dial values start at 0, are kept in memory and are not saved.
    /// </summary>
    int[] intBox00Ct = new int[4];
    int[] intBox00AnsCt = new int[] { 1, 2, 0, 3 };

    //箱の数字ボタンカウント取得
    private int countBoxNum(int btnNum, int tarCt)
    {
        // Cycles a dial through 0 to 3 and picks the sprite from that dial's own array. A dial
        // index outside 0 to 3 skips the sprite change but still resizes Image_Box at that index.
        tarCt++;
        if (tarCt > 3)
        {
            tarCt = 0;
        }

        switch (btnNum)
        {
            case 0:
                Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box_Num00[tarCt];
                break;
            case 1:
                Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box_Num01[tarCt];
                break;
            case 2:
                Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box_Num02[tarCt];
                break;
            case 3:
                Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box_Num03[tarCt];
                break;
        }

        Image_Box[btnNum].GetComponent<Image>().SetNativeSize();

        return tarCt;
    }

    /// <summary>
    /// 0.5 s after solving the lid sound plays, then 1 s later the opened box panel replaces the
    /// level 1 view.
    /// </summary>
    private void nextBox()
    {
        SoundManager.Instance.PlayCoverOpenAudio();

        Invoke("Btn_R06_Box00_01", 1f);
    }

    /*
     * Item_BlueCardKey_00 取得
     */
    public void Btn_R06_Get_BlueCardKey_00()
    {

        //アイテム取得状態更新
        Btn_Get_BlueCardKey_00.SetActive(false);
        // Hint set to 10 before the blue card key is added.
        Image_Get_BlueCardKey_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(10);
        getItem("Item_BlueCardKey_00");
    }


    /*
     * 冷凍庫ズーム表示
     */
    public void Btn_R05_Refrigerator00_01()
    {
        // The freezer shows its furthest state: keypad solved, card inserted, untouched.
        if (getBoolCheck("R05_Refrigerator00_03"))
        {
            fadeInModule(floor05Zoom03[1], 2);
        }
        else
        {
            if (getBoolCheck("setBlueCardKey"))
            {
                fadeInModule(floor05Zoom02[0], 2);
            }
            else
            {
                fadeInModule(floor05Zoom01[2], 2);
            }
        }
    }

    /*
     * Item_BlueCardKey_00　設置
     */
    public void Btn_R05_Refrigerator00_02()
    {

        // Same insertion pattern as the other card keys.
        if (itemManager.getSelectItemName() == "Item_BlueCardKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_BlueCardKey_00");
            setBoolCheck("setBlueCardKey", true);
            SoundManager.Instance.PlaySwitchOn();
            Set_BlueCardKey_00.SetActive(true);
            Invoke("delayBlueCardKey_00", 1f);
        }
    }


    /// <summary>
    /// Swaps the card-inserted panel in at level 2 with mode 10.
    /// </summary>
    private void delayBlueCardKey_00()
    {
        fadeInModule(floor05Zoom02[0], 10);
    }

    /*
     * Btn_R05_Refrigerator00_03 計算機表示
     */
    public void Btn_R05_Refrigerator00_03()
    {
        // Opens the keypad with mode 4, which stores it in fadeInObj04.
        fadeInModule(floor05Zoom03[0], 4);
    }

    /*
     * 計算式ボタンクリック時の処理
     */
    public void Btn_R05_CalculatorNum(string btnNum)
    {
        // Appends a digit, keeping at most nine characters. A leading "0" is replaced rather than
        // appended to. Example: "123456789" plus 0 first drops the leading 1, giving "23456789",
        // then becomes "234567890".
        SoundManager.Instance.PlayPushButtonAudio();
        if (NumText.GetComponent<Text>().text.Length > 8)
        {
            NumText.GetComponent<Text>().text = NumText.GetComponent<Text>().text.Substring(1);
        }

        if (NumText.GetComponent<Text>().text == "0")
        {
            NumText.GetComponent<Text>().text = btnNum;
        }
        else
        {
            NumText.GetComponent<Text>().text = NumText.GetComponent<Text>().text + btnNum;
        }
    }

    /*
     * 計算機完成時
     */
    public void Btn_R05_Enter()
    {
        // A match hides zoom-down, saves the flag and opens the compartment after 1 s. Any other
        // entry resets the display to "0".
        SoundManager.Instance.PlayPushButtonAudio();
        if (NumText.GetComponent<Text>().text == "25795")
        {
            zoomDBtn.SetActive(false);
            setBoolCheck("R05_Refrigerator00_03", true);
            SoundManager.Instance.PlayCoverOpenAudio();
            Invoke("openCalculator", 1f);
        }
        else
        {
            NumText.GetComponent<Text>().text = "0";
        }
    }

    /// <summary>
    /// Swaps the opened compartment into the level 2 slot with mode 10.
    /// </summary>
    private void openCalculator()
    {
        fadeInModule(floor05Zoom03[1], 10);
    }


    /*
     * Item_Coin_00取得
     */
    public void Btn_R05_Get_Coin_00()
    {
        //アイテム取得状態更新
        Btn_Get_Coin_00.SetActive(false);
        // The hint moves to 11 only once the meat is also held; Btn_R05_Get_Meat_00 mirrors this.
        Image_Get_Coin_00.SetActive(false);
        //アイテムの取得状態を保存
        getItem("Item_Coin_00");

        if (getBoolCheck("Item_Meat_00"))
        {
            hintManager.setHintCt(11);
        }
    }


    /*
     * Item_Meat_00取得
     */
    public void Btn_R05_Get_Meat_00()
    {
        //アイテム取得状態更新
        Btn_Get_Meat_00.SetActive(false);
        Image_Get_Meat_00.SetActive(false);
        //アイテムの取得状態を保存
        getItem("Item_Meat_00");

        if (getBoolCheck("Item_Coin_00"))
        {
            hintManager.setHintCt(11);
        }
    }


    /*
     * Jukeboxズーム表示
     */
    public void Btn_R03_Jukebox00_00()
    {
        // The jukebox shows its furthest state: solved, coin inserted, untouched.
        if (getBoolCheck("checkJukeBox"))
        {
            fadeInModule(floor03Zoom02[0], 1);
        }
        else
        {
            if (getBoolCheck("setCoin"))
            {
                fadeInModule(floor03Zoom01[0], 1);
            }
            else
            {
                fadeInModule(floor03Zoom00[0], 1);
            }
        }
    }

    /*
     * Item_Coin_00　設置
     */
    public void Btn_R03_Jukebox00_01()
    {
        // Inserting the coin removes it and saves the flag; 1 s later the coin-inserted panel is
        // swapped in.
        if (itemManager.getSelectItemName() == "Item_Coin_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Coin_00");
            setBoolCheck("setCoin", true);
            SoundManager.Instance.PlayCoinInsert();
            Invoke("delaySet_Coin_00", 1f);
        }
    }

    /// <summary>
    /// Swaps the coin-inserted panel in at level 1.
    /// </summary>
    private void delaySet_Coin_00()
    {
        fadeInModule(floor03Zoom01[0], 9);
    }


    /*
     * Item_Coin_00　設置
     */
    public void Btn_R03_Jukebox00_02()
    {
        // Swaps the opened jukebox in at level 1 after the dials are solved.
        fadeInModule(floor03Zoom02[0], 9);
    }


    /*
     * Item_Meat_00　設置
     */
    public void Btn_R05_Movie_Scale00_00()
    {
        // Placing the meat on the scale plays a two-frame sequence, but keeps the meat and saves
        // no flag, so it can be repeated.
        if (itemManager.getSelectItemName() == "Item_Meat_00")
        {
            itemManager.closeItemPanel();
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Scale00, 19);
        }
    }

    /// <summary>
    /// Second frame of the scale sequence.
    /// </summary>
    private void movie_Movie_Scale01()
    {
        fadeInModule(Movie_Scale01, 20);
    }

    /// <summary>
    /// Hides the frames by alpha rather than deactivating them, and calls visibleBtn itself because
    /// mode 20 leaves the buttons hidden.
    /// </summary>
    private void endMovie_Scale()
    {
        Movie_Scale00.GetComponent<CanvasGroup>().alpha = 0;
        Movie_Scale01.GetComponent<CanvasGroup>().alpha = 0;
        Movie_Panel.SetActive(false);
        visibleBtn();
    }


    /*
    * ジュークボックスのノブ操作
    */
    public void Btn_R03_JukeBox(int btnNum)
    {
        // Same dial-puzzle pattern, with four dials that each run from 0 to 9.
        if (!getBoolCheck("checkJukeBox"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            intJukeBox00Ct[btnNum] = countJukeBoxNum(btnNum, intJukeBox00Ct[btnNum]);

            if (checkArrayNum(intJukeBox00Ct, intJukeBox00AnsCt))
            {
                setBoolCheck("checkJukeBox", true);
                inVisibleBtn();

                Invoke("nextJukeBox", 0.5f);
            }
        }
    }

    int[] intJukeBox00Ct = new int[4];
    int[] intJukeBox00AnsCt = new int[] { 4, 8, 6, 9 };

    /// <summary>
    /// Dials 0 and 1 show digit sprites and dials 2 and 3 the other set. The wrap after 9 keeps
    /// both within ten sprites.
    /// </summary>
    private int countJukeBoxNum(int btnNum, int tarCt)
    {
        tarCt++;
        if (tarCt > 9)
        {
            tarCt = 0;
        }
        if (btnNum >= 2)
        {
            Image_JukeBox[btnNum].GetComponent<Image>().sprite = Sp_JukeBox00_Alpha[tarCt];
        }
        else
        {
            Image_JukeBox[btnNum].GetComponent<Image>().sprite = Sp_JukeBox00_Num[tarCt];
        }
        Image_JukeBox[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    /// <summary>
    /// 0.5 s after solving the lid sound plays, then 1 s later the opened jukebox is shown.
    /// </summary>
    private void nextJukeBox()
    {
        SoundManager.Instance.PlayCoverOpenAudio();

        Invoke("Btn_R03_Jukebox00_02", 1f);

    }

    /*
     * Item_Wrench_00 取得
     */
    public void Btn_R03_Get_Wrench_00()
    {

        //アイテム取得状態更新
        Btn_Get_Wrench_00.SetActive(false);
        // Hint set to 12 before the wrench is added.
        Image_Get_Wrench_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(12);
        getItem("Item_Wrench_00");
    }

    /*
     * Stove00_00 ズーム設定
     */
    public void Btn_R05_Stove00_00()
    {
        // The stove shows its furthest state: knobs solved, wrench used, untouched.
        if (getBoolCheck("isOkKnob"))
        {
            fadeInModule(floor05Zoom02[2], 1);
        }
        else
        {
            if (getBoolCheck("setWrench"))
            {
                fadeInModule(floor05Zoom01[3], 1);
            }
            else
            {
                fadeInModule(floor05Zoom00[4], 1);
            }
        }
    }

    /*
     * レンチ使用の処理
     */
    public void Btn_R05_Stove00_01()
    {
        // The floor 05 sprite is swapped as soon as the wrench is used, the same swap saveLoad
        // applies.
        if (itemManager.getSelectItemName() == "Item_Wrench_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Wrench_00");
            setBoolCheck("setWrench", true);

            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;

            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Stove00, 21);
        }
    }

    /// <summary>
    /// Second frame of the stove sequence.
    /// </summary>
    private void movie_Movie_Stove01()
    {
        SoundManager.Instance.PlaySwitchOn();
        fadeInModule(Movie_Stove01, 22);
    }

    /// <summary>
    /// Clears the sequence, plays the wrench sound and swaps the wrench-used panel in at level 1.
    /// </summary>
    private void endMovie_Stove00()
    {
        Movie_Stove00.SetActive(false);
        Movie_Stove01.SetActive(false);
        Movie_Panel.SetActive(false);
        SoundManager.Instance.PlayWrenchRotate();
        fadeInModule(floor05Zoom01[3], 9);
    }

    /// <summary>
    /// Three knob positions, all starting at 0 and not saved.
    /// </summary>
    int[] intKnobCt = new int[3];
    int[] intKnobAnsCt = new int[] { 6, 2, 7 };

    /*
     * コンロのノブ操作
     */
    public void Btn_R05_StoveKnob(int btnNum)
    {
        // Each tap adds 1 to the knob's count and turns it a further 45 degrees. Eight taps bring
        // both back to the start (7 wraps to 0), so the count stays in step with the picture if
        // the knob starts at count 0.
        if (!getBoolCheck("isOkKnob"))
        {
            SoundManager.Instance.PlayKnobAudio();

            intKnobCt[btnNum] += 1;
            if (intKnobCt[btnNum] > 7)
            {
                intKnobCt[btnNum] = 0;
            }

            var eulerAngles = Image_Knob[btnNum].transform.eulerAngles.z;
            Vector3 eulerAnglesVec = new Vector3(0, 0, eulerAngles - 45);
            Image_Knob[btnNum].transform.eulerAngles = eulerAnglesVec;

            if (checkArrayNum(intKnobCt, intKnobAnsCt))
            {
                setBoolCheck("isOkKnob", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                zoomDBtn.SetActive(false);
                inVisibleBtn();
                hintManager.setHintCt(13);
                // The plate sprite is swapped at once, the same one saveLoad applies for isOkKnob.
                floor05Zoom00[0].GetComponent<Image>().sprite = sp_R05_Plate01_00;

                Invoke("Btn_R05_Stove00_02", 0.8f);
            }
        }
    }

    /// <summary>
    /// Swaps the solved stove in at level 1, 0.8 s after the last correct turn.
    /// </summary>
    public void Btn_R05_Stove00_02()
    {
        fadeInModule(floor05Zoom02[2], 9);
    }


    /*
     * Plate00_00 表示発見
     */
    public void Btn_R05_Plate00_00()
    {

        // With the meat already placed, the plate opens straight to its changed state.
        if (getBoolCheck("setMeat"))
        {
            fadeInModule(floor05Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor05Zoom00[0], 1);
        }
    }

    /*
     * ステーキができるまで
     */
    public void Btn_R05_Plate00_01()
    {
        // The meat can only be placed once the knobs are solved; before that the tap does nothing.
        if (getBoolCheck("isOkKnob"))
        {
            if (itemManager.getSelectItemName() == "Item_Meat_00")
            {
                itemManager.closeItemPanel();
                delItem("Item_Meat_00");
                setBoolCheck("setMeat", true);

                SoundManager.Instance.PlayRoasting();

                Movie_Panel.SetActive(true);
                fadeInModule(Movie_Steak00, 23);
            }
        }
    }

    /// <summary>
    /// Second frame of the steak sequence.
    /// </summary>
    private void movie_Movie_Steak01()
    {
        fadeInModule(Movie_Steak01, 24);
    }

    /// <summary>
    /// Stops the roasting sound started in Btn_R05_Plate00_01, gives the steak with its item view
    /// open, and swaps in the plate panel.
    /// </summary>
    private void endMovie_Steak()
    {
        SoundManager.Instance.StopAudioSE();
        Movie_Steak00.SetActive(false);
        Movie_Steak01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_Steak_00");
        hintManager.setHintCt(14);
        itemManager.visibleItemPanel("Item_Steak_00");
        fadeInModule(floor05Zoom01[1], 9);
    }


    /*
     * Table03_00 表示発見
     */
    public void Btn_R06_Table03_00()
    {
        fadeInModule(floor06Zoom00[3], 1);
    }

    /*
     * Chair00_01 表示発見
     */
    public void Btn_R06_Chair00_01()
    {
        // After the steak is served the chair opens straight to its changed state.
        if (getBoolCheck("setSteak"))
        {
            fadeInModule(floor06Zoom02[0], 2);
        }
        else
        {
            fadeInModule(floor06Zoom01[1], 2);
        }
    }


    /*
     * ステーキ食い終わった。
     */
    public void Btn_R06_Chair00_02()
    {
        // Serving the steak removes it and saves setSteak before the chair sequence, which runs
        // through modes 25 and 26.
        if (itemManager.getSelectItemName() == "Item_Steak_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Steak_00");
            setBoolCheck("setSteak", true);

            hintManager.setHintCt(15);

            SoundManager.Instance.PlayPutCupAudio();

            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Chair00, 25);
        }
    }

    /// <summary>
    /// Second frame of the chair sequence.
    /// </summary>
    private void movie_Movie_Chair01()
    {
        fadeInModule(Movie_Chair01, 26);
    }

    /// <summary>
    /// Applies the three sprites saveLoad restores for setSteak and swaps the level 2 panel with
    /// mode 10.
    /// </summary>
    private void endMovie_Chair()
    {
        Movie_Chair00.SetActive(false);
        Movie_Chair01.SetActive(false);
        Movie_Panel.SetActive(false);
        SoundManager.Instance.PlayGetBoneDog();
        FloorPanel06.GetComponent<Image>().sprite = sp_Room06_01;
        floor06Zoom00[3].GetComponent<Image>().sprite = R06_Table03_01;
        roomObjects[2].GetComponent<Image>().sprite = sp_Room02_02;
        fadeInModule(floor06Zoom02[0], 10);
    }


    /*
     * 犬の名札ジャンプ
     */
    public void Btn_R02_DogNum00(int btnNum)
    {
        // Same sequence pattern as the red-room door, using the dog indicators and counter.
        if (!getBoolCheck("checkDog") && isBtnDogTab)
        {
            Image_DogCt[btnDogCount].SetActive(true);
            SoundManager.Instance.PlayPushButtonAudio();
            if (checkDogPatarn(btnNum))
            {

                inVisibleBtn();
                setBoolCheck("checkDog", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                Invoke("Btn_R02_Dog00_03", 1.2f);
            }

        }
    }

    //入力受付許可
    bool isBtnDogTab = true;

    //犬の名札パターンチェック
    bool isDogPatarn = true;
    //                                                                       0   1   2   3   4   5   6   7 
    int[] intDogAnsCt = new int[] { 0, 1, 1, 0, 1, 0, 0, 1 };


    //Patarn生成
    private bool checkDogPatarn(int intPatarn)
    {

        // Works exactly like checkVipDoorPatarn over intDogAnsCt: a wrong entry is only rejected
        // after all eight taps, then input locks and resetDog runs 0.4 s later.
        if (intDogAnsCt[btnDogCount] != intPatarn)
        {
            isDogPatarn = false;
        }

        if (btnDogCount == intDogAnsCt.Length - 1 && isDogPatarn)
        {
            //OK
            return true;
        }


        btnDogCount++;
        if (btnDogCount > intDogAnsCt.Length - 1)
        {
            btnDogCount = 0;

            //ミスったら入力受け付けないように
            isBtnDogTab = false;

            Invoke("resetDog", 0.4f);

        }
        return false;
    }

    //犬の名札パターンリセット
    public void resetDog()
    {
        // Turns every indicator off and restores the counter and both flags for a fresh attempt.
        for (int p = 0; p < Image_DogCt.Length; p++)
        {
            Image_DogCt[p].SetActive(false);
        }

        btnDogCount = 0;
        isDogPatarn = true;
        isBtnDogTab = true;
    }

    /*
    * ズームボタンクリック時
    */
    public void Btn_R02_RestDog00()
    {
        // Lets the player clear an attempt part way through.
        SoundManager.Instance.PlayPushButtonAudio();
        resetDog();
    }

    /*
     * Item_Handle01_00 取得
     */
    public void Btn_R02_Get_Handle01_0()
    {
        //アイテム取得状態更新
        Btn_Get_Handle01_0.SetActive(false);
        // Hint set to 16 before the freezer handle is added.
        Image_Get_Handle01_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(16);
        getItem("Item_Handle01_00");

    }

    /*
     * Freezer00_01 ズーム設定
     */
    public void Btn_R05_Freezer00_01()
    {
        // The freezer door shows its furthest state: handle fitted, glue applied, bare.
        if (getBoolCheck("setHandle01"))
        {
            fadeInModule(floor05Zoom03[0], 2);
        }
        else
        {
            if (getBoolCheck("setGlueFreezer"))
            {
                fadeInModule(floor05Zoom02[1], 2);
            }
            else
            {
                fadeInModule(floor05Zoom01[0], 2);
            }
        }
    }

    /*
     * Item_Glue_00をくっつける処理
     */
    public void Btn_R05_Freezer00_02()
    {
        // Unlike the drawer, this use removes the glue from the list.
        if (itemManager.getSelectItemName() == "Item_Glue_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Glue_00");

            setBoolCheck("setGlueFreezer", true);

            fadeInModule(floor05Zoom02[1], 10);
        }
    }

    /*
     * Item_Handle01_00をセット
     */
    public void Btn_R05_Freezer00_03()
    {
        // Fitting the handle swaps the same two sprites saveLoad restores, then replaces the level
        // 2 panel.
        if (itemManager.getSelectItemName() == "Item_Handle01_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Handle01_00");
            setBoolCheck("setHandle01", true);

            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_02;
            floor05Zoom00[1].GetComponent<Image>().sprite = sp_R05_RefrigeratorAll01_00;

            SoundManager.Instance.PlayPutCupAudio();

            fadeInModule(floor05Zoom03[0], 10);
        }
    }

    /*
    * ズームダウンしたら
     */
    public void Btn_R05_Freezer00_04()
    {
        // Mode 3 opens the inside of the freezer at level 3.
        fadeInModule(floor05Zoom04[0], 3);
    }


    /*
    * Item_Ice_00 取得
    */
    public void Btn_R05_Get_Ice_00()
    {

        //アイテム取得状態更新
        Btn_Get_Ice_00.SetActive(false);
        // Hint set to 17 before the ice is added.
        Image_Get_Ice_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(17);
        getItem("Item_Ice_00");
    }


    /*
     * 氷を置く処理
     */
    public void Btn_R05_Plate00_02()
    {
        // Placing the ice saves setIce at the start and plays the roasting sound, which
        // endMovie_Ice01 stops.
        if (itemManager.getSelectItemName() == "Item_Ice_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Ice_00");
            setBoolCheck("setIce", true);

            SoundManager.Instance.PlayRoasting();

            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Ice00, 27);
        }
    }

    /// <summary>
    /// Second frame of the ice sequence.
    /// </summary>
    private void movie_Movie_Ice01()
    {
        fadeInModule(Movie_Ice01, 28);
    }

    /// <summary>
    /// Sets the plate sprite saveLoad restores, gives the screw with its item view open, and calls
    /// visibleBtn directly, because no panel fade follows.
    /// </summary>
    private void endMovie_Ice01()
    {
        SoundManager.Instance.StopAudioSE();
        floor05Zoom01[1].GetComponent<Image>().sprite = sp_R05_Plate00_02;
        Movie_Ice00.SetActive(false);
        Movie_Ice01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_Screw_00");
        hintManager.setHintCt(18);
        itemManager.visibleItemPanel("Item_Screw_00");
        visibleBtn();
    }

    /*
     * Btn_R06_Clock00_00表示
     */
    public void Btn_R06_Clock00_00()
    {
        // The clock shows its furthest state: solved, screw fitted, untouched.
        if (getBoolCheck("isOkClock"))
        {
            fadeInModule(floor06Zoom02[1], 1);
        }
        else
        {
            if (getBoolCheck("setScrew"))
            {
                fadeInModule(floor06Zoom01[2], 1);
            }
            else
            {
                fadeInModule(floor06Zoom00[1], 1);
            }
        }
    }

    /*
     * Item_Screw00_00をセット
     */
    public void Btn_R06_Clock00_01()
    {
        // Fitting the screw removes it, shows it on the clock and swaps the panel 1 s later.
        if (itemManager.getSelectItemName() == "Item_Screw_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_Screw_00");
            setBoolCheck("setScrew", true);
            Set_Screw_00.SetActive(true);
            SoundManager.Instance.PlayPutCupAudio();
            Invoke("delayScrew_00", 1f);
        }
    }

    /// <summary>
    /// Swaps the screw-fitted panel in at level 1.
    /// </summary>
    private void delayScrew_00()
    {
        fadeInModule(floor06Zoom01[2], 9);
    }


    /*
    * ズームダウンしたら
     */
    public void Btn_R06_Clock00_02()
    {
        // Swaps the solved clock in at level 1; it is also called 0.8 s after a correct setting.
        fadeInModule(floor06Zoom02[1], 9);
    }

    /*
     * 長い針・短い針回す処理
     */
    public void Btn_R06_ClockHand(int btnNum)
    {
        // Index 0 turns Set_ShortHand_00 and any other index turns Set_HourHand_00, while the
        // count is kept per index in intHandCt.
        if (!getBoolCheck("isOkClock"))
        {

            SoundManager.Instance.PlayPushButtonAudio();

            GameObject tarObj;

            if (btnNum == 0)
            {
                tarObj = Set_ShortHand_00;
            }
            else
            {
                tarObj = Set_HourHand_00;
            }

            // Twelve steps of 30 degrees make a full turn, so a count of 11 wraps to 0 just as the
            // hand returns to its start angle.
            intHandCt[btnNum] += 1;
            if (intHandCt[btnNum] > 11)
            {
                intHandCt[btnNum] = 0;
            }

            var eulerAngles = tarObj.transform.eulerAngles.z;
            Vector3 eulerAnglesVec = new Vector3(0, 0, eulerAngles - 30);
            tarObj.transform.eulerAngles = eulerAnglesVec;

            if (checkArrayNum(intHandCt, intHandAnsCt))
            {
                setBoolCheck("isOkClock", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                zoomDBtn.SetActive(false);
                inVisibleBtn();

                Invoke("Btn_R06_Clock00_02", 0.8f);
            }
        }
    }

    /// <summary>
    /// Both hand counts start at 0 and are not saved.
    /// </summary>
    int[] intHandCt = new int[2];
    int[] intHandAnsCt = new int[] { 11, 7 };


    /*
    * Item_SmallKey_00 取得
    */
    public void Btn_R06_Get_SmallKey_00()
    {

        //アイテム取得状態更新
        Btn_Get_SmallKey_00.SetActive(false);
        // Hint set to 19 before the small key is added.
        Image_Get_SmallKey_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(19);
        getItem("Item_SmallKey_00");
    }

    /*
    * Btn_R01_Register00_00 ズーム設定
     */
    public void Btn_R01_Register00_00()
    {
        // The register shows its furthest state: keypad solved, key inserted, untouched. The
        // solved flag's key is the name of Btn_R01_Register00_02.
        if (getBoolCheck("Btn_R01_Register00_02"))
        {
            fadeInModule(floor01Zoom02[1], 1);
        }
        else
        {

            if (getBoolCheck("setSmallKey"))
            {
                fadeInModule(floor01Zoom01[3], 1);
            }
            else
            {
                {
                    fadeInModule(floor01Zoom00[1], 1);
                }
            }
        }
    }
    /*
    * Item_SmallKey_00をセット
     */
    public void Btn_R01_Register00_01()
    {
        // Inserting the small key removes it, shows it in the lock and swaps the panel 1 s later.
        if (itemManager.getSelectItemName() == "Item_SmallKey_00")
        {
            itemManager.closeItemPanel();
            delItem("Item_SmallKey_00");
            setBoolCheck("setSmallKey", true);
            Set_SmallKey_00.SetActive(true);
            Invoke("delaySmallKey_00", 1f);
        }
    }

    /// <summary>
    /// Swaps the key-inserted panel in at level 1.
    /// </summary>
    private void delaySmallKey_00()
    {
        fadeInModule(floor01Zoom01[3], 9);
    }

    /*
* 机ズームダウン時
*/
    public void Btn_R01_Register00_02()
    {
        // Mode 3 opens the register keypad at level 3.
        fadeInModule(floor01Zoom02[1], 3);
    }

    /*
     * 計算式ボタンクリック時の処理
     */
    public void Btn_R01_CalculatorNum(string btnNum)
    {
        // Same nine-character input rule as Btn_R05_CalculatorNum, writing to NumText01.
        SoundManager.Instance.PlayPushButtonAudio();
        if (NumText01.GetComponent<Text>().text.Length > 8)
        {
            NumText01.GetComponent<Text>().text = NumText01.GetComponent<Text>().text.Substring(1);
        }

        if (NumText01.GetComponent<Text>().text == "0")
        {
            NumText01.GetComponent<Text>().text = btnNum;
        }
        else
        {
            NumText01.GetComponent<Text>().text = NumText01.GetComponent<Text>().text + btnNum;
        }
    }

    /*
     * 計算機完成時
     */
    public void Btn_R01_Enter()
    {
        // A match hides zoom-down, saves the solved flag and opens the register after 1 s; a wrong
        // entry resets the display to "0".
        SoundManager.Instance.PlayPushButtonAudio();
        if (NumText01.GetComponent<Text>().text == "241419")
        {
            zoomDBtn.SetActive(false);
            setBoolCheck("Btn_R01_Register00_02", true);
            SoundManager.Instance.PlayCoverOpenAudio();
            Invoke("openCalculator00", 1f);
        }
        else
        {
            NumText01.GetComponent<Text>().text = "0";
        }
    }

    /// <summary>
    /// Swaps the opened register in at level 1 with mode 9.
    /// </summary>
    private void openCalculator00()
    {
        fadeInModule(floor01Zoom02[1], 9);
    }

    /*
    * Item_LastKey_00 取得
    */
    public void Btn_R01_Get_LastKey_00()
    {

        //アイテム取得状態更新
        Btn_Get_LastKey_00.SetActive(false);
        // Hint set to 20 before the final key is added.
        Image_Get_LastKey_00.SetActive(false);
        //アイテムの取得状態を保存
        hintManager.setHintCt(20);
        getItem("Item_LastKey_00");
    }

    /*
     * 犬のボイス
     */
    public void Btn_TapDog()
    {
        // Plays the dog sound only and changes no state.
        SoundManager.Instance.PlayGetTapDog();
    }
}
