/*
 * MonoBehaviour that wraps the native ad manager class through AndroidJavaClass calls and owns the
 * shared ad flags. Start must run before use, because it publishes the instance in Ads.ads and
 * restores the saved remove-ads choice. Every show call stamps AdsFromResume.preTime and sets
 * bAdShowing, so the resume handler can tell a return from an ad apart from a real trip out of the
 * app. Interstitials keep their continuation in the static action and race a two-second timeout
 * against AndroidRecMsg's open or fail message.
 */
using UnityEngine;
using System.Collections;

public class Ads :AdsFromResume{
    public static bool HasPlayedGame;
	public static bool bFirst = true;
	public static bool LoadingAdsShowed;
	public static Ads ads;
	public static bool bShowLcAd=true;
	public static bool bRemoveAds=false;
	string strRemoveAds ="bRemoveAdsStrSDK";
	public static string adsManagerClass = "lc.lcsdk.AdsManager";
	public static bool bShowAdmobIng = false;
	public static System.Action action;
	public static bool bAdShowing = false;
	public static int showAdsCount = 0;
	void Start(){
		ads = this;
		// Any stored value other than "false" counts as removed. With nothing stored, the default
		// "false" keeps ads on.
		bRemoveAds = "false".Equals(PlayerPrefs.GetString(strRemoveAds, "false"))?false:true;
		if(bRemoveAds)
		{
			hideBanner ();
		}
	}
	static int show3Ads=-1;
	public bool hasRewardAds()
	{
		bool result=false;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		result = adsManager.CallStatic<bool>("hasRewardAds");
		LogsLc.Log ("HasRewardAds"+result);
		return result;
	}

	public bool hasInterstitialAds()
	{
		bool result=false;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		result = adsManager.CallStatic<bool>("hasInterstitialAds");
		LogsLc.Log ("hasInterstitialAds"+result);
		return result;
	}

	public void showRewardedVideoAd() 
	{
		LogsLc.Log ("showRewardedVideoAd");
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		Ads.bAdShowing = true;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("showRewardedVideoAd");
	}

	public void showRewardedVideoAd(string rItem)
	{
		LogsLc.Log ("showRewardedVideoAd");
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		Ads.bAdShowing = true;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("showRewardedVideoAd",rItem);
	}

	/// <summary>
	/// bAdShowing is set even when ads are removed, so the next resume is treated as a return from
	/// an ad. bShowLcAd picks which native entry point is called.
	/// </summary>
	public void showInterstitialAd(System.Action act)
	{
		bAdShowing = true;
		if (bRemoveAds) {
			if(act!=null)
				act ();
			return;
		}
		LogsLc.Log ("showInterstitialAd");
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		action = act;
		bShowAdmobIng = true;
		StartCoroutine ("CheckTimeOutAdmobShow");
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		if(bShowLcAd)
			adsManager.CallStatic("showInterstitialAd");
		else
			adsManager.CallStatic("showInterstitialAdOnly");
	}

	public void showInterstitialAdNoAdLc(System.Action act)
	{
		bAdShowing = true;
		if (bRemoveAds) {
			if(act!=null)
				act ();
			return;
		}
		LogsLc.Log ("showInterstitialAd");
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		action = act;
		bShowAdmobIng = true;
		StartCoroutine ("CheckTimeOutAdmobShow");
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("showInterstitialAdOnly");
	}

	public void displayBanner()
	{
		if (bRemoveAds) {
			return;
		}
		LogsLc.Log ("displayBanner");
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("displayBanner");
	}

	public void hideBanner()
	{
		LogsLc.Log ("hideBanner");
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass);
		adsManager.CallStatic("hideBanner");
	}

	/// <summary>
	/// The banner is hidden before the flag is stored. The choice is written as "true" or "false"
	/// text so Start can read it back on the next launch.
	/// </summary>
	public void setbRemoveAds(bool b)
	{
		if(b)
		{
			AdsManager.HideBanner ();
		}
		bRemoveAds = b;
		PlayerPrefs.SetString (strRemoveAds, b ? "true" : "false");
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Polls every 0.2 s of real time, so a zero time scale does not stall it. At the first poll at
	/// or past 2 s with the flag still set, it runs and clears the stored action; if AndroidRecMsg
	/// cleared the flag first, the loop just ends.
	/// </summary>
	protected IEnumerator CheckTimeOutAdmobShow()
	{
		float startTime = Time.realtimeSinceStartup;
		bShowAdmobIng = true;
		while (bShowAdmobIng) {
			if ((Time.realtimeSinceStartup - startTime) >= 2) {
				if (bShowAdmobIng) {
					bShowAdmobIng = false;
					if (action != null)
						action ();
					action = null;
				}
				break;
			}
			yield return new WaitForSecondsRealtime (0.2f);
		}
	}

	public void ShowAdsLc()
	{
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		Ads.bAdShowing = true;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("showAdsLc");
	}
	public void ShowAdsExitLc()
	{
		AdsFromResume.preTime = Time.realtimeSinceStartup;
		Ads.bAdShowing = true;
		AndroidJavaClass adsManager = new AndroidJavaClass(adsManagerClass); 
		adsManager.CallStatic("showAdsExitLc");
	}
}
