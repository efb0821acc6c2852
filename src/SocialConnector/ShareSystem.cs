/*
 * Share button handler that starts a coroutine; after the current frame renders, the coroutine
 * shares the text stored under the TwitterText preference, with an empty link and the icon image
 * from StreamingAssets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SocialConnector
{
    /// <summary>
    /// ツイート時のシェアクラスです
    /// </summary>
    public class ShareSystem : MonoBehaviour
    {

        /// <summary>
        /// Twitterでのツイート
        /// </summary>
        public void OnPushShare()
        {
            StartCoroutine(Share());

        }
        /// <summary>
        /// ツイートするボタン
        /// </summary>
        /// <returns></returns>
        IEnumerator Share()
        {
            Debug.Log("ho ge :" + PlayerPrefs.GetString("TwitterText"));
            // The preference is read again after this wait, so the shared text is whatever is
            // stored once the frame has finished rendering.
            yield return new WaitForEndOfFrame();
            //あらかじめ用意した文言.
            string text = PlayerPrefs.GetString("TwitterText");
            //URL.
            string url = string.Empty;
            string texture_url = imagePath;
            //シェア画面を開く.
            SocialConnector.Share(text, url, texture_url);
        }

        /// <summary>
        /// 画像パスを取得
        /// </summary>
        private string imagePath
        {
            get
            {
                return Application.streamingAssetsPath + "/Icon_Android.png";
            }
        }

    }
}
