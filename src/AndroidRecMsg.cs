/*
 * Receives string messages from the native side by method name and turns them into game callbacks.
 * Interstitial open or failure runs the pending ad continuation, reward messages reach the Reward
 * hook, and purchase events go to Payed, Pay and Owed.
 */
using System.Collections.Generic;
using UnityEngine;
public class AndroidRecMsg : MonoBehaviour
{
	public static string AdmobFullOpened="AdmobFullOpened";
	public static string NotAdmobFull="NotAdmobFull";
	public static string AdmobReward="AdmobReward";
	public static string UnityAdsReward="UnityAdsReward";
	public static string ChartboostAdsReward="ChartboostAdsReward";
	public static string AdLoaded="AdAdmobLoaded";
	public static string NoAdLoaded="NoAdmobAdLoaded";
	void Start ()
	{
	}
	static Dictionary<string,int> cn;
	public void  ReceiveFromAndroid (string str)
	{
		
		// An open fires the continuation only if the timeout has not already done so. A failure
		// fires it unconditionally, but still at most once because action is cleared; unknown
		// messages are ignored.
		switch (str) {
		case "AdmobFullOpened":
			if (Ads.bShowAdmobIng) {
				Ads.bShowAdmobIng = false;
				if (Ads.action != null)
					Ads.action ();
				Ads.action = null;
			}
			break;
		case "NotAdmobFull":
				Ads.bShowAdmobIng = false;
				if (Ads.action != null)
					Ads.action ();
				Ads.action = null;
			break;
		case "AdmobReward":
			GameInterface.gameInterface.Reward (str);
			break;
		case "UnityAdsReward":
			GameInterface.gameInterface.Reward (str);
			break;
		case "ChartboostAdsReward":
			GameInterface.gameInterface.Reward (str);
			break;
		case "Reward":
			GameInterface.gameInterface.Reward (str);
			break;
		case "FirstInterstitialAd":
			break;
		}
	}

	public void  PayedItemFromAndroid (string str)
	{
		GameInterface.gameInterface.Payed (str);
	}

	public void  PayItemFromAndroid (string str)
	{
		GameInterface.gameInterface.Pay (str);
	}

	public void OwnedItemFromAndroid (string str)
	{
		GameInterface.gameInterface.Owed (str);
	}
}
