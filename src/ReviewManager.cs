/*
 * Singleton that opens the Android store page for the serialized app id; Init only defers to the
 * base class.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
    private bool _canReviewInApp;

    //コード上からでも変更ができるフィールドを作成
    [SerializeField]
    [Header("-----各OSのID-----")]
    private int _iosID = 0;

    [SerializeField]
    private string _androidID = "YOUR_ANDROID_APP_ID";
    
    public bool CanReviewInApp
    {
        get { return _canReviewInApp; }
    }
    
    protected override void Init()
    {
      base.Init();
    }
    
    public void RequestReview()
    {
        // Appends the serialized _androidID to a store URL scheme and asks the OS to open it.
        Application.OpenURL("market://details?id=" + _androidID);

    }
}
