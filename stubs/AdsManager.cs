// Stand-in for the ad plug-in's AdsManager, which cannot be had here: no ad is shown; each call
// only logs what was asked for.
using System.Runtime.CompilerServices;
using UnityEngine;

public static class AdsManager {
	public static void ShowBanner() => Ask();
	public static void HideBanner() => Ask();
	public static void ShowInterstitial() => Ask();
	public static void ShowMediationTestSuit() => Ask();
	public static void ShowAdmobInterstitial() => Ask();
	public static void ShowUnityAdmob() => Ask();
	public static void showUnityAdmobHeyzapp() => Ask();
	public static void ShowHeyzappUnityAdmob() => Ask();
	public static void ShowStartAppInterstitial() => Ask();

	private static void Ask([CallerMemberName] string call = null) => Debug.Log("AdsManager." + call);
}
