/*
 * Static entry points the game calls for state changes, payments, ratings, sharing, leaderboards
 * and consent. Each one checks the Windows editor and the test flag first, and in either case it
 * returns, logs, or runs the caller's continuation directly, with no native call. On a device,
 * state changes record the new state and then hand the continuation to AdsManager, which runs it
 * once an interstitial opens, fails or times out.
 */
using UnityEngine;

public class GameManager {

	public static bool bUnityRank=true;
	public static bool bTestMode =false;

	public static void SetTestMode(bool bTest)
	{
		bTestMode = bTest;
	}

	public static void SetbUnityRank(bool bur)
	{
		bUnityRank = bur;
	}

	public static void SetGameState(GameStateLc gs)
	{
		GameLc.gameState = gs;
	}

	public static void SetPackage(string pn)
	{
		GameLc.packageName = pn;
	}

	public static bool CheckPackage()
	{
	 return true;
	}

	/// <summary>
	/// Leaving for the rating page pauses the app. Clearing the resume flag stops AdsFromResume
	/// from showing an ad on return, and the flag re-arms itself after that one skip.
	/// </summary>
	public static void RateGame()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
			return;
		AdsManager.SetResumeAd (false);
		U3dCall.RateGame ();
	}
	public static void ShareOther()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
			return;
		AdsManager.SetResumeAd (false);
		U3dCall.ShareOther ();
	}

	public static void OpenDownload(string pName)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
			return;
		AdsManager.SetResumeAd (false);
		U3dCall.OpenDownload (pName);
	}

	public static void ShowLeaderboardsRequested()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor  || bTestMode)
			return;
		AdsManager.SetResumeAd (false);
		U3dCall.ShowLeaderboardsRequested ();
	}

	public static void ShowAchievementsRequested()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor  || bTestMode)
			return;
		AdsManager.SetResumeAd (false);
		U3dCall.ShowAchievementsRequested ();
	}

	/// <summary>
	/// Score and achievement calls keep the player in the app, so they leave the resume flag
	/// untouched. The editor path only logs the score.
	/// </summary>
	public static void submitScore(string lbItem,int score)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			Debug.Log ("submitScore:"+score);
			return;
		}
		U3dCall.submitScore (lbItem, score);
	}

	public static void unlockAchievement(string amItem)
	{
		if (Application.platform == RuntimePlatform.WindowsEditor  || bTestMode)
			return;
		U3dCall.unlockAchievement (amItem);
	}

	public static void GameStart()
	{
		
		SetGameState (GameStateLc.MENU);
		Debug.Log ("Welrofen++GameStart");
	}
	/// <summary>
	/// The state is set before the ad so it is already current while the ad shows. The action may
	/// be null, in which case nothing follows the ad.
	/// </summary>
	public static void LoadGame(System.Action action)
	{
		
		SetGameState(GameStateLc.GAMEPLAY);
		Debug.Log("Welrofen++LoadGame");
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAds (action);
	}

	public static void GamePause(System.Action action)
	{
		SetGameState(GameStateLc.PAUSE);
		Debug.Log("Welrofen++GamePause");
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAds (action);
	}

	public static void GameOver(System.Action action)
	{
		SetGameState(GameStateLc.GAMEOVER);
		Debug.Log("Welrofen++GameOver");
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAds (action);
	}

	public static void BackMenu(System.Action action)
	{
		SetGameState(GameStateLc.MENU);
		Debug.Log("Welrofen++ExitMenu");

		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAds (action);
	}

	/// <summary>
	/// Exit and more-games take the same interstitial route that ShowFullAds uses by default.
	/// </summary>
	public static void ExitGame(System.Action action)
	{
		SetGameState(GameStateLc.EXIT);
		Debug.Log("Welrofen++ExitGame");
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAdsNoAdLc (action);
	}

	public static void MoreGame(System.Action action)
	{
		SetGameState(GameStateLc.MORE);
		Debug.Log("Welrofen++MoreGame");
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			if (action != null) {
				action ();
			}
		} else
			AdsManager.ShowFullAdsNoAdLc (action);
	}

	/// <summary>
	/// The continuation is stored in GameInterface.payAction on every path. In editor or test mode
	/// the receiver's Pay hook is called instead of the store, and bConsume only reaches the native
	/// call.
	/// </summary>
	public static void OpenPay(string payItem,System.Action action=null,bool bConsume=true)
	{
		GameInterface.payAction = action;
		Debug.Log("OpenPay:"+payItem);
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode) {
			GameInterface.gameInterface.Pay(payItem);
			return;
		}
		U3dCall.OpenPay (payItem,bConsume);
	}
	/// <summary>
	/// On a device, a static flag read from the AdMob EU consent class picks the path. Inside the
	/// EEA the native consent dialog opens; elsewhere the privacy policy address read from a native
	/// static field opens in the browser.
	/// </summary>
	public static void OpenPrivateURL()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			LogsLc.Log (("OpenPrivateURL"));
		}else
		{
			AndroidJavaObject consentInfo =new AndroidJavaObject("com.admob.eu.consent.AdMobEUConsent");
			bool isLocationInEea = consentInfo.GetStatic<bool>("isLocationInEea");
			if(isLocationInEea)
			{
				AndroidJavaClass adsManager = new AndroidJavaClass(Ads.adsManagerClass); 
				adsManager.CallStatic("showConsentDialog");
			}else
			{
				AndroidJavaClass adsId = new AndroidJavaClass("lc.lcsdk.ads.AdsId"); 
				Application.OpenURL(adsId.GetStatic<string>("privacyPolicyUrl"));
			}
		}
	}
}
