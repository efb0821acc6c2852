// Stand-in for the Adfurikun ad SDK: custom-size ads, the native video ad view and the rewarded
// video. No ad service is reached; each call prints what would be shown and where. The rewarded
// video plays for a few frames and then reports to the registered object as a viewer who watches
// to the end and closes the ad.
using System.Collections;
using System.Globalization;
using UnityEngine;

public class AdfurikunUtility
{
    public static AdfurikunUtility instance = new AdfurikunUtility();

    public void addTest(float x, float y, float width, float height)
    {
        Engine.Print(string.Format(CultureInfo.InvariantCulture, "[ad] custom-size ad added at ({0}, {1}) size {2} x {3}", x, y, width, height));
    }

    public void showCustomSizeAd(int adNum) => Engine.Print("[ad] custom-size ad " + adNum + " shown");
    public void hideCustomSizeAd(int adNum) => Engine.Print("[ad] custom-size ad " + adNum + " hidden");
}

public class AdfurikunMovieNativeAdViewUtility : MonoBehaviour
{
    string frame = string.Empty;

    public void loadMovieNativeAdView() => Engine.Print("[ad] native video ad loaded");
    public void hideMovieNativeAdView() => Engine.Print("[ad] native video ad hidden");
    public void disposeResource() => Engine.Print("[ad] native video ad disposed");

    public void setMovieNativeAdView(float x, float y, float width, float height)
    {
        frame = string.Format(CultureInfo.InvariantCulture, "({0}, {1}) size {2} x {3}", x, y, width, height);
    }

    public void setMovieNativeAdViewFrame(float x, float y, float width, float height) => setMovieNativeAdView(x, y, width, height);

    public void playMovieNativeAdView() => Engine.Print("[ad] native video ad playing at " + frame);
}

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public enum ADF_MovieStatus
    {
        IS_CACHE,
        NONE_CACHE,
        PREPARE_PLAY,
        FINISH_PLAY,
        CLOSE_VIEW,
        ERROR,
    }

    GameObject srcObject;

    public void setMovieRewardSrcObject(GameObject obj)
    {
        srcObject = obj;
    }

    public void playMovieReward()
    {
        StartCoroutine(PlayMovie());
    }

    IEnumerator PlayMovie()
    {
        Engine.Print("[ad] rewarded video playing");
        for (int frame = 0; frame < 30; frame++)
        {
            yield return null;
        }
        Engine.Print("[ad] rewarded video finished");
        Send(ADF_MovieStatus.FINISH_PLAY);
        Send(ADF_MovieStatus.CLOSE_VIEW);
    }

    void Send(ADF_MovieStatus status)
    {
        if (srcObject != null)
        {
            srcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)status, "stand-in", string.Empty });
        }
    }
}
