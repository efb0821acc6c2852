using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// ゲーム本編ロード時のローディング用クラスです
/// </summary>
public class LoadScene : MonoBehaviour
{


    /// <summary>
    /// Kept as a field only for the polling loop in LoadData.
    /// </summary>
    private AsyncOperation async;

    [SerializeField] public Slider slider;

	// Use this for initialization
	void Start ()
    {
        // コルーチンを開始
        StartCoroutine( "LoadData");
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// ローディング中にゲーム本編をロード
    /// </summary>
    /// <returns>ゲームシーンのロード完了まで非同期処理</returns>
    IEnumerator LoadData()
    {
        // ゲームシーンをロードする
        async = SceneManager.LoadSceneAsync("Scenes/GameScene");

        //ロード終わるまで進捗状況をスライダーの値に反映させる
        while(!async.isDone)
        {
            //スライダーの値を設定。
            slider.value = async.progress;
            // Polls once per frame. Unity's progress tops out near 0.9 until activation, so the
            // slider may never visibly reach 1 before the scene switches.
            yield return null;
        }
    }
}
