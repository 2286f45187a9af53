/*
 * Static facade over the Ads instance for banners, interstitials, rewarded videos and resume-ad
 * control. In the Windows editor or test mode no native call is made: continuations run at once,
 * availability checks report true, and rewarded ads grant the reward immediately with an empty
 * item. On a device every call goes through Ads.ads, so Ads.Start must have run first.
 */
using UnityEngine;
public class AdsManager{

	public static bool bFirstFullAds=true;
	/// <summary>
	/// bNoAdlc defaults to true, which takes the showInterstitialAdNoAdLc path. Only the resume
	/// handler passes false, which reaches showInterstitialAd and its bShowLcAd choice.
	/// </summary>
	public static void ShowFullAds(System.Action action,bool bNoAdlc=true)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode) {
			if(action!=null)
				action ();
			return;
		}
		if (bNoAdlc)
			Ads.ads.showInterstitialAdNoAdLc (action);
		else
			Ads.ads.showInterstitialAd (action);
	}

	public static void ShowFullAdsNoAdLc(System.Action action)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode) {
			if(action!=null)
				action ();
			return;
		}
		Ads.ads.showInterstitialAdNoAdLc (action);
	}

	public static void HideBanner()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor  || GameManager.bTestMode)
			return;
		Ads.ads.hideBanner ();
	}
	public static void ShowBanner()
	{
			if (Application.platform == RuntimePlatform.WindowsEditor  || GameManager.bTestMode)
				return;
			Ads.ads.displayBanner ();
	}
	
	public static bool HasRewardAds()
	{
			if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
				return true;
			return Ads.ads.hasRewardAds ();
	}
	
	public static bool HasInterstitialAds()
	{
			if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
				return true;
			return Ads.ads.hasInterstitialAds ();
	}

	public static void SetResumeAd(bool bShow)
	{
		AdsFromResume.bShowAdsFromResume = bShow;
	}
	/// <summary>
	/// A null rewardItem selects the native call without arguments. The reward itself arrives later
	/// through AndroidRecMsg.
	/// </summary>
	public static void ShowRewardAds(string rewardItem=null)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode) {
			GameInterface.gameInterface.Reward (string.Empty);
			return;
		}
		if(rewardItem==null)
		Ads.ads.showRewardedVideoAd ();
		else 
			Ads.ads.showRewardedVideoAd (rewardItem);
	}

	public static void ShowRewardAds(int rewardId,string rewardItem=null)
	{
		GameImp.pendingRewardId = rewardId;

		Debug.Log("Welrofen++GetFreeCoint");
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode) {
			GameInterface.gameInterface.Reward (string.Empty);
			return;
		}
		if(rewardItem==null)
			Ads.ads.showRewardedVideoAd ();
		else 
			Ads.ads.showRewardedVideoAd (rewardItem);
	}

	/// <summary>
	/// The callback is stored in GameInterface.rewardAction before any branch, and rewardId, which
	/// defaults to -1, is written to GameImp.pendingRewardId.
	/// </summary>
	public static void ShowRewardAds(System.Action action,int rewardId=-1,string rewardItem=null)
	{
		GameInterface.rewardAction = action;
		GameImp.pendingRewardId = rewardId;

		Debug.Log("Welrofen++GetFreeCoint");
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode) {
			GameInterface.gameInterface.Reward (string.Empty);
			return;
		}
		if(rewardItem==null)
			Ads.ads.showRewardedVideoAd ();
		else 
			Ads.ads.showRewardedVideoAd (rewardItem);
	}

	/// <summary>
	/// This call makes no editor check of its own; the banner hide inside setbRemoveAds has one.
	/// </summary>
	public static void SetRemoveAds(bool b)
	{
		Ads.ads.setbRemoveAds (b);
	}

	/// <summary>
	/// The resume flag is cleared before the editor check, so it changes in every mode.
	/// </summary>
	public static void ShowAdsLc()
	{
		SetResumeAd (false);
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
			return;
		Ads.ads.ShowAdsLc ();
	}

	public static void ShowAdsExitLc()
	{
		SetResumeAd (false);
		if (Application.platform == RuntimePlatform.WindowsEditor || GameManager.bTestMode)
			return;
		Ads.ads.ShowAdsExitLc ();
	}
}
