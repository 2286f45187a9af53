/*
 * Holds the English text templates for store labels; {0} and {1} are string.Format placeholders
 * filled by callers such as Store.
 */
using UnityEngine;

public class StringLc
{
    public static string WatchVideoAds = "Watch {0} Video Ads";
    public static string WatchVideo = "Watch {0} Videos";
    public static string WatchVideoS = "Watch Videos";
    public static string PlayGunOnce = "Play {0} Once";
    public static string UnlockGun = "Unlock Gun";
    public static string WatchedVideo = "Watched {0} Videos";
    public static string PassedLevel = "Passed Level {0}";
    public static string UnlockMap = "Unlock Map";
    /// <summary>
    /// Filled with a weapon's payPrice and shown on the unlock button for weapons sold for real
    /// money.
    /// </summary>
    public static string NowPrice = "NOW: ${0}";
    public static string Coins = "{0} Coins";
    public static string UnlockMapSuccess = "Unlock {0} Map Success.";
    public static string HasWatchedOneRewardAd = "Watched One Reward Ad.";
    public static string DefenseLevel = "LEVEL {0}";
    /// <summary>
    /// Takes two arguments: the target defense level, then the coin cost.
    /// </summary>
    public static string UpgradeToNeed = "Upgrade To {0} Defense,Need {1} Coins";
    public static string AvoidAd = "Avoid {0}% AD";
}
