// One test per job for the Fps1 menu, the equip/weapon/shop/upgrade screens, ads and saved
// progress: each runs the job from a fresh install through the start's buttons. Base64 has no
// caller in the game; its round trip is RulesTests.Base64_RoundTripsUtf8AndGivesInvalidInputBack.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OtherJobsTests
{
	static PlayerR Player => PlayerRManager.player;

	static WeaponR Gun(GUNS g) => GameR.weaponManager.GetWeapon((int)g);

	static int Interstitials() => AndroidJavaObject.calls.Count(c => c.StartsWith("lc.lcsdk.AdsManager.showInterstitialAd"));

	[Fact]
	public void Fps1MenuBuysAndEquipsAWeaponPicksALevelAndPlayLoadsTheMap()
	{
		TestGame.Boot(fps1: true);
		Player.setCoins(5000);
		GameR.modeManager.setBombBreakModeLevel(0, 3);   // bomb levels 1-3 of map 1 open
		string screen = TestGame.Click("PlayBtn", "weaponBtn", "WeaponW3", "BuyBtn");
		Assert.True(Gun(GUNS.AK47).active);
		Assert.True(GameR.weaponManager.CheckCurGunEquiped((int)GUNS.AK47));
		Assert.Equal(2000, Player.coins);
		Assert.Contains("WeaponTab/Equiped: EQUIPPED", screen);
		Assert.Contains("Tabs/Coins: 2000", screen);
		Assert.Contains("Tabs/Coins: " + (2000 + AdsIds.rewardCount), TestGame.Click("FreeCoinsBtn", "OK"));
		TestGame.Click("LevelBtn", "mission01", "02BreakBombBtn", "Level2", "Level5");   // 5 is locked
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		screen = TestGame.Click("PlayBtn");
		Assert.Equal("map1", SceneManager.GetActiveScene().name);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Contains("Play/Time: 1:49", screen);      // level 2's 110 s clock
	}

	[Fact]
	public void EquipWeaponAndUpgradeScreensBuyEquipUnlockAndUpgradeWhileHeld()
	{
		TestGame.Boot();
		Player.setCoins(2000);
		string screen = TestGame.Click("Play", "0Equip", "1Bulletproof", "Frame1/ButtonBuy");
		PropR armor = GameR.propManager.getArmor(1);
		Assert.Equal(1, armor.getCount());
		Assert.Same(armor, GameR.propManager.getCurSelectedArmor());
		Assert.Equal(1000, Player.coins);
		Assert.Contains("Items/Frame1/Num: QTY:1", screen);
		Assert.Contains("Items/Frame1/equip: Equiped", screen);
		screen = TestGame.Click("Frame0/ButtonEquip");
		Assert.Same(GameR.propManager.getArmor(0), GameR.propManager.getCurSelectedArmor());
		Assert.Contains("Items/Frame0/equip: Equiped", screen);
		Assert.Contains("Items/Frame1/equip: Equip\n", screen);
		TestGame.Click("1Weapon", "Weapon2", "UnLockGold");   // the AK47, 3000 coins
		Assert.Equal(GameState.NOCOINS, GameR.gameState);
		Player.setCoins(3500);
		screen = TestGame.Click("Close", "UnLockGold");
		Assert.True(Gun(GUNS.AK47).active);
		Assert.True(GameR.weaponManager.CheckCurGunEquiped((int)GUNS.AK47));
		Assert.Equal(500, Player.coins);
		Assert.Contains("Weapons/Equiped: EQUIPPED", screen);
		Player.setCoins(4500);
		screen = TestGame.Click("2Pace", "Weapon6", "UnLockGold");   // the M4A1, 4000 coins
		Assert.True(GameR.weaponManager.CheckCurGunEquiped(14));
		Assert.Contains("Weapons/Equiped: EQUIPPED", screen);
		TestGame.Click("3Nature");
		screen = TestGame.Run("hold Hold 0.25");   // 5 frames held: 5 steps of the bar, each 6% of the level's price
		Assert.Equal(500 - 5 * NumericalZombieModeManager.needCoinsUpgrade(2) * 6 / 100, Player.coins);
		Assert.Contains("Progress 0.30", screen);
		TestGame.Restart();                       // paid progress is kept without OK
		Assert.Contains("Progress 0.30", TestGame.Click("Play", "3Nature"));
	}

	[Fact]
	public void ThePauseShowsItsInterstitialThenPausesAndNoneOnceAdsAreRemoved()
	{
		string Pause()
		{
			TestGame.Click("Play", "Map1", "Play", "wait 10", "PauseBtn");   // an ad at most every 10 s
			return TestGame.Run("wait 1");
		}
		TestGame.Boot();
		string screen = Pause();
		Assert.Equal(1, Interstitials());
		Assert.Equal(GameState.PAUSE, GameR.gameState);   // the ad opened: the pause shows
		Assert.Contains("QPause/Pause/Title: PAUSE", screen);
		AdsManager.SetRemoveAds(true);                   // as a remove-ads purchase sets it
		TestGame.Restart();
		Assert.Contains("lc.lcsdk.AdsManager.hideBanner()", AndroidJavaObject.calls);
		screen = Pause();
		Assert.Equal(0, Interstitials());
		Assert.Contains("QPause/Pause/Title: PAUSE", screen);
	}

	[Fact]
	public void Fps1WeaponClipsDefenseAndSmoothSpeedAreShownAfterARestart()
	{
		TestGame.Boot(fps1: true);
		Player.setCoins(5000);
		TestGame.Click("PlayBtn", "weaponBtn", "WeaponW3", "BuyBtn", "BuyClipBtn", "SettingBtn", "Upgrade");
		StoreFps1.storeScript.smoothSpeedSlider.value = 0.99f;   // the player drags the slider
		StoreFps1.storeScript.SmoothSpeedChange();
		TestGame.Click("LevelBtn", "PlayBtn");                  // Play saves the settings
		int coins = Player.coins;
		Assert.Equal(5000 - 3000 - 5 * Gun(GUNS.AK47).clipPrice - 100, coins);

		TestGame.Restart(fps1: true);
		string screen = TestGame.Click("PlayBtn", "weaponBtn", "WeaponW3");
		Assert.Contains("Tabs/Coins: " + coins, screen);
		Assert.Contains("WeaponTab/Clips: 8", screen);
		Assert.Contains("WeaponTab/Equiped: EQUIPPED", screen);
		screen = TestGame.Click("SettingBtn");
		Assert.Contains("SetTab/Defense: Defense:100", screen);
		Assert.Contains("Smooth Speed:2", screen);
	}
}
