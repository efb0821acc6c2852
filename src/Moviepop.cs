/*
 * Gates hint and answer text behind a rewarded movie ad. Update hands this object to the scene's
 * movie reward utility once the device is online, and the utility's results arrive in
 * MovieRewardCallback. PushAdsense either shows an offline notice in the hint canvas or pauses the
 * BGM and starts the movie. When the callback reports a finished, closed or failed movie, the hint
 * canvas opens with whatever text HintManager's getTextHintOrAns selects. Other classes reach this
 * object through the lazily found Instance.
 */
using System.Collections;
using UnityEngine;

using ArabicSupport;
using UnityEngine.UI;

/// <summary>
/// 動画広告と管理クラスです
/// </summary>
public class Moviepop : MonoBehaviour
{

    public GameObject hintCanvas;
    //テキスト表示画面用ゲームオブジェクト
    public GameObject HintText;
    private static Moviepop instance;
    private int test_num;
    /// <summary>
    /// Cached after the first successful lookup; while no Moviepop is loaded, each access searches
    /// again, logs an error and returns null.
    /// </summary>
    public static Moviepop Instance
    {
      get
      {
        if (instance == null)
        {
          // instanceをシーン上から探す
          instance = (Moviepop)FindObjectOfType(typeof(Moviepop));

          // それでも無かった場合は、エラーを表示する
          if (instance == null)
          {
            Debug.LogError("Moviepop Instance Error");
          }
        }

        return instance;
      }
    }

    public HintManager hintManager;

    enum SCENE_STATE
    {
      MAIN,	// メイン処理
      QUIT_WAIT,	// 終了待ち
      QUIT,		// 終了処理
      END,	// 終了
    };

    /// <summary>
    /// Starts at MAIN, the enum's first value; Update advances QUIT_WAIT to QUIT to END one step
    /// per frame, and getMovieEnd is true only at END.
    /// </summary>
    private SCENE_STATE sceneState;

    //初期化フラグ
    private bool initialized;

    void Update( )
    {
        // Reachability is polled every frame and initialized is set only in the online branch, so
        // starting offline defers registration rather than skipping it.
        NetworkReachability reachability = Application.internetReachability;

        //インターネット未接続なら初期化しない
        if (reachability != NetworkReachability.NotReachable)
        {
            //インターネット接続中
    
            //初回のみ
            if (!initialized)
            {

                //初期化が済んだフラグ
                initialized = true;

                //ゲーム画面にある動画広告ゲームオブジェクト
                GameObject obj = GameObject.Find("AdfurikunMovieRewardUtility");
                AdfurikunMovieRewardUtility arc = obj.GetComponent<AdfurikunMovieRewardUtility>();
                // Runs once per Moviepop, on the first frame that finds the device online.
                arc.setMovieRewardSrcObject(this.gameObject);


            }

        }


        switch (sceneState)
        {
            case SCENE_STATE.MAIN:

                break;

            case SCENE_STATE.QUIT_WAIT:
                sceneState = SCENE_STATE.QUIT;
                break;

            case SCENE_STATE.QUIT:
                sceneState = SCENE_STATE.END;
                break;

            case SCENE_STATE.END:

                break;
        }
    }

    /// <summary>
    /// 動画広告視聴状態を返す
    /// </summary>
    /// <returns></returns>
    public bool getMovieEnd()
    {

        if( sceneState == SCENE_STATE.END)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 動画広告を発生させる。
    /// </summary>
    public void PushAdsense()
    {
        NetworkReachability reachability = Application.internetReachability;

        //インターネット未接続なら処理しない
        if (reachability == NetworkReachability.NotReachable)
        {
            // Offline, no ad is attempted; the hint canvas is reused to show a Japanese notice
            // asking the player to connect and try again.
            hintCanvas.SetActive(true);
            HintText.GetComponent<Text>().text = "ヒントもしくは答えを見る場合は、インターネットに接続されている必要があります。接続されている場合は、しばらくしてから再度お試しください。";
            return;
        }
        
        GameObject obj = GameObject.Find("AdfurikunMovieRewardUtility");
        AdfurikunMovieRewardUtility arc = obj.GetComponent<AdfurikunMovieRewardUtility>();
        //BGM一時停止
        SoundManager.Instance.bgmSource.Pause();
        // The BGM is paused before the movie starts; the close and error branches of
        // MovieRewardCallback resume it.
        arc.playMovieReward();

    }

    /// <summary>
    /// 動画広告のCallBack
    /// AdfurikunMoviewRewardUtilityから呼出される広告表示完了後のCallbackメソッドです
    /// </summary>
    /// <param name="vars"></param>
    void MovieRewardCallback(ArrayList vars)
    {
        // vars holds the status code, an ad network key and a message, in that order; the casts
        // throw if other types arrive.
        int status = (int)vars[0];
        string adnetwork_key = (string)vars[1];

        string message = (string)vars[2];

        switch ((AdfurikunMovieRewardUtility.ADF_MovieStatus)status)
        {
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.IS_CACHE:
                break;
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.NONE_CACHE:
                break;
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_PLAY:
                break;
            // A finished movie shows an interstitial and then the hint canvas filled by
            // getTextHintOrAns, so setHintNum must have been called before PushAdsense.
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISH_PLAY:
                // 動画再生が終了した場合

                //インタースティシャル広告を表示
                AdMobManager.Instance.showInterstitial();

                //ヒントページ表示
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getTextHintOrAns();

                break;
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.CLOSE_VIEW:
                // 動画再生前に広告を閉じた場合

                //インタースティシャル広告を表示
                AdMobManager.Instance.showInterstitial();

                //ヒントページ表示
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getTextHintOrAns();

                //BGM再開
                SoundManager.Instance.bgmSource.UnPause();

                break;
            // On error, the hint text is still shown, but without an interstitial.
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.ERROR:

                //ヒントページ表示
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getTextHintOrAns();

                //BGM再開
                SoundManager.Instance.bgmSource.UnPause();
                break;

        }
    }

}
