/*
 * Calls into the Android side: each one is a static call on the ads manager class with its
 * arguments. The Android side answers by message (see AndroidRecMsg).
 */
using UnityEngine;

public class U3dCall {

	public static void RateGame()
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("RateGame");
	}

	public static void ShareOther()
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("ShareOther");
	}

	public static void OpenDownload(string pName)
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("OpenDownload", pName);
	}

	public static void ShowLeaderboardsRequested()
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("ShowLeaderboardsRequested");
	}

	public static void ShowAchievementsRequested()
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("ShowAchievementsRequested");
	}

	public static void submitScore(string lbItem, int score)
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("submitScore", lbItem, score);
	}

	public static void unlockAchievement(string amItem)
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("unlockAchievement", amItem);
	}

	public static void OpenPay(string payItem, bool bConsume)
	{
		new AndroidJavaClass(Ads.adsManagerClass).CallStatic("OpenPay", payItem, bConsume);
	}
}
