/*
 * Runs a tabbed store screen. ShowStore hides every tab panel, refreshes the coin and medkit
 * counters, then opens one tab. That tab's Show method records the matching GameState and fills
 * its labels from the GameR managers and PlayerRManager.player. Button handlers take either a
 * passed name or the static BtnClick.btnname, spend coins through Shop.Buy and redraw the affected
 * tab. Ad rewards and payments arrive later through the callbacks at the end. The selected weapon
 * index curSWp is shared by the weapon tab, its buttons, the price getters and those callbacks, so
 * every callback acts on whichever weapon was selected last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class Store : MonoBehaviour
{
	/// <summary>
	/// Set in Start to the running instance so other screens can reach the store statically.
	/// </summary>
	public static Store storeScript;
	/// <summary>
	/// Written by loadScene as "map" followed by the current map index, e.g. "map2".
	/// </summary>
	public static string LScene = "map";
	public GameObject storeObj;
	public GameObject map;
	public GameObject weapon;
	public GameObject defense;
	public GameObject set;

	public UILabel medical;
	public UILabel coins;
	public GameObject loading;

	public UILabel[] rankScores;

	//weapon	
	public UISprite[] wps;
	public UILabel force;
	public UILabel frate;
	public UILabel reload;
	public UILabel clips;
	public UILabel capacity;
	public UILabel wpName;
	public UILabel clipPrice;
	public GameObject equipBtn;

	public GameObject watch;
	public GameObject tryGun;
	public GameObject unlockButton;
	/// <summary>
	/// Looked up in Start as the child named "Price" under unlockButton, so it is null until Start
	/// has run.
	/// </summary>
	private UILabel wpPrice;
	public GameObject equip;
	public GameObject buyClips;
	public UISprite selectedWp;

	//defense
	public UILabel medicalCount;
	public UILabel medicalPrice;

	public UILabel defensePoint;
	public UILabel inputCoins;
	public UILabel updateToNeed;
	public UILabel avoidAd;

	//set
	public UISlider sensitivity;
	public UILabel sensitivityV;

	public UISlider smoothSpeedSlider;
	public UILabel smoothSpeedLabel;

	public Transform effectPos;

	/// <summary>
	/// Zero-based weapon index into GameR.weaponManager for the weapon on the weapon tab; LW
	/// buttons are one-based, so "LW3" sets it to 2.
	/// </summary>
	private int curSWp;
	public Transform selectWpBg;

	void Start()
	{
		// Assigned before ShowStore so static callers always see this instance; the store then
		// starts hidden with every tab off.
		storeScript = this;

		ShowStore(false, GameState.NATURE);
		wpPrice = unlockButton.transform.Find("Price").GetComponent<UILabel>();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored entirely while Ads.bShowAdmobIng is set.
			if (Ads.bShowAdmobIng)
			{
				return;
			}

			// Every store tab maps to the same "Back" action, which closes the store and reopens
			// the menu; the menu and level screens have their own back handling.
			switch (GameR.gameState)
			{
				case GameState.MENU:
					BtnClick.btnname = "Exit";
					Menu.menuScript.MenuBtnResponse(); break;
				case GameState.MAP:
				case GameState.WEAPON:
				case GameState.SHOP:
				case GameState.SET:
				case GameState.DEFENSE:
					BtnClick.btnname = "Back"; StoreBtnResponse(); break;
				case GameState.LEVEL:
					LevelS.levelScript.LevelBtnResponse("Back"); break;
			}
		}
	}

	/// <summary>
	/// Redraws the two header labels; purchase paths call it after Shop.Buy so coin and medkit
	/// totals stay current.
	/// </summary>
	public void UpdateStore()
	{
		medical.text = "" + GameR.propManager.getMedical().getCount();
		coins.text = "" + PlayerRManager.player.coins;
	}

	/// <summary>
	/// With bShow false the store closes whatever gameState is; with true, a state not listed
	/// below, such as MENU, shows the store with no tab open.
	/// </summary>
	public void ShowStore(bool bShow, GameState gameState)
	{
		if (bShow)
		{
			map.SetActive(false);
			weapon.SetActive(false);
			defense.SetActive(false);
			set.SetActive(false);
			// All tabs are hidden first so that only the one chosen below ends up active.
			UpdateStore();

			switch (gameState)
			{
				case GameState.MAP: ShowMap(true); break;
				case GameState.WEAPON: ShowWeapon(true); break;
				case GameState.SHOP: ShowShop(true); break;
				case GameState.DEFENSE: ShowDefense(true); break;
				case GameState.SET: ShowSet(true); break;
			}
			storeObj.SetActive(true);
		}
		else
		{
			map.SetActive(false);
			weapon.SetActive(false);
			defense.SetActive(false);
			set.SetActive(false);
			storeObj.SetActive(false);
		}
	}


	/// <summary>
	/// Returns true only when a store tab was opened; every other button, including Shop, which
	/// hands off to ShopZZ, returns false.
	/// </summary>
	public bool StoreBtnResponse(string btnName = null)
	{
		if (btnName == null)
		{
			btnName = BtnClick.btnname;
		}
		switch (btnName)
		{
			case "GetFreeCoins":
				AdsManager.ShowRewardAds(-1, "" + RewardItem.Default);
				break;
			case "TabMap": ShowStore(true, GameState.MAP); return true;
			case "Weapon": ShowStore(true, GameState.WEAPON); return true;
			case "Shop": ShopZZ.shopZZScript.ShowShop(true); return false;
			case "Defense": ShowStore(true, GameState.DEFENSE); return true;
			case "Set": ShowStore(true, GameState.SET); return true;
			case "Play":
				// -1 means no level was picked, so the best sniper mode level of the current map
				// is used; the map index is one-based here, so map 2 reads record 1.
				if (GangsterManagerS.curSelectLevel == -1)
				{
					GangsterManagerS.curSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
				}
				ShowLoading(); return false;
			case "Back":
				ShowStore(false, GameState.MENU); Menu.menuScript.ShowMenu(true); return false;
			case "Rate": GameManager.RateGame(); return false;
			case "Task": return false;
			case "ACHV":
				// Takes the best sniper mode level over the four maps and unlocks each achievement
				// whose threshold it reaches; e.g. a best of 12 unlocks the 5 and 10 achievements
				// before the achievements view opens.
				int maxScore = 0;
				for (int i = 0; i < 4; i++)
				{
					int curScore = GameR.modeManager.getSniperModeLevel(i);
					if (maxScore < curScore)
					{
						maxScore = curScore;
					}
				}

				if (maxScore >= 5)
				{
					GameManager.unlockAchievement("ACHIEVEMENT_ID_5");
				}
				if (maxScore >= 10)
				{
					GameManager.unlockAchievement("ACHIEVEMENT_ID_10");
				}
				if (maxScore >= 20)
				{
					GameManager.unlockAchievement("ACHIEVEMENT_ID_20");
				}
				if (maxScore >= 30)
				{
					GameManager.unlockAchievement("ACHIEVEMENT_ID_30");
				}
				if (maxScore >= 50)
				{
					GameManager.unlockAchievement("ACHIEVEMENT_ID_50");
				}

				GameManager.ShowAchievementsRequested();

				break;
			case "WpGift": WpRecommend.wpRecommendScript.Show(true, GUNS.NULL); break;
			case "DefenseGift": DefenseUI.defenseUIScript.Show(true); break;
			case "StartGift": StartGift.startGiftScript.Show(true); break;
			case "Game1": GameManager.OpenDownload("com.example.othergame"); break;
		}
		return false;
	}

	private void ShowLoading()
	{
		// Stores the target scene name, e.g. "map3" for map index 3, then opens the LoadingToPlay
		// screen.
		GameR.nextSceneName = "map" + GameR.mapManager.curMapIndex;
		LoadingToPlay.loadingToPlay.Show(true);
	}

	/// <summary>
	/// Starts an async load of the current map scene with activation held back, so the coroutine
	/// waits until allowSceneActivation is set on GameR.async.
	/// </summary>
	IEnumerator loadScene()
	{
		LScene = "map" + GameR.mapManager.curMapIndex;
		GameR.async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}

	public void ShowMap(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.MAP);
			// The four rank labels show the best sniper mode level for maps 1 to 4, which are mode
			// indices 0 to 3.
			rankScores[0].text = "" + GameR.modeManager.getSniperModeLevel(0);
			rankScores[1].text = "" + GameR.modeManager.getSniperModeLevel(1);
			rankScores[2].text = "" + GameR.modeManager.getSniperModeLevel(2);
			rankScores[3].text = "" + GameR.modeManager.getSniperModeLevel(3);

			// Maps 2 to 4 (indices 1 to 3) get an Unlock overlay while inactive; it shows the ads
			// still needed, watchAdCount minus HasWatchedAdCount (e.g. 3 required and 1 watched
			// shows 2), and the level that must be passed.
			if (GameR.mapManager.GetMapByIndex(1).Active)
			{
				map.transform.Find("Map2").Find("Unlock").gameObject.SetActive(false);
			}
			else
			{
				map.transform.Find("Map2").Find("Unlock").gameObject.SetActive(true);

				map.transform.Find("Map2").Find("Unlock").Find("WatchAd").GetComponent<UILabel>().text =
					string.Format(StringLc.WatchVideoAds, GameR.mapManager.GetMapByIndex(1).watchAdCount
						- GameR.mapManager.GetMapByIndex(1).HasWatchedAdCount);

				map.transform.Find("Map2").Find("Unlock").Find("PassedLevel").GetComponent<UILabel>().text =
					string.Format(StringLc.PassedLevel, GameR.mapManager.GetMapByIndex(1).passedLevel);
			}

			if (GameR.mapManager.GetMapByIndex(2).Active)
			{
				map.transform.Find("Map3").Find("Unlock").gameObject.SetActive(false);
			}
			else
			{
				map.transform.Find("Map3").Find("Unlock").Find("WatchAd").GetComponent<UILabel>().text =
					string.Format(StringLc.WatchVideoAds, GameR.mapManager.GetMapByIndex(2).watchAdCount
						- GameR.mapManager.GetMapByIndex(2).HasWatchedAdCount);

				map.transform.Find("Map3").Find("Unlock").Find("PassedLevel").GetComponent<UILabel>().text =
					string.Format(StringLc.PassedLevel, GameR.mapManager.GetMapByIndex(2).passedLevel);
			}

			if (GameR.mapManager.GetMapByIndex(3).Active)
			{
				map.transform.Find("Map4").Find("Unlock").gameObject.SetActive(false);
			}
			else
			{
				map.transform.Find("Map4").Find("Unlock").Find("WatchAd").GetComponent<UILabel>().text =
					string.Format(StringLc.WatchVideoAds, GameR.mapManager.GetMapByIndex(3).watchAdCount
						- GameR.mapManager.GetMapByIndex(3).HasWatchedAdCount);

				map.transform.Find("Map4").Find("Unlock").Find("PassedLevel").GetComponent<UILabel>().text =
					string.Format(StringLc.PassedLevel, GameR.mapManager.GetMapByIndex(3).passedLevel);
			}

			map.SetActive(true);
		}
		else
		{
			map.SetActive(false);
		}
	}

	public void MapBtnResponse(string btnName = null)
	{
		if (btnName == null)
		{
			btnName = BtnClick.btnname;
		}

		// Button names carry a one-based number: "Map2" reads GetMapByIndex(1) but passes 2 to
		// SetCurMapIndex. int.Parse throws if the suffix is not a number.
		if (btnName.StartsWith("Map"))
		{
			int selectMap = int.Parse(btnName.Replace("Map", ""));
			if (GameR.mapManager.GetMapByIndex(selectMap - 1).Active)
			{
				GameR.mapManager.SetCurMapIndex(selectMap);
				LevelS.levelScript.ShowLevelS(true);
			}
			else
			{
				// A locked map is stored as the pending unlock target before the unlock dialog
				// opens, so the dialog can act on it.
				GameR.mapManager.SetCurUnlockMap(GameR.mapManager.GetMapByIndex(selectMap - 1));
				MapDlg.mapDlgScript.Show(true);
			}
		}
		else if (btnName.StartsWith("Rank"))
		{
			// "RankN" submits the best level of map N to leaderboard N, then opens the
			// leaderboards; a number outside 1 to 4 leaves rankName null.
			int rank = int.Parse(btnName.Replace("Rank", ""));
			string rankName = null;
			switch (rank)
			{
				case 1: rankName = "LEADERBOARD_ID_1"; break;
				case 2: rankName = "LEADERBOARD_ID_2"; break;
				case 3: rankName = "LEADERBOARD_ID_3"; break;
				case 4: rankName = "LEADERBOARD_ID_4"; break;
			}

			GameManager.submitScore(rankName, GameR.modeManager.getSniperModeLevel(rank - 1));

			GameManager.ShowLeaderboardsRequested();
		}
	}

	/// <summary>
	/// bSetState false lets the reward callbacks redraw the tab without changing GameR.gameState.
	/// </summary>
	public void ShowWeapon(bool bShow, bool bSetState = true)
	{
		if (bShow)
		{
			if (bSetState)
			{
				GameR.SetGameState(GameState.WEAPON);
			}

			// wps entries line up with weapon indices from 0; the highlight background is
			// reparented onto the selected entry and centred on it.
			for (int i = 0; i < wps.Length; i++)
			{
				wps[i].transform.Find("Label").GetComponent<UILabel>().text = GameR.weaponManager.GetWeapon(i).name;
				if (i == curSWp)
				{
					selectWpBg.parent = wps[i].transform;
					selectWpBg.localPosition = Vector3.zero;
				}
			}
			WeaponR curWeapon = GameR.weaponManager.GetWeapon(curSWp);
			selectedWp.spriteName = curWeapon.spriteName;
			if (curWeapon.bSniper)
			{
				// Sniper weapons show "Max" instead of their attack power.
				force.text = "Max";
			}
			else
			{
				force.text = "" + curWeapon.attackPower;
			}
			frate.text = "" + curWeapon.FRATES;
			reload.text = "" + curWeapon.RELOAD + "S";
			clips.text = "" + curWeapon.clips;
			capacity.text = "" + curWeapon.bulletsPerClip;
			wpName.text = "" + curWeapon.name;

			// The weapon is named through the GUNS enum value of curSWp, so enum order must match
			// weapon indices.
			tryGun.transform.Find("WatchCount").GetComponent<UILabel>().text = string.Format(StringLc.PlayGunOnce, "" + (GUNS)curSWp);
			tryGun.transform.Find("WatchedCount").GetComponent<UILabel>().text = string.Format(StringLc.WatchVideo, "" + 1);

			// A price of 0 marks a weapon sold for real money and shows payPrice; otherwise the
			// coin price is shown.
			if (curWeapon.price == 0)
			{
				wpPrice.text = string.Format(StringLc.NowPrice, curWeapon.payPrice);
			}
			else
			{
				wpPrice.text = string.Format(StringLc.Coins, curWeapon.price);
			}
			// Clips are sold in packs of five, e.g. a clipPrice of 20 shows 100.
			clipPrice.text = "" + 5 * curWeapon.clipPrice;

			// The equipped marker shows only when the weapon is both owned and equipped; otherwise
			// the equip button shows.
			if (GameR.weaponManager.CheckCurGunEquiped(curSWp) && GameR.weaponManager.GetWeapon(curSWp).active)
			{
				equip.SetActive(true);
				equipBtn.SetActive(false);
			}
			else
			{
				equip.SetActive(false);
				equipBtn.SetActive(true);
			}

			// Runs after the equip block and overrides it: a locked weapon hides equipping and
			// clip buying and offers the trial and unlock buttons instead.
			if (curWeapon.active)
			{
				tryGun.SetActive(false);
				unlockButton.SetActive(false);
				buyClips.SetActive(true);
			}
			else
			{
				tryGun.SetActive(true);
				unlockButton.SetActive(true);
				equipBtn.SetActive(false);
				buyClips.SetActive(false);
			}

			weapon.SetActive(true);
		}
		else
		{
			weapon.SetActive(false);
		}
	}

	public void WeaponBtnResponse(string btnName = null)
	{
		if (btnName == null)
		{
			btnName = BtnClick.btnname;
		}

		//select
		if (btnName.StartsWith("LW"))
		{
			int index = int.Parse(btnName.Replace("LW", ""));

			curSWp = index - 1;
			ShowWeapon(true);
		}//unlock
		else if ("UnlockButton".Equals(btnName))
		{
			WeaponR weaponR = GameR.weaponManager.GetWeapon(curSWp);

			if (weaponR.price == 0)
			{
				// Real-money weapons open the pay flow with the lowercased GUNS name; a completed
				// payment is handled by Pay.
				GameManager.OpenPay(("" + (GUNS)curSWp).ToLower(), null, false);
			}
			else
			{
				// A returned count above zero means the coins were spent; the weapon is then
				// unlocked and equipped at once, and the header is refreshed either way.
				int count = Shop.Buy(1, weaponR.price, true);
				if (count > 0)
				{
					weaponR.setActive(true, false);
					GameR.weaponManager.EquipeGun(curSWp);
					ShowWeapon(true);
				}
				UpdateStore();
			}
		}//equip
		else if ("EquipButton".Equals(btnName))
		{
			GameR.weaponManager.EquipeGun(curSWp);
			ShowWeapon(true);

			GameSoundResR.gameSoundRes.PlayEquip();
		}//buy clips
		else if ("BuyClipsButton".Equals(btnName))
		{
			WeaponR weapon = GameR.weaponManager.GetWeapon(curSWp);
			if (!weapon.active)
			{
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return;
			}

			int clipPrice = weapon.getClipPrice();
			// Buys one pack of five clips; the returned count is added to the weapon's clips.
			int count = Shop.Buy(5, clipPrice, true);
			if (count > 0)
			{
				weapon.setClips(weapon.clips + count, false);

				GameR.gameSoundRes.PlayBuyBullet();
				ShowWeapon(true);
			}
			UpdateStore();
		}//Watch to unlock
		else if ("Watch".Equals(btnName))
		{
			AdsManager.ShowRewardAds((int)RewardItem.WpFromStore, null);
		}//try gun
		else if ("TryGun".Equals(btnName))
		{
			AdsManager.ShowRewardAds(13, null);
		}
	}

	public void ShowShop(bool bShow)
	{
		if (bShow)
		{
			// Only records the SHOP state; no panel is toggled here.
			GameR.SetGameState(GameState.SHOP);
		}
		else
		{
		}
	}

	public void ShopBtnResponse()
	{
		if ("CoinsButton".Equals(BtnClick.btnname))
		{
			AdsManager.ShowRewardAds((int)RewardItem.None);
		}
		else if ("WatchAdButton".Equals(BtnClick.btnname))
		{
			AdsManager.ShowRewardAds((int)RewardItem.Default);
		}
	}

	public void ShowDefense(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.DEFENSE);

			// The medkit total scales with the quantity in medicalCount, e.g. 3 at a price of 50
			// shows 150; that label must hold an integer or int.Parse throws.
			medicalPrice.text = "" + int.Parse(medicalCount.text) * GameR.propManager.getMedical().price;

			defensePoint.text = "Defense:" + PlayerRManager.player.deflevel;
			// Shows the coin cost of the next level, deflevel + 1, which is also what the Upgrade
			// button charges.
			updateToNeed.text = "Upgrade To Defense " + (PlayerRManager.player.deflevel + 1)
				+ "\r\nNeed " + NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1) + " Coins.";

			// defensePower is shown as a percentage of its complement, e.g. 0.85 shows 15.00.
			avoidAd.text = string.Format(StringLc.AvoidAd, "" + (((1 - PlayerRManager.player.defensePower) * 100f).ToString("f2")));

			defense.SetActive(true);
		}
		else
		{
			defense.SetActive(false);
		}
	}

	public int getMedicalPrice()
	{
		return int.Parse(medicalCount.text) * GameR.propManager.getMedical().price;
	}

	public int getUpgradePrice()
	{
		return NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
	}

	public int getClips5Price()
	{
		WeaponR curWeapon = GameR.weaponManager.GetWeapon(curSWp);

		return 5 * curWeapon.clipPrice;
	}

	public void DefenseBtnResponse(string btnName = null)
	{
		if (btnName == null)
		{
			btnName = BtnClick.btnname;
		}

		switch (btnName)
		{
			case "Add": medicalCount.text = "" + (int.Parse(medicalCount.text) + 1); ShowDefense(true); break;
			// The medkit quantity never goes below one.
			case "Reduce": int count = int.Parse(medicalCount.text); if (count <= 1) { return; } medicalCount.text = "" + (count - 1); ShowDefense(true); break;
			case "BuyM":
				PropR propR333 = GameR.propManager.getMedical();
				// Buys the chosen quantity at the unit price; the stock grows by the returned
				// count, not by the requested quantity.
				int count13 = Shop.Buy(int.Parse(medicalCount.text), propR333.price, true);
				if (count13 > 0)
				{
					propR333.setCount(propR333.count + count13, false);
					ShowDefense(true);
					UpdateStore();
				}
				break;
			case "Upgrade":
				int price2 = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel + 1);
				int count2 = Shop.Buy(1, price2, false);
				if (count2 > 0)
				{
					PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);
					ShowDefense(true);
					UpdateStore();

					AudioManager.Instance.PlayUpgrade();
					// Loads an effect from Resources at effectPos and parents it there so it
					// follows that transform.
					GameObject explosionEffect = (GameObject)Instantiate(Resources.Load("Effects/Emitted_PF_05"),
										effectPos.transform.position, effectPos.transform.rotation);
					explosionEffect.transform.parent = effectPos.transform;
				}
				break;
			case "FreeD": AdsManager.ShowRewardAds(9, "" + RewardItem.Defense); break;
			case "FreeM": AdsManager.ShowRewardAds(5, "" + RewardItem.Medical); break;
		}
	}

	public void ShowSet(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.SET);

			// The slider holds value / 2 - 0.01, and OnSSliderChange inverts that: a sensitivity
			// of 1.0 sets the slider to 0.49, which maps back to (0.49 + 0.01) * 2 = 1.0.
			sensitivity.value = GameR.sensitivityValue * 0.5f - 0.01f;
			sensitivityV.text = "" + GameR.sensitivityValue;
			smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.01f;
			smoothSpeedLabel.text = "" + GameR.smoothSpeed;

			set.SetActive(true);
		}
		else
		{
			set.SetActive(false);
		}
	}

	public void SetBtnResponse()
	{
	}

	public void OnSSliderChange()
	{
		// Inverse of the mapping in ShowSet; the label is rounded to two decimals.
		GameR.sensitivityValue = (sensitivity.value + 0.01f) * 2;
		sensitivityV.text = "" + GameR.sensitivityValue.ToString("0.00");
	}

	public void OnSSliderChange2()
	{
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.01f) * 2;
		smoothSpeedLabel.text = "" + GameR.smoothSpeed.ToString("0.00");
	}

	/************************* rewarding callback ***********************/

	public void RewardWp()
	{
		// Each rewarded ad counts toward the selected weapon; once WatchedAds reaches watchAds the
		// weapon is unlocked and announced, and it is equipped only when the active scene has
		// build index 0.
		WeaponR curWeapon = GameR.weaponManager.GetWeapon(curSWp);

		curWeapon.WatchedAds = curWeapon.WatchedAds + 1;
		if (curWeapon.WatchedAds >= curWeapon.watchAds)
		{
			curWeapon.setActive(true, false);
			GetMsg.getMsgScript.Show(true, (Good)curSWp, 0);

			if (SceneManager.GetActiveScene().buildIndex == 0)
			{
				GameR.weaponManager.EquipeGun(curSWp);
			}
		}
		ShowWeapon(true, false);
	}

	public void Pay()
	{
		// Unlocks whichever weapon curSWp names when this runs, so the selection must still be the
		// weapon that was paid for.
		WeaponR curWeapon = GameR.weaponManager.GetWeapon(curSWp);
		curWeapon.setActive(true, false);
		GetMsg.getMsgScript.Show(true, (Good)curSWp, 0);

		if (SceneManager.GetActiveScene().buildIndex == 0)
		{
			GameR.weaponManager.EquipeGun(curSWp);
		}
		ShowWeapon(true, false);
	}

	public void RewardDefense()
	{
		// Grants one defense level without charging coins.
		PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel + 1);

		ShowDefense(true);
		UpdateStore();
	}

	public void TryGun()
	{
		WeaponR curWeapon = GameR.weaponManager.GetWeapon(curSWp);
		// Counts a trial view, then records the current main or sub gun in WpRecommend if it is
		// owned, choosing the slot that curSWp belongs to.
		curWeapon.tryGunWatchedAds = curWeapon.tryGunWatchedAds + 1;

		if (GameR.weaponManager.CheckBMainGun(curSWp))
		{
			if (GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun()).active)
			{
				WpRecommend.preMainGun = (GUNS)GameR.weaponManager.getCurSelectedMainGun();
			}
		}
		else
		{
			if (GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun()).active)
			{
				WpRecommend.preSubGun = (GUNS)GameR.weaponManager.getCurSelectedSubGun();
			}
		}

		// The trial weapon is equipped and selected only in the scene with build index 0;
		// elsewhere only the tab and message update.
		if (SceneManager.GetActiveScene().buildIndex == 0)
		{
			GameR.weaponManager.EquipeGun(curSWp);
			PlayerRManager.player.setCurSelectedGun(curSWp);
		}
		else
		{
		}
		ShowWeapon(true, false);
		GetMsg.getMsgScript.Show(true, (Good)curSWp, 0);
	}
}
