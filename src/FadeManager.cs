/*
 * Fades this object's CanvasGroup to opaque over the given seconds while blocking taps, then loads
 * the named scene once the fade completes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// シーン遷移時のフェード管理クラスです
/// </summary>
public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
    /// <summary>
    /// 画面をフェードアウトしてからシーンを読み込む
    /// </summary>
    /// <param name="sceneName">読み込むシーン名</param>
    /// <param name="interval">フェードアウトにかける秒数</param>
    public void LoadScene(string sceneName, float interval)
    {
        CanvasGroup fadeCanvas = GetComponent<CanvasGroup>();
        //フェード中はタップを受け付けない
        fadeCanvas.blocksRaycasts = true;
        // The scene changes only in OnComplete, so the new scene never loads before the fade has
        // finished.
        fadeCanvas.DOFade(1, interval).OnComplete(() => SceneManager.LoadScene(sceneName));
    }
}
