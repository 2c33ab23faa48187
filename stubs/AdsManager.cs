// Stand-in for the banner and interstitial ad plug-in: no ad network; each call prints what
// would show or hide.
using UnityEngine;

public class AdsManager
{
	static AdsManager shared = new AdsManager();

	public static AdsManager SharedObject() => shared;

	public void ShowBanner() => Engine.Say("banner shows");
	public void HideBanner() => Engine.Say("banner hides");
	public void ShowInterstitialAd() => Engine.Say("interstitial ad");
}
