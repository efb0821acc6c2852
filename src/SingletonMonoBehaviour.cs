/*
 * Generic lazy singleton: Instance finds the first loaded object of type T on first access, caches
 * it and runs its one-time InitIfNeeded. Awake on any other copy logs a duplicate error without
 * removing that copy.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
  // インスタンスのプロパティ
  private static T _instance;
    public static T Instance
    {
      get
      {
        if (_instance == null)
        {
          // instanceをシーン上から探す
          _instance = (T)FindObjectOfType(typeof(T));

          // それでも無かった場合は、エラーを表示する
          if (_instance == null)
          {
              Debug.LogError(typeof(T) + " is nothing");
          }
          else
          {
              //まだInit済みじゃなかった場合は、実行する
              _instance.InitIfNeeded();
          }
        }

        return _instance;
      }
    }

    // 継承先クラスで、Awakeが使われた時
    // （＝初回アクセスでこのクラスのインスタンスが生成されて、Awake内で代入された時）
    // に呼ばれる
    protected sealed override void Awake()
    {
      // 自身がInstanceであれば、処理を終了する
      if (this == Instance) {
          // Reading Instance in the comparison above may itself do the lookup and the init if this
          // is the first access.
          return;
      }

      //すでにInstanceが代入されていた場合、エラーを表示して処理を終了する
      Debug.LogError(typeof(T) + " is duplicated");
    }
}
