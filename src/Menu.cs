/*
 * Runs the main menu: Start registers this instance as menuScript and hides the menu panel. On the
 * first launch it then shows the loading screen. On later scene loads it opens the map or weapon
 * store at random and shows weapon recommendations 0.2 s later. Button presses go through
 * MenuBtnResponse to Store, GameManager or AdsManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class Menu : MonoBehaviour {
	public static Menu menuScript = null;

	public GameObject menuObj;
	public GameObject exitObj;
	/// <summary>
	/// Static, so it survives scene reloads; Start sets it true after its first run.
	/// </summary>
	public static bool bStarted = false;

	static Dictionary<string, int> hg = null;
	
	void Start() {
		menuScript = this;
		// Sets the game state to MENU before either branch hides the panel again.
		ShowMenu(true);	
		if (bStarted) {
			ShowMenu(false);
			// Integer Range(0, 2) returns 0 or 1, so each store tab has a half chance.
			if (UnityEngine.Random.Range(0, 2) == 0) {
				Store.storeScript.ShowStore(true, GameState.MAP);				
			} else {
				Store.storeScript.ShowStore(true, GameState.WEAPON);
			}
			// Invoke finds ShowWpReco by name, so renaming that method breaks this call.
			Invoke("ShowWpReco", 0.2f);
		} else {
			ShowMenu(false);			
			Loading.loadScript.ShowLoading(true);
		}		
		bStarted = true;
	}

	void ShowPopDelay() {
		if (DefenseUI.result == 1)
			DefenseUI.defenseUIScript.Show(true);
		else
			WpRecommend.wpRecommendScript.Show(true, GUNS.NULL);
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	public void ShowMenu(bool bShow) {
		if (bShow) {
			GameR.SetGameState(GameState.MENU);						
			menuObj.SetActive(true);
		}
		else {
			menuObj.SetActive(false);
		}
	}

	public void DelayOpenExitDialog() {
		// DelayOpenExitDialog2 is passed as the callback for the full-screen ad.
		AdsManager.ShowFullAds(DelayOpenExitDialog2, true);
	}

	public void DelayOpenExitDialog2() {
		exitObj.SetActive(false);			
		AdsManager.ShowAdsExitLc();
	}

	public void ShowMoreGames() {
		AdsManager.ShowAdsLc();
	}

	void ShowStore() {
		ShowMenu(false);
		Store.storeScript.ShowStore(true, GameState.MAP);
	}

	public void MenuBtnResponse() {
		// btnname is a shared static string; a name with no case does nothing.
		switch(BtnClick.btnname) {
		case "Play":				
			ShowStore();			
			if (!GuideMenu.guideMenuScript.GuidedMenu)
				GuideMenu.guideMenuScript.Show(true, 1);
			break;
		case "Rate":
			GameManager.RateGame();
			break;
		case "Share":
			GameManager.ShareOther();
			break;
		case "Set":
			ShowMenu(false);
			Store.storeScript.ShowStore(true, GameState.SET);			
			break;			
		case "Exit":
			DelayOpenExitDialog2();
			break;
		case "More":
			GameManager.MoreGame(ShowMoreGames);
			break;
		case "Game1":
			GameManager.OpenDownload("com.racing.traffic.moto.d");
			break;
		case "Game2":
			break;
		case "GetFreeCoins":
			AdsManager.ShowRewardAds(-1, "" + RewardItem.Default);
			break;
		case "Private":
			GameManager.OpenPrivateURL();
			break;
		case "MoreGun":
			WpRecommend.wpRecommendScript.Show(true, GUNS.NULL);			
			break;				
		}
	}

	void ShowWpReco() {
		WpRecommend.wpRecommendScript.Show(true, GUNS.NULL);		
	}
}
