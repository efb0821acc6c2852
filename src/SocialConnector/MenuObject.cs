/*
 * Handles the pause-menu buttons: volume panel, hint and answer requests, scene exits, review and
 * share. Start picks the bonus or the normal layout from the BonusGame preference and caches the
 * GameManager. Several handlers work with the GameManager's getNowAdfuri3 flag: opening a panel or
 * leaving the scene clears the flag and calls closeAdfuriMovie, while closing a panel calls
 * showHintNative only if the flag is clear. The hint and answer buttons store the choice in
 * HintManager and set the isHint preference, then either show the text directly or let Moviepop
 * play a movie that ends with the text being shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ArabicSupport;

namespace SocialConnector
{
    /// <summary>
    /// ポーズメニュー時の各ボタンを操作するクラスです
    /// </summary>
    public class MenuObject : MonoBehaviour
    {
        public GameObject GameObj;
        private GameManager gameManager;

        //ポーズメニュー画面用ゲームオブジェクト
        public GameObject menuCanvas;

        //ヒントテキスト表示画面用ゲームオブジェクト
        public GameObject hintCanvas;
        public GameObject HintText;
        public HintManager hintManager;

        public GameObject HintConfirm;

        public GameObject HintBtnObj;
        public GameObject AnswerBtnObj;

        public GameObject TextObj00;
        public GameObject TextObj01;

        public GameObject normalTextObj00;
        public GameObject normalTextObj01;

        //音量調整画面用ゲームオブジェクト
        public GameObject volumeCanvas;

        /// <summary>
        /// Bonus mode hides the hint and answer buttons and shows TextObj00/01 in place of the
        /// normal texts; every other value shows the normal set.
        /// </summary>
        void Start ()
        {
            
            //ボーナスゲームでボーナスゲーム時のポーズメニューを表示
            if( PlayerPrefs.GetInt("BonusGame") == 1)
            {
                AnswerBtnObj.SetActive(false);
                HintBtnObj.SetActive(false);
                TextObj00.SetActive(true);
                TextObj01.SetActive(true);
                normalTextObj00.SetActive(false);
                normalTextObj01.SetActive(false);
            }
            else
            {
                AnswerBtnObj.SetActive(true);
                HintBtnObj.SetActive(true);
                TextObj00.SetActive(false);
                TextObj01.SetActive(false);
                normalTextObj00.SetActive(true);
                normalTextObj01.SetActive(true);
            }
            
            //ゲーム管理クラスを取得
            gameManager = GameObj.GetComponent<GameManager>();
            // Loads every GameObject under the Images resources folder; the returned array is not
            // kept, so only the load itself takes effect.
            Resources.LoadAll("Images", typeof(GameObject));


        }


        /// <summary>
        /// 音量調整画面を閉じるメソッド
        /// 広告を再開する
        /// </summary>
        public void closeVolCanvas()
        {
            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            volumeCanvas.SetActive(false);

            //いきなりアドフリ挿入しない
            if (!gameManager.getNowAdfuri3())
            {
                // Setting the flag before showHintNative keeps repeated closes from starting it
                // twice.
                gameManager.setNowAdfuri3(true);
                gameManager.showHintNative();
            }
        }

        /// <summary>
        /// 音量調整画面を表示する
        /// 広告を中断する
        /// </summary>
        public void openVolCanvas()
        {

            //広告表示中なら閉じる
            if (gameManager.getNowAdfuri3())
            {
                // Clearing the flag first lets the next panel close start the ad again through
                // showHintNative.
                gameManager.setNowAdfuri3(false);
                gameManager.closeAdfuriMovie();
            }

            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            volumeCanvas.SetActive(true);
        }

        /// <summary>
        /// ポーズメニュー時のバツボタン
        /// 広告を中断する
        /// </summary>
        public void closeBtn()
        {
            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            menuCanvas.SetActive(false);
            if (gameManager.getNowAdfuri3())
            {
                gameManager.setNowAdfuri3(false);
                gameManager.closeAdfuriMovie();
            }
        }

        /// <summary>
        /// ポーズメニュー時の電球ボタン
        /// </summary>
        public void hintBtn()
        {
            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();

            //ポーズメニュー時に電球、答えボタンを押された場合に発火
            if (gameManager.getNowAdfuri3())
            {
                gameManager.setNowAdfuri3(false);
                gameManager.closeAdfuriMovie();
            }

            // This only opens the confirm dialog; HintYesBtn, HintNoBtn or AnswerBtn decides what
            // happens next.
            HintConfirm.SetActive(true);
        }

        /// <summary>
        /// ヒントテキスト表示ダイアログのバツボタン
        /// 広告を再開する
        /// </summary>
        public void hintCloseBtn()
        {
            //ヒントもしくは答えをみたかどうかのフラグ
            PlayerPrefs.SetInt("isHint", 0);

            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();

            // isHint was reset to 0 just above; the banner hidden before the movie in HintYesBtn
            // and AnswerBtn is requested again here.
            hintCanvas.SetActive(false);
            //ヒントページ表示後に閉じる際のバナー再表示
            AdMobManager.Instance.RequestBanner();
        }

        /// <summary>
        /// タイトルに戻るボタン
        /// </summary>
        public void goTitleBtn()
        {

            //ポーズメニュー時にタイトルボタンを押された場合に発火
            if (gameManager.getNowAdfuri3())
            {
                gameManager.setNowAdfuri3(false);
                gameManager.closeAdfuriMovie();
            }

            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();

            // Unused assets are released before the 1-second fade to the title scene begins.
            Resources.UnloadUnusedAssets();

            FadeManager.Instance.LoadScene("TitleScene", 1.0f);

        }

        /// <summary>
        /// ステージ選択ボタン
        /// </summary>
        public void goSelectBtn()
        {
            //ポーズメニュー時にステージ選択ボタンを押された場合に発火
            if (gameManager.getNowAdfuri3())
            {
                gameManager.setNowAdfuri3(false);
                gameManager.closeAdfuriMovie();
            }

            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            Resources.UnloadUnusedAssets();

            // Same exit sequence as goTitleBtn, but to the stage select scene.
            FadeManager.Instance.LoadScene("SelectScene", 1.0f);
        }

        /// <summary>
        /// 高評価再依頼ボタン
        /// </summary>
        public void goReviewBtn( )
        {

            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            
            // プラットフォームがAndroid
            if (Application.platform == RuntimePlatform.Android)
            {
                // Google Play StoreのレビューページのURLを取得し、ページを開く
                //リリースストア用
                Application.OpenURL(PlayerPrefs.GetString("Android_Review"));
            }
            // プラットフォームがiOS
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // App StoreのレビューページのURLを開く
                //アップストア用
                Application.OpenURL(PlayerPrefs.GetString("iOS_Review"));
            }
        }

        /// <summary>
        /// ツイートするボタン
        /// </summary>
        public void shareBtn( )
        {
            //決定音再生
            SoundManager.Instance.PlayDecisionAudio();
            
            StartCoroutine(Share());

        }

        /// <summary>
        /// ツイートするボタン
        /// </summary>
        /// <returns></returns>
        IEnumerator Share()
        {

            // Waiting for the end of the frame lets the current frame finish rendering before the
            // share screen opens.
            yield return new WaitForEndOfFrame();            
            //あらかじめ用意した文言.
            string text = PlayerPrefs.GetString("TwitterText");
            //URL.
            string url = string.Empty;
            // The image is the icon under StreamingAssets, rebuilt from
            // Application.streamingAssetsPath on each read; the link is left empty.
            string texture_url = imagePath;
            //シェア画面を開く.
            SocialConnector.Share(text, url, texture_url);
        }

        //シェア画像のパス
        private string imagePath
        {
            get
            {
                return Application.streamingAssetsPath + "/Icon_Android.png";
            }
        }

        /// <summary>
        /// ヒントボタンを押した時の処理
        /// </summary>
        public void HintYesBtn()
        {

            // The choice 1 is stored before any ad starts, because Moviepop's callback later asks
            // HintManager for text through getTextHintOrAns.
            hintManager.setHintNum(1);

            //ヒントか答えボタンを押したフラグ
            PlayerPrefs.SetInt("isHint", 1);

            HintConfirm.SetActive(false);

            //広告表示する際の分岐
            if ( Application.platform == RuntimePlatform.OSXEditor)
            {
                // In the macOS editor, the ad is skipped and the hint text is shown at once.
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getHintText();
            }
            else
            {
                //ボーナスゲーム以外は動画広告表示する
                if (PlayerPrefs.GetInt("BonusGame") != 1)
                {
                    //バナー非表示
                    AdMobManager.Instance.hideBaneer( );
                    // Outside bonus mode, the banner is hidden and the movie starts; the hint then
                    // appears only through Moviepop's callback or its offline notice.
                    Moviepop.Instance.PushAdsense();
                }
                else
                {
                    // Bonus mode shows the text straight away, and getHintText returns the fixed
                    // bonus message.
                    hintCanvas.SetActive(true);
                    HintText.GetComponent<Text>().text = hintManager.getHintText();
                }
            }

 
        }

        public void HintNoBtn()
        {
            // Dismisses the confirm dialog and resumes the ad the same way closeVolCanvas does.
            HintConfirm.SetActive(false);
            //いきなりアドフリ挿入しない
            if (!gameManager.getNowAdfuri3())
            {
                gameManager.setNowAdfuri3(true);
                gameManager.showHintNative();
            }
        }

        /// <summary>
        /// 答えボタンを押した時の処理
        /// </summary>
        public void AnswerBtn()
        {

            // Choice 2 makes getTextHintOrAns return the answer after the movie.
            hintManager.setHintNum(2);
            //ヒントか答えボタンを押したフラグ
            if (PlayerPrefs.GetInt("BonusGame") != 1)
            {
                // Here isHint is raised only outside bonus mode, while HintYesBtn sets it in every
                // mode.
                PlayerPrefs.SetInt("isHint", 1);
            }
            HintConfirm.SetActive(false);
            //広告表示する際の分岐
            if (Application.platform == RuntimePlatform.OSXEditor)
            {
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getAnswerText();
            }
            else
            {
                //バナー非表示
                AdMobManager.Instance.hideBaneer();
                // Unlike HintYesBtn, this plays the movie even in bonus mode, where the answer
                // text is the fixed bonus sentence.
                Moviepop.Instance.PushAdsense();
            }


            
        }

    }
}
