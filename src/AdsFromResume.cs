/*
 * Shows an interstitial when the player returns, but not after an ad, within 2 s of the last ad
 * request, after the resume flag was cleared, or with ads removed. Each skip re-arms the flag.
 */
using UnityEngine;
public class AdsFromResume :MonoBehaviour
{
	private string msg=string.Empty; 
	public static bool bShowAdsFromResume=true;
	void OnApplicationPause(bool bPaused) {
		if (!bPaused) {
			if(Ads.bAdShowing&&bLeft)
			{
				Ads.bAdShowing=false;
				bLeft = false;
				bShowAdsFromResume =true;
				return;
			}
			bLeft = false;
			Ads.bAdShowing=false;
			if (Ads.ads != null) {
				if ((Time.realtimeSinceStartup - preTime) >= 2 && bShowAdsFromResume && (!Ads.bRemoveAds)) {
					preTime = Time.realtimeSinceStartup;
					AdsManager.ShowFullAds (null, false);
				} else
					bShowAdsFromResume = true;
			}
			LogsLc.Log ("OnApplicationPause:" + bPaused);
		} else {
			bLeft = true;
			LogsLc.Log ("OnApplicationPause:" + bPaused);
		}
	}
	public static bool bLeft = false;
	public static float preTime = 0;
}
