// One test per menu job: each runs the job from a fresh install through the menu's own buttons,
// as the start does, and checks what the player sees and what is saved.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuJobsTests
{
	static PlayerR Player => PlayerRManager.player;

	static WeaponR Gun(GUNS g) => GameR.weaponManager.GetWeapon((int)g);

	static bool Equipped(GUNS g) => GameR.weaponManager.CheckCurGunEquiped((int)g);

	static void Called(params string[] calls)
	{
		foreach (string c in calls)
			Assert.Contains("lc.lcsdk.AdsManager." + c, AndroidJavaObject.calls);
	}

	[Fact]
	public void MainMenuButtonsOpenTheStoreAdsAndPlatform()
	{
		TestGame.Boot();
		Assert.Contains("Store/Title: STORE", TestGame.Click("Play"));
		Assert.Equal(GameState.MAP, GameR.gameState);
		TestGame.Click("Back", "Set");
		Assert.Equal(GameState.SET, GameR.gameState);
		string screen = TestGame.Click("Back", "GetFreeCoins");
		Assert.Equal(1000 + AdsIds.rewardCount, Player.coins);
		Assert.Contains("GetMsg/Count: x" + AdsIds.rewardCount, screen);
		TestGame.Click("OK", "MoreGun");
		Assert.Equal(GameState.WPRECOMMEND, GameR.gameState);
		TestGame.Click("Close", "Rate", "Share", "More", "Private", "Game1");
		Called("RateGame()", "ShareOther()", "showAdsLc()", "OpenDownload(com.racing.traffic.moto.d)");
		Assert.Contains("Application.OpenURL(" + AdsIds.privacyPolicyUrl + ")", Host.log);
		AndroidJavaObject.calls.Clear();
		TestGame.Click("Exit");                   // the SDK's exit screen, no interstitial first
		Assert.Equal(new[] { "lc.lcsdk.AdsManager.showAdsExitLc()" }, AndroidJavaObject.calls.FindAll(c => c.Contains(".show")));
		Assert.Equal(GameState.MENU, GameR.gameState);
	}

	[Fact]
	public void MapsOpenTheLevelScreenOrTheUnlockDialogAndRankBoards()
	{
		TestGame.Boot();
		GameR.modeManager.setSniperModeLevel(3, 30);   // a best of 30 on map4
		TestGame.Click("Play", "Rank2", "ACHV");
		Called("submitScore(LEADERBOARD_ID_2,1)", "ShowLeaderboardsRequested()", "ShowAchievementsRequested()",
			"unlockAchievement(ACHIEVEMENT_ID_20)", "unlockAchievement(ACHIEVEMENT_ID_30)");
		MapR dungeon = GameR.mapManager.GetMapByIndex(2);
		dungeon.Active = false;
		Assert.Contains("Unlock/Title: Unlock Map Dungeon", TestGame.Click("Map3"));
		TestGame.Click("Unlock/Buy", "wait 2");
		Called("OpenPay(IKabulMap,True)");
		Assert.False(dungeon.Active);
		Assert.Contains("LevelS/Level: Level 1", TestGame.Click("Close", "Map2"));
		TestGame.Click("Play");
		Assert.Equal("map2", SceneManager.GetActiveScene().name);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
	}

	[Fact]
	public void WeaponTabSelectsBuysEquipsClipsAndLendsGuns()
	{
		TestGame.Boot();
		Player.setCoins(4000);
		Assert.Contains("UnlockButton/Price: 3000 Coins", TestGame.Click("Play", "Weapon", "LW3"));
		Assert.Contains("Top/Coins: 1000", TestGame.Click("UnlockButton"));
		Assert.True(Gun(GUNS.AK47).active);
		Assert.True(Equipped(GUNS.AK47));
		Assert.Contains("WeaponTab/Equiped: EQUIPPED", TestGame.Click("LW1", "EquipButton"));
		Assert.True(Equipped(GUNS.M16));
		Assert.Contains("WeaponTab/Clips: 10", TestGame.Click("BuyClipsButton"));
		Assert.Equal(900, Player.coins);
		TestGame.Click("LW4", "UnlockButton");
		Assert.Equal(GameState.NOCOINS, GameR.gameState);
		Assert.False(Gun(GUNS.SL8G).active);
		TestGame.Click("Close", "LW9", "TryGun", "OK");
		Assert.True(Equipped(GUNS.P90));
		Assert.False(Gun(GUNS.P90).active);
	}

	[Fact]
	public void DefenseTabBuysMedkitsUpgradesAndGivesMedkitsByAd()
	{
		TestGame.Boot();
		PropR medkits = GameR.propManager.getMedical();
		Assert.Contains("MedkitCount: 1", TestGame.Click("Play", "Defense", "Add", "Add", "Reduce", "Reduce", "Reduce"));
		Assert.Contains("Top/Medkits: 4", TestGame.Click("Add", "BuyM"));
		Assert.Equal(800, Player.coins);
		Assert.Contains("DefenseTab/Defense: Defense:1", TestGame.Click("Upgrade"));
		Assert.Equal(1, Player.deflevel);
		Assert.Equal(800 - NumericalZombieModeManager.needCoinsUpgrade(1), Player.coins);
		Assert.Contains("Top/Medkits: 7", TestGame.Click("FreeM"));
		Assert.Equal(7, medkits.count);
	}

	[Fact]
	public void SettingsSlidersChangeAndAreSavedForTheNextStart()
	{
		TestGame.Boot();
		TestGame.Click("Set");
		Assert.Contains("SetTab/Sensitivity/Value: 1.42", TestGame.Run("slide Sensitivity 0.7"));
		Assert.Contains("Sensitivity/Value: 1.42", TestGame.Click("TabMap", "Map1", "Play", "PauseBtn", "wait 3"));
		Assert.Contains("Pause/SmoothSpeed/Value: 0.80", TestGame.Run("slide SmoothSpeed 0.39"));
		TestGame.Click("Resume");
		TestGame.Restart();
		Assert.Equal(1.42f, GameR.sensitivityValue, 0.001f);
		Assert.Equal(0.8f, GameR.smoothSpeed, 0.001f);
		Assert.Contains("Sensitivity/Value: 1.42", TestGame.Click("Set"));
	}

	[Fact]
	public void NoCoinsDialogGivesCoinsByAdAndOpensTheCoinShop()
	{
		TestGame.Boot();
		Assert.Contains("NoCoins/CoinsCount: 1000", TestGame.Click("Play", "Weapon", "LW4", "UnlockButton"));
		Assert.Contains("NoCoins/CoinsCount: 3000", TestGame.Click("Watch"));
		Assert.Equal(1000 + AdsIds.rewardCount, Player.coins);
		Assert.Contains("ShopZZ/Title: COIN SHOP", TestGame.Click("OK", "OpenShop"));
		TestGame.Click("coins25w", "wait 2");
		Called("OpenPay(coins25w,True)");
		Assert.Equal(3000, Player.coins);
		TestGame.Click("Close");
		Assert.Equal(GameState.NOCOINS, GameR.gameState);
		TestGame.Click("Close");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
	}

	[Fact]
	public void WeaponRecommendationUnlocksBuysLendsAndGivesGrenades()
	{
		TestGame.Boot();
		Player.setCoins(6000);
		Assert.Contains("Property/line1/value: 40", TestGame.Click("Play", "WpGift", "Gun3"));
		TestGame.Click("Watch");
		Assert.False(Gun(GUNS.AK47).active);
		TestGame.Click("Watch", "OK");
		Assert.True(Gun(GUNS.AK47).active && Equipped(GUNS.AK47));
		Assert.Contains("GetMsg/Good: P90", TestGame.Click("WpGift", "Gun9", "Buy"));
		Assert.True(Gun(GUNS.P90).active && Equipped(GUNS.P90));
		Assert.Equal(1000, Player.coins);
		TestGame.Click("OK", "WpGift", "Gun4", "TryGun", "OK", "WpGift", "Close");
		Assert.True(Equipped(GUNS.SL8G) && !Gun(GUNS.SL8G).active);
		Assert.Equal(GameState.MAP, GameR.gameState);
		WpRecommend.wpRecommendScript.Show(true, GUNS.BOMB);   // as the play tutorial opens it
		Assert.Contains("GetMsg/Count: x3", TestGame.Click("Get"));
		Assert.Equal(6, Gun(GUNS.BOMB).getClips());
	}

	[Fact]
	public void RecommendScreenShowsTheGunsAndBuysWatchesAndPlays()
	{
		TestGame.Boot();
		Player.setCoins(4000);
		for (int i = 0; i < 12; i++)              // only the AK47 left to recommend
			if (i != (int)GUNS.AK47)
				GameR.weaponManager.GetWeapon(i).setActive(true, false);
		string screen = TestGame.Click("Play", "Map1", "Recommend");
		Assert.Contains("Wp2/Name: M16", screen);
		Assert.Contains("Recommand/Name: AK47", screen);
		Assert.Contains("Recommand/WatchedVideo: Watched 1 Videos", TestGame.Click("Watch"));
		Assert.Contains("Wp2/Name: AK47", TestGame.Click("Buy", "OK"));
		Assert.True(Gun(GUNS.AK47).active);
		Assert.Equal(1000, Player.coins);
		Assert.Contains("LevelS/Level: Level 1", TestGame.Click("Back"));
		TestGame.Click("Recommend", "Play", "wait 1");
		Assert.Equal("map1", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void StartGiftIsPaidOnlyByBillingAndDefenseDialogUpgrades()
	{
		TestGame.Boot();
		TestGame.Click("Play", "StartGift", "Buy", "wait 2");
		Called("OpenPay(startnewgift,True)");
		Assert.Equal(1000, Player.coins);
		Object.FindObjectOfType<AndroidRecMsg>().PayItemFromAndroid("startnewgift");
		Assert.Contains("Top/Medkits: 22", Program.Screen());
		Assert.Equal(11000, Player.coins);
		Assert.Equal(3 + 20, Gun(GUNS.BOMB).getClips());
		Assert.Contains("DefensePanel/Defense: LEVEL 1", TestGame.Click("OK", "DefenseGift", "Upgrade"));
		Assert.Equal(11000 - NumericalZombieModeManager.needCoinsUpgrade(1), Player.coins);
		Assert.Contains("DefensePanel/Defense: LEVEL 2", TestGame.Click("Free"));
		TestGame.Click("Close");
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.Equal(2, Player.deflevel);
	}

	[Fact]
	public void MenuTutorialWalksThroughTheStoreToPlay()
	{
		TestGame.Boot(tutorial: true);
		TestGame.Click("Play");                   // a new player's first Play
		Assert.Equal(GameState.GUIDEMENU, GameR.gameState);
		TestGame.Click("guide1/Defense", "guide2/BuyM", "guide2/Upgrade", "guide3/Weapon", "guide4/LW8",
			"guide4/BuyClipsButton", "guide5/TabMap", "guide6/Map1");
		Assert.Equal(3, GameR.propManager.getMedical().count);
		Assert.Equal(1, Player.deflevel);
		Assert.Equal(10, Gun(GUNS.deagle).clips);
		Assert.Equal(1000, Player.coins);         // the tutorial pays for its steps
		TestGame.Click("guide7/Play");
		Assert.Equal("map1", SceneManager.GetActiveScene().name);
		TestGame.Restart();
		TestGame.Click("Play");                   // shown once
		Assert.Equal(GameState.MAP, GameR.gameState);
	}

	[Fact]
	public void BackKeyAndExitDialog()
	{
		TestGame.Boot();
		AndroidJavaObject.calls.Clear();
		TestGame.Run("back");
		Assert.Equal(new[] { "lc.lcsdk.AdsManager.showAdsExitLc()" }, AndroidJavaObject.calls.FindAll(c => c.Contains(".show")));
		Assert.Equal(GameState.MENU, GameR.gameState);
		TestGame.Click("Play", "Weapon", "back");
		Assert.Equal(GameState.MENU, GameR.gameState);
		TestGame.Click("Play", "Map1", "back");
		Assert.Equal(GameState.MAP, GameR.gameState);
		TestGame.Click("back");
		Assert.Contains("Exit/Title: EXIT?", Show());
		TestGame.Click("Close");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Show();
		TestGame.Click("Rate");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Show();
		TestGame.Click("Exit");
		Assert.Contains("Application.Quit()", Host.log);

		TestGame.Boot(fps1: true);                 // the Fps1 menu's ExitBtn: its interstitial, then the dialog
		Assert.Contains("ExitFps1/Title: EXIT?", TestGame.Click("ExitBtn"));
		Assert.Equal(GameState.EXIT, GameR.gameState);
		TestGame.Click("Rate", "Close");
		Assert.Contains("lc.lcsdk.AdsManager.RateGame()", AndroidJavaObject.calls);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.Contains("MenuFps1/Title: MAIN MENU", Program.Screen());
		TestGame.Click("ExitBtn", "Exit");
		Assert.Contains("Application.Quit()", Host.log);

		static string Show()
		{
			Exit.exitScript.ShowExit(true, true);     // nothing in the game opens it
			return Program.Screen();
		}
	}
}
