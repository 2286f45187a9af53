// Tests of the rules the jobs rest on: buying with coins, results (level advance, stars,
// wear), ads (interstitial continuation, resume ad, rewards), unlocks by ads, purchases, saved
// progress, Base64. Each runs the game from a fresh install, through its buttons where practical.
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RulesTests
{
	static PlayerR Player => PlayerRManager.player;

	static WeaponR Gun(GUNS g) => GameR.weaponManager.GetWeapon((int)g);

	static int Interstitials() => AndroidJavaObject.calls.Count(c => c.StartsWith("lc.lcsdk.AdsManager.showInterstitialAd"));

	// From the menu or a result screen's replay: plays map1's level, shooting until the results show.
	static string PlayToResults(bool start = true)
	{
		if (start)
			TestGame.Click("Play", "Map1", "Play");
		for (int i = 0; i < 80 && GameR.gameState != GameState.QGAMEOVER; i++) {
			if (GameR.weaponManager.GetCurSelectWeapon().getBullets() == 0)
				TestGame.Run("ReloadBtn");
			if (TestGame.Run("hit head").EndsWith("no gangster to hit"))
				TestGame.Run("wait 1");
		}
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		return Program.Screen();
	}

	[Fact]
	public void Shop_BuysWhatTheCoinsPayForAndNothingAtPriceZero()
	{
		TestGame.Boot();
		PropR medkits = GameR.propManager.getMedical();
		Player.setCoins(450);
		TestGame.Click("Play", "Defense", "Add", "Add", "Add", "Add");
		string screen = TestGame.Click("BuyM");   // 5 asked at 100, 450 coins: 4 bought
		Assert.Equal(6, medkits.count);
		Assert.Equal(50, Player.coins);
		Assert.Contains("Medkits: 6", screen);
		TestGame.Click("BuyM");                   // none affordable: the no-coins dialog
		Assert.Equal(GameState.NOCOINS, GameR.gameState);
		Assert.Equal(6, medkits.count);
		Assert.Equal(50, Player.coins);
		Assert.Equal(0, Shop.Buy(3, 0, false));
		Assert.Equal(50, Player.coins);
	}

	[Fact]
	public void Results_AWinAdvancesTheLevelRestartTakesItBackAndItIsSaved()
	{
		TestGame.Boot();
		string screen = PlayToResults();
		Assert.Contains("Result: YOU WIN!", screen);
		Assert.Contains("Level/Value: L1", screen);
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));

		TestGame.Click("RestartBtn");             // the same level again
		Assert.Equal(1, GangsterManagerS.curSelectLevel);
		screen = PlayToResults(false);
		Assert.Contains("Level/Value: L1", screen);
		Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));   // a replay does not raise the best

		TestGame.Click("NextLevelBtn");           // the next level; a loss there keeps both counters
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Host.RunSeconds(1);
		GameObject.FindWithTag("Player").SendMessage("ApplyDamage", 1000f);
		Host.RunSeconds(3);
		Assert.Equal(GameState.CONTINUE, GameR.gameState);
		screen = TestGame.Click("Close");
		Assert.Contains("Result: YOU FAIL", screen);
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));

		TestGame.Restart();
		Assert.Contains("Rank1/BestLevel: 2", TestGame.Click("Play"));

		GameR.modeManager.setCurMode(GameMode.ZombieMode);   // zombie mode keeps one level for all maps
		TestGame.Click("Map1", "Play");
		PlayToResults(false);
		Assert.Equal(2, ZombieQModeManager.curSelectLevel);
		TestGame.Click("RestartBtn");
		Assert.Equal(1, ZombieQModeManager.curSelectLevel);
		TestGame.Restart();
		Assert.Equal(2, GameR.modeManager.zombieModeLevel);
	}

	[Fact]
	public void Results_StarsFollowTheHitRatioAndTheBestIsKept()
	{
		TestGame.Boot();
		PlayToResults();
		GameR.modeManager.setCurMode(GameMode.BreakBomb);
		int Stars(bool win, int hits, int shots)
		{
			GameR.gameManager.SetbWin(win);
			Player.shoothited = hits;
			Player.shootCount = shots;
			BreakBombModeManager.curSelectLevel = 1;
			OverUI.overUIScript.ShowOverWait();
			Host.RunSeconds(4.5f);
			return OverUI.overUIScript.stars.Count(s => s.activeSelf);
		}
		int Best() => GameR.modeManager.getStars(GameMode.BreakBomb, 0, 1);

		Assert.Equal(2, Stars(true, 7, 10));      // 0.7 is not above 0.7
		Assert.Equal(2, Best());
		Assert.Equal(3, Stars(true, 8, 10));
		Assert.Equal(3, Best());
		Assert.Equal(1, Stars(true, 5, 10));      // 0.5 is not above 0.5
		Assert.Equal(3, Best());                  // a worse run keeps the best
		Assert.Equal(0, Stars(false, 9, 10));
		Assert.Equal(1, BreakBombModeManager.curSelectLevel);   // a loss does not advance
	}

	// Competitive stars: the shots that hit over all shots, a shot at nothing a miss.
	[Fact]
	public void Results_CompetitiveStarsFollowTheShotsThatHit()
	{
		TestGame.Boot(fps1: true);
		TestGame.Click("PlayBtn", "01CompetitiveBtn", "PlayBtn", "ReloadBtn");
		Transform sights = GameObject.FindWithTag("FPSCamera").transform;
		for (int i = 0; i < 2; i++) {
			TestGame.Run("wait 1");
			sights.LookAt(sights.position + Vector3.up);
			TestGame.Click("FireBtn");
		}
		for (int i = 0; i < 10 && GameR.gameState == GameState.GAMEPLAY; i++)
			TestGame.Run("hit head");             // two headshots a gangster, two gangsters
		Assert.Equal(6, Player.shootCount);
		Assert.Equal(4, Player.shoothited);
		TestGame.Run("wait 7");
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Equal(2, OverUI.overUIScript.stars.Count(s => s.activeSelf));   // 4 of 6
	}

	[Fact]
	public void Fire_OnAnEmptyClipSpendsNothingAndShowsTheMessage()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Map1", "Play");
		WeaponR gun = GameR.weaponManager.GetCurSelectWeapon();
		int clips = gun.getClips();
		string screen = TestGame.Run("hit");      // the clip starts empty
		Assert.Contains("ShowMessage/Text: " + GameStringR.noBullets, screen);
		Assert.Equal(0, gun.getBullets());
		Assert.Equal(clips, gun.getClips());
		Assert.Equal(0, Player.shootCount);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Gangsters").Length);
	}

	[Fact]
	public void Results_ArmorWearsPerMatchAndTheNextOneStartsFull()
	{
		TestGame.Boot();
		PropR armor = GameR.propManager.getCurSelectedArmor();
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		armor.setCount(2, false);
		armor.setDamage(1, false);
		TestGame.Click("Play", "Map1", "Play");
		Assert.Equal(100 + armor.getPower(), Player.blood);      // armor adds its power to the blood
		PlayToResults(false);
		Assert.Equal(1, armor.getCount());                       // worn out: one used up
		Assert.Equal(armor.durability, armor.getDamage());       // the next starts full
		TestGame.Click("RestartBtn");
		PlayToResults(false);
		Assert.Equal(1, armor.getCount());
		Assert.Equal(armor.durability - 1, armor.getDamage());
		Assert.Equal(0, gloves.getCount());                      // none owned: nothing wears
		Assert.Equal(gloves.durability, gloves.getDamage());
	}

	[Fact]
	public void Defense_LessensEachHitButAHitCostsAtLeastOne()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Map1", "Play");
		GameObject player = GameObject.FindWithTag("Player");
		int blood = Player.blood;
		player.SendMessage("ApplyDamage", 30f);
		Assert.Equal(blood - 30, Player.blood);
		Player.setDefLevel(5);                    // as the store's Upgrade sets it
		blood = Player.blood;
		player.SendMessage("ApplyDamage", 30f);
		Assert.InRange(Player.blood, blood - 29, blood - 1);
		blood = Player.blood;
		player.SendMessage("ApplyDamage", 0.5f);
		Assert.Equal(blood - 1, Player.blood);
	}

	[Fact]
	public void Ads_InterstitialContinuationRunsOnceWhenTheAdOpens()
	{
		TestGame.Boot();
		int runs = 0;
		AdsManager.ShowFullAds(() => runs++);
		Assert.Equal(0, runs);
		Host.Frame();                             // AdmobFullOpened arrives
		Assert.Equal(1, runs);
		Host.RunSeconds(3);                       // the timeout does not run it again
		Assert.Equal(1, runs);
	}

	[Fact]
	public void Ads_InterstitialContinuationRunsOnceAfterTwoSecondsWhenNoMessageComes()
	{
		TestGame.Boot();
		Object.Destroy(Object.FindObjectOfType<AndroidRecMsg>());   // nothing receives the Android side
		Host.Frame();
		int runs = 0;
		Ads.ads.showInterstitialAd(() => runs++);
		Host.RunSeconds(1);
		TestGame.Click("Set");                    // clicks wait while the ad is showing
		Assert.Equal(GameState.MENU, GameR.gameState);
		Host.RunSeconds(0.3f);
		Assert.Equal(0, runs);
		Host.RunSeconds(0.5f);
		Assert.Equal(1, runs);
		new GameObject("late").AddComponent<AndroidRecMsg>().ReceiveFromAndroid("AdmobFullOpened");
		Host.RunSeconds(3);
		Assert.Equal(1, runs);
	}

	[Fact]
	public void Ads_ResumeAdOnAReturnButNotAfterAnAdARateVisitNorWithinTwoSeconds()
	{
		TestGame.Boot();
		Host.RunSeconds(3);
		void LeaveAndReturn()
		{
			Host.Pause(true);
			Host.RunSeconds(3);
			Host.Pause(false);
			Host.Frame();
		}
		LeaveAndReturn();
		Assert.Equal(1, Interstitials());
		TestGame.Click("GetFreeCoins", "OK");     // a rewarded video: the app leaves for it and is back
		Assert.Equal(1, Interstitials());
		LeaveAndReturn();                         // a real trip out after it shows one
		Assert.Equal(2, Interstitials());
		TestGame.Click("Rate");                   // the store page: the app leaves for it
		LeaveAndReturn();
		Assert.Equal(2, Interstitials());
		LeaveAndReturn();                         // the next return shows one again
		Assert.Equal(3, Interstitials());
		Host.Pause(true);                         // and another within 2 s of it does not
		Host.Pause(false);
		Assert.Equal(3, Interstitials());
	}

	[Fact]
	public void Map_UnlocksAtItsWatchCountCountedAcrossARestart()
	{
		TestGame.Boot();
		GameR.mapManager.GetMapByIndex(1).Active = false;
		TestGame.Click("Play", "Map2");
		Assert.Equal(GameState.MAPDLG, GameR.gameState);
		TestGame.Click("Unlock/Watch", "Unlock/Watch");
		TestGame.Restart();
		MapR map = GameR.mapManager.GetMapByIndex(1);
		map.Active = false;
		string screen = TestGame.Click("Play", "Map2");
		Assert.Contains("Watched 2 Videos", screen);
		Assert.Equal(GameState.MAPDLG, GameR.gameState);
		TestGame.Click("Unlock/Watch");
		Assert.True(map.Active);
		Assert.Equal(GameState.MAP, GameR.gameState);
		TestGame.Click("Map2");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
	}

	// GameImp.Reward grants what the last rewarded ad was asked for, once: a reward nobody asked
	// for gives coins.
	[Fact]
	public void Reward_GoesToTheScreenThatAskedOnce()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Defense", "FreeD");
		Assert.Equal(1, Player.deflevel);
		Assert.Contains("Defense:1", Program.Screen());
		Assert.Equal(1000, Player.coins);
		Object.FindObjectOfType<AndroidRecMsg>().ReceiveFromAndroid("AdmobReward");
		Assert.Equal(1, Player.deflevel);
		Assert.Equal(1000 + AdsIds.rewardCount, Player.coins);
	}

	[Fact]
	public void Weapon_UnlocksAtItsAdCountCountedAcrossARestart()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Weapon", "LW2", "Watch", "Watch");
		Assert.Equal(2, Gun(GUNS.AWP).WatchedAds);
		Assert.False(Gun(GUNS.AWP).active);
		TestGame.Restart();
		Assert.Equal(2, Gun(GUNS.AWP).WatchedAds);
		TestGame.Click("Play", "Weapon", "LW2", "Watch");
		Assert.False(Gun(GUNS.AWP).active);
		TestGame.Click("Watch");
		Assert.True(Gun(GUNS.AWP).active);
		Assert.Equal((int)GUNS.AWP, GameR.weaponManager.getCurSelectedMainGun());
		Assert.Equal(1000, Player.coins);
	}

	[Fact]
	public void Purchase_GrantsNothingUnpaidAndTheItemWhenPaid()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Weapon", "LW5", "UnlockButton");   // AS50 is sold for money
		Assert.Contains("lc.lcsdk.AdsManager.OpenPay(as50,False)", AndroidJavaObject.calls);
		TestGame.Run("wait 3");
		Assert.False(Gun(GUNS.AS50).active);
		Assert.Equal(1000, Player.coins);
		AndroidRecMsg android = Object.FindObjectOfType<AndroidRecMsg>();
		android.PayItemFromAndroid("as50");
		Assert.True(Gun(GUNS.AS50).active);
		Assert.Equal((int)GUNS.AS50, GameR.weaponManager.getCurSelectedMainGun());
		TestGame.Click("OK", "Shop", "coins4w");
		Assert.Contains("lc.lcsdk.AdsManager.OpenPay(coins4w,True)", AndroidJavaObject.calls);
		TestGame.Run("wait 3");
		Assert.Equal(1000, Player.coins);
		android.PayItemFromAndroid("coins4w");
		Assert.Equal(41000, Player.coins);
	}

	// Levels and a map's watch count are read back in the Results and Map tests above.
	[Fact]
	public void Progress_IsReadBackAfterARestart()
	{
		TestGame.Boot();
		Player.setCoins(10000);
		TestGame.Click("Play", "Weapon", "LW3", "UnlockButton", "BuyClipsButton", "Defense", "Add", "BuyM", "Upgrade");
		int coins = Player.coins;
		Assert.Equal(10000 - 3000 - 5 * 25 - 200 - 500, coins);
		TestGame.Click("Back", "Play", "Map1", "Play", "PauseBtn", "wait 3");
		GameR.sensitivityValue = 1.2f;            // as the pause screen's slider sets it
		TestGame.Click("Resume");

		TestGame.Restart();
		Assert.Equal(coins, Player.coins);
		Assert.True(Gun(GUNS.AK47).active);
		Assert.Equal(3 + 5, Gun(GUNS.AK47).clips);
		Assert.Equal((int)GUNS.AK47, GameR.weaponManager.getCurSelectedSubGun());
		Assert.Equal(4, GameR.propManager.getMedical().count);
		Assert.Equal(1, Player.deflevel);
		Assert.Equal(1.2f, GameR.sensitivityValue);
	}

	[Fact]
	public void Base64_RoundTripsUtf8AndGivesInvalidInputBack()
	{
		Assert.Equal("w6k=", Base64.EncodeBase64("é"));   // over the UTF-8 bytes
		string text = "Sniper 狙击手 é";
		Assert.Equal(text, Base64.DecodeBase64(Base64.EncodeBase64(text)));
		Assert.Equal("abc", Base64.DecodeBase64("abc"));
		Assert.Equal("no base64!", Base64.DecodeBase64("no base64!"));
	}
}
