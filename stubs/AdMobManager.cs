// Stand-in for the banner and interstitial ad service. No ad service is reached; each call prints
// what would be shown or hidden.
using UnityEngine;

public class AdMobManager
{
    public static AdMobManager Instance { get; } = new AdMobManager();

    public void RequestBanner() => Engine.Print("[ad] banner requested");
    public void RequestInterStitial() => Engine.Print("[ad] interstitial requested");
    public void showInterstitial() => Engine.Print("[ad] interstitial shown");
    public void hideBaneer() => Engine.Print("[ad] banner hidden");
}
