// One test per play job: each starts a fresh install at the menu, plays through the game's own
// buttons and the start's commands, then checks what the player sees and what the game keeps.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class PlayJobsTests
{
	static PlayerR Player => PlayerRManager.player;

	static WeaponR CurGun => GameR.weaponManager.GetCurSelectWeapon();

	static int Gangsters => GameObject.FindGameObjectsWithTag("Gangsters").Length;

	// From the menu: the first level of map1, 1 s in (the gangsters in place).
	static void StartLevel()
	{
		TestGame.Boot();
		TestGame.Click("Play", "Map1", "Play");
		TestGame.Run("wait 1");
	}

	// Headshots through FireBtn, reloading an empty clip, until the match is over (or no gangster is left to hit).
	static void KillAll()
	{
		for (int i = 0; i < 60 && GameR.gameState == GameState.GAMEPLAY; i++) {
			if (CurGun.getBullets() == 0)
				TestGame.Click("ReloadBtn");
			if (TestGame.Run("hit head").EndsWith("no gangster to hit"))
				break;
		}
	}

	// Waits while the match goes on (the gangsters fighting back), at most s seconds.
	static void WaitWhilePlaying(int s)
	{
		for (int i = 0; i < s && GameR.gameState == GameState.GAMEPLAY; i++)
			TestGame.Run("wait 1");
	}

	[Fact]
	public void PlayLoadsTheMapAndStartsTheSniperLevel()
	{
		TestGame.Boot();
		string screen = TestGame.Click("Play", "Map1", "Play");
		Assert.Equal("map1", SceneManager.GetActiveScene().name);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(3, GangsterManagerS.gCountOneLevel_DefaultMode);
		Assert.Equal(3, Gangsters);
		Assert.Contains("PlayUI/Play/Time: 1:39", screen);
		Assert.Contains("Play/ClipCount/Count: 5", screen);
		Assert.Contains("PlayUI/Play/Time: 1:37", TestGame.Run("wait 2"));
	}

	[Fact]
	public void KillingTheLevelsGangstersWinsAndTheResultsAdvanceTheLevel()
	{
		StartLevel();
		int coins = Player.coins;
		KillAll();
		string screen = Program.Screen();
		Assert.Contains("QDT/HeadShot: HEADSHOT!", screen);
		Assert.Contains("OverResultUI/Result: YOU WIN!", screen);
		Assert.Equal(coins + GameManagerR.rewardCoins, Player.coins);   // paid kill by kill
		screen = TestGame.Run("wait 3");             // interstitial, then the results
		Assert.Contains(AndroidJavaObject.calls, c => c.StartsWith("lc.lcsdk.AdsManager.showInterstitialAd"));
		Assert.Contains("QOver/Kills: 3", screen);
		Assert.Contains("QOver/HeadShots: 3", screen);
		Assert.Contains("QOver/Reward: " + GameManagerR.rewardCoins, screen);
		Assert.Equal(2, GameR.modeManager.getSniperModeLevel(0));
		coins = Player.coins;
		screen = TestGame.Click("GetFreeCoins");     // x5 the reward by ad
		Assert.Equal(coins + 5 * GameManagerR.rewardCoins, Player.coins);
		Assert.Contains("GetMsg/Count: x" + 5 * GameManagerR.rewardCoins, screen);
		TestGame.Click("OK");
		string gun = GameR.weaponManager.GetWeapon((int)OverUI.overUIScript.wpRecommend2.curGun).name;
		Assert.Contains("WpReco2/front/GunName: " + gun, screen);   // the results' weapon offer
		screen = TestGame.Click("WpReco");
		Assert.Equal(GameState.WPRECOMMEND, GameR.gameState);
		Assert.Contains("WpRecommend/front/GunName: " + gun, screen);
		TestGame.Click("Close", "NextLevelBtn");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(4, Gangsters);                  // level 2: 2 + 2
	}

	[Fact]
	public void ShotToZeroTheContinueAdRevivesAndCloseGivesTheResults()
	{
		StartLevel();
		TestGame.Click("ReloadBtn");
		TestGame.Run("hit");                         // the gangsters fight back
		Player.setBlood(10);
		WaitWhilePlaying(60);
		Assert.Equal(0, Player.blood);
		Assert.Contains("OverResultUI/Result: YOU FAIL", Program.Screen());
		string screen = TestGame.Run("wait 3");
		Assert.Equal(GameState.CONTINUE, GameR.gameState);
		Assert.Contains("CONTINUE?", screen);
		screen = TestGame.Click("Continue");         // rewarded ad: revived
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.InRange(Player.blood, 90, 100);       // 100, and the gangsters fire on
		Assert.Contains("PlayUI/Play/Time: 1:39", screen);
		GameObject.FindWithTag("Player").SendMessage("ApplyDamage", 1000f);   // a gangster's shot
		TestGame.Run("wait 3");
		screen = TestGame.Click("Close");
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Contains("QOver/Result: YOU FAIL", screen);
	}

	[Fact]
	public void PlayButtonsReloadFireBuyClipsUseMedkitsAndThrowGrenades()
	{
		StartLevel();
		int clips = CurGun.getClips(), coins = Player.coins;
		TestGame.Click("ReloadBtn");
		Assert.Equal(CurGun.getBulletsPerClip(), CurGun.getBullets());
		Assert.Equal(clips - 1, CurGun.getClips());
		string screen = TestGame.Click("ClipCount");
		Assert.Equal(clips + 4, CurGun.getClips());
		Assert.Equal(coins - 5 * CurGun.getClipPrice(), Player.coins);
		Assert.Contains("Play/ClipCount/Count: " + (clips + 4), screen);
		Player.setBlood(40);
		screen = TestGame.Click("MedicalBtn");
		Assert.Equal(100, Player.blood);
		Assert.Contains("Play/MedicalBtn/Count: 1", screen);
		screen = TestGame.Click("MedicalBtn", "MedicalBtn");   // the last one, then the shop
		Assert.Equal(GameState.MEDICALSHOP, GameR.gameState);
		Assert.Contains("MedicalUI/Title: MEDKITS", screen);
		Assert.Contains("GetMsg/Count: x3", TestGame.Click("Watch"));   // 3 by ad
		Assert.Equal(3, GameR.propManager.getMedical().getCount());
		screen = TestGame.Click("OK", "Close");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Contains("Play/MedicalBtn/Count: 3", screen);
		screen = TestGame.Run("hit");                // FireBtn on a gangster's body: a bullet, counted
		Assert.Contains("Play/Bullets: " + (CurGun.getBulletsPerClip() - 1), screen);
		Assert.Equal(1, Player.shootCount);
		Assert.Equal(1, Player.shoothited);
		TestGame.Click("GenageBtn");                 // the grenade, thrown at the sky until none is left
		Transform sights = GameObject.FindWithTag("FPSCamera").transform;
		for (int left = 2; left >= 0; left--) {
			TestGame.Run("wait 2.5");
			sights.LookAt(sights.position + Vector3.up);
			Assert.Contains("Play/GenageBtn/Count: " + left, TestGame.Click("FireBtn"));
		}
		Assert.Equal(1 + 3, Player.shootCount);
		TestGame.Click("GenageBtn");
		Assert.Equal(GameState.GRENADESHOP, GameR.gameState);
	}

	[Fact]
	public void PauseStopsTimeResumeGoesOnAndExitLoadsTheMenu()
	{
		StartLevel();
		TestGame.Click("PauseBtn");
		string screen = TestGame.Run("wait 1");       // after the pause ad
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Pause/Title: PAUSE", screen);
		float t = Time.time;
		TestGame.Run("wait 2");
		Assert.Equal(t, Time.time);                   // the countdown stands still
		TestGame.Click("Resume");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Time.time > t);
		TestGame.Click("PauseBtn", "Exit");           // a second pause within 10 s: no ad
		screen = TestGame.Run("wait 1");
		Assert.Equal("UI2", SceneManager.GetActiveScene().name);
		Assert.Contains("Store/Title: STORE", screen);
	}

	[Fact]
	public void PlayTutorialStepsDriveThePlayButtons()
	{
		StartLevel();
		GuidePlay.guidePlayScript.Show(true, 1, GUIDEINDEX.ClipCount);
		Assert.Equal(GameState.GUIDEPLAY, GameR.gameState);
		int clips = CurGun.getClips(), coins = Player.coins;
		TestGame.Click("guide1/ClipCount");           // 5 clips, paid by the tutorial
		Assert.Equal(clips + 5, CurGun.getClips());
		Assert.Equal(coins, Player.coins);
		Assert.True(GuidePlay.guidePlayScript.guidePlayObj.transform.Find("guide1/sfy/ReloadBtn").gameObject.activeSelf);
		string screen = TestGame.Click("sfy/ReloadBtn");
		Assert.Equal(CurGun.getBulletsPerClip(), CurGun.getBullets());
		Assert.Equal(clips + 4, CurGun.getClips());
		Assert.False(GuidePlay.guidePlayScript.guidePlayObj.activeSelf);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Contains("Play/ClipCount/Count: " + (clips + 4), screen);
		Assert.True(PreviewLabs.PlayerPrefs.GetBool(GuidePlay.GuidedStep1Str, false));
	}

	[Fact]
	public void BombModeSpawnsItsGangstersAndItsResultsGiveStarsAndAdvanceTheLevel()
	{
		TestGame.Boot(fps1: true);
		TestGame.Click("PlayBtn", "02BreakBombBtn", "PlayBtn");
		TestGame.Run("wait 1");
		Assert.Equal(GameMode.BreakBomb, GameR.modeManager.curMode);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(4, Gangsters);                  // 3 + level 1
		Assert.Contains("PlayUI/Play/Time: 1:38", Program.Screen());
		KillAll();
		string screen = TestGame.Run("wait 6");      // result, interstitial, results, stars
		Assert.Contains("QOver/Kills: 4", screen);
		Assert.Contains("QOver/Level/Value: L1", screen);
		Assert.Contains("QOver/Stars/Star3: *", screen);   // no shot missed
		int map = GameR.mapManager.curMapIndex - 1;
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.BreakBomb, map, 1));
		Assert.Equal(2, GameR.modeManager.getBombBreakModeLevel(map));
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
	}

	[Fact]
	public void WeaponModelDrawsAndReloadsAndTheAdsObjectIsKeptAcrossLoads()
	{
		TestGame.Boot();
		GameObject kept = LoadLevelUnDestroy.Instance;
		TestGame.Click("Play", "Map1", "Play");
		Transform cam = GameObject.FindWithTag("FPSCamera").transform;
		Animation model = cam.GetComponentsInChildren<Animation>().Single();
		Assert.Equal(CurGun.getPref().name + "(Clone)", model.name);
		Assert.True(model.IsPlaying("draw"));
		TestGame.Run("wait 1");
		Assert.False(model.isPlaying);
		TestGame.Click("ReloadBtn");
		Assert.True(model.IsPlaying("reload"));
		TestGame.Click("SwitchBtn");                  // the other gun's model, drawn
		Assert.True(model == null);
		Assert.True(cam.GetComponentsInChildren<Animation>().Single().IsPlaying("draw"));
		TestGame.Click("PauseBtn");
		TestGame.Run("wait 1");
		TestGame.Click("Exit");
		TestGame.Run("wait 1");
		Assert.Equal("UI2", SceneManager.GetActiveScene().name);
		Assert.Same(kept, Object.FindObjectsOfType<LoadLevelUnDestroy>().Single().gameObject);
	}
}
