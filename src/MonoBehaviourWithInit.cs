/*
 * Base behaviour that runs the overridable Init at most once per instance; the flag is set only
 * after Init returns, so an Init that throws is retried on the next call.
 */
using UnityEngine;

public class MonoBehaviourWithInit : MonoBehaviour
{
    //初期化済みフラグ
    private bool _isInitialized;


    // 必要な場合のみ初期化を実行する
    public void InitIfNeeded()
    {
      // 初期化済みなら、処理を終了する
      if (_isInitialized)
      {
        return;
      }

      // 初期化を実行して、初期化済みのフラグを立てる
      Init();
      _isInitialized = true;
    }

    // 継承先クラスで使用する初期化処理。使用する前に呼び出される。
    protected virtual void Init()
    {
    }

    // 継承先クラスでAwakeが上書きされた時に呼ばれるメソッド
    protected virtual void Awake()
    {
    }
}
