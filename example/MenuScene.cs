// The menu scene UI2 (Unity's scene file, here a builder): the objects carrying the menu scripts, the
// children they find by path, their inspector references and the buttons their handlers answer to.
using System;
using UnityEngine;
using B = Build;

public static class MenuScene
{
	static readonly string[] guns = Enum.GetNames(typeof(GUNS));

	// UI2 with the Menu/Store family.
	public static void Build()
	{
		GameObject ui = Common();
		GameObject exitObj = Exit(ui);
		Store(ui);
		Menu(ui, exitObj);
		Screens(ui);
	}

	// UI2 with the MenuFps1/StoreFps1 family in place of Menu/Store.
	public static void BuildFps1()
	{
		GameObject ui = Common();
		LevelInfoFps1(ui);
		StoreFps1(ui);
		MenuFps1(ui);
		ExitFps1(ui);
		PlayRateFps1(ui);
	}

	// The managers, sound, ads and the dialogs both menus share.
	static GameObject Common()
	{
		new GameObject("GameR").AddComponent<GameR>();
		GameSoundResR snd = new GameObject("GameSoundRes").AddComponent<GameSoundResR>();
		AudioClip clip = Resources.Load("Audio/get") as AudioClip;
		snd.button = snd.kehuanBtn = snd.menuSound = snd.upgrade = snd.buyBullet = clip;
		snd.back = snd.equip = snd.unlock = snd.upgrading = clip;
		new GameObject("AudioManager").AddComponent<AudioManager>();
		B.Obj(null, "AdsManager", typeof(LoadLevelUnDestroy), typeof(Ads), typeof(AndroidRecMsg));
		GameObject ui = B.Obj(null, "UI", typeof(PanelAll));

		ShowMessage msg = B.Add<ShowMessage>(ui, "Message");
		msg.msgPanel = Panel(msg);
		msg.guiText = B.Label(msg.msgPanel, "Text");
		TweenAlpha fade = msg.guiText.gameObject.AddComponent<TweenAlpha>();
		fade.from = 0;
		msg.ta = new TweenAlpha[] { fade };

		GetMsg get = B.Add<GetMsg>(ui, "GetMsg");
		get.getMsgObj = Panel(get, "YOU GOT", "OK", "Close");
		get.goodName = B.Label(get.getMsgObj, "Good");
		get.goodCount = B.Label(get.getMsgObj, "Count");

		ShopZZ shop = B.Add<ShopZZ>(ui, "ShopZZ");
		shop.shopObj = Panel(shop, "COIN SHOP", "Close");
		foreach (string item in Enum.GetNames(typeof(PAYITEM)))
			if (item.StartsWith("coins"))
				B.Button(shop.shopObj, item);

		B.Add<NoCoins>(ui, "NoCoins");
		ProgressUI progress = B.Add<ProgressUI>(ui, "ProgressUI");
		progress.progressObj = Panel(progress, "LOADING");
		progress.slider = B.Add<UISlider>(progress.progressObj, "Bar");
		return ui;
	}

	// A script's panel: a child "Panel" starting inactive, with a title label and buttons.
	static GameObject Panel(MonoBehaviour owner, string title = null, params string[] buttons)
	{
		GameObject p = B.Obj(owner.gameObject, "Panel");
		if (title != null)
			B.Label(p, "Title", title);
		B.Buttons(p, "", buttons);
		p.SetActive(false);
		return p;
	}

	static UILabel[] Labels(GameObject root, string format, int count)
	{
		UILabel[] labels = new UILabel[count];
		for (int i = 0; i < count; i++)
			labels[i] = B.Label(root, string.Format(format, i + 1));
		return labels;
	}

	static GameObject Exit(GameObject ui)
	{
		Exit exit = B.Add<Exit>(ui, "Exit");
		exit.exitObj = Panel(exit, "EXIT?");
		exit.ts = exit.exitObj.AddComponent<TweenScale>();
		exit.exitObj2 = B.Obj(exit.exitObj, "Frame");
		B.Buttons(exit.exitObj2, "", "Close", "Rate", "Exit", "Game1", "Game2");
		exit.rate = B.Obj(exit.exitObj2, "Rate");
		exit.exit = B.Obj(exit.exitObj2, "Exit");
		exit.exitLabel = B.Label(exit.exitObj, "Label", "Exiting...").gameObject;
		return exit.exitObj;
	}

	static void Menu(GameObject ui, GameObject exitObj)
	{
		Loading loading = B.Add<Loading>(ui, "Loading");
		loading.loadObj = Panel(loading, "LOADING");
		Menu menu = B.Add<Menu>(ui, "Menu");
		menu.menuObj = Panel(menu, "MAIN MENU", "Play", "Set", "GetFreeCoins", "MoreGun", "Rate", "Share",
			"More", "Private", "Game1", "Game2", "Exit");
		menu.exitObj = exitObj;
	}

	static void Store(GameObject ui)
	{
		Store s = B.Add<Store>(ui, "Store");
		GameObject p = s.storeObj = Panel(s, "STORE");
		B.Buttons(p, "Top", "TabMap", "Weapon", "Defense", "Set", "Shop", "GetFreeCoins", "Play", "Back",
			"ACHV", "Rate", "WpGift", "DefenseGift", "StartGift", "Game1");
		s.coins = B.Label(p, "Top/Coins");
		s.medical = B.Label(p, "Top/Medkits");

		s.map = B.Obj(p, "MapTab");
		for (int i = 1; i <= 5; i++)
			B.Button(s.map, "Map" + i);
		for (int i = 2; i <= 4; i++) {
			B.Label(s.map, "Map" + i + "/Unlock/WatchAd");
			B.Label(s.map, "Map" + i + "/Unlock/PassedLevel");
		}
		B.Buttons(s.map, "", "Rank1", "Rank2", "Rank3", "Rank4");
		s.rankScores = Labels(s.map, "Rank{0}/BestLevel", 4);

		GameObject w = s.weapon = B.Obj(p, "WeaponTab");
		s.wps = new UISprite[12];
		for (int i = 0; i < s.wps.Length; i++) {
			s.wps[i] = B.Add<UISprite>(B.Button(w, "List/LW" + (i + 1)), "");
			B.Label(s.wps[i].gameObject, "Label");
		}
		s.selectWpBg = B.Obj(w, "List/SelectBg").transform;
		s.selectedWp = B.Add<UISprite>(w, "Selected");
		s.wpName = B.Label(w, "Name");
		s.force = B.Label(w, "Power");
		s.frate = B.Label(w, "FireRate");
		s.reload = B.Label(w, "Reload");
		s.clips = B.Label(w, "Clips");
		s.capacity = B.Label(w, "Capacity");
		s.equipBtn = B.Button(w, "EquipButton");
		s.equip = B.Label(w, "Equiped", "EQUIPPED").gameObject;
		s.watch = B.Button(w, "Watch");
		s.tryGun = B.Button(w, "TryGun");
		B.Label(s.tryGun, "WatchCount");
		B.Label(s.tryGun, "WatchedCount");
		s.unlockButton = B.Button(w, "UnlockButton");
		B.Label(s.unlockButton, "Price");
		s.buyClips = B.Button(w, "BuyClipsButton");
		s.clipPrice = B.Label(s.buyClips, "ClipPrice");

		GameObject d = s.defense = B.Obj(p, "DefenseTab");
		B.Buttons(d, "", "Add", "Reduce", "BuyM", "Upgrade", "FreeD", "FreeM");
		s.medicalCount = B.Label(d, "MedkitCount", "1");
		s.medicalPrice = B.Label(d, "MedkitPrice");
		s.defensePoint = B.Label(d, "Defense");
		s.inputCoins = B.Label(d, "InputCoins");
		s.updateToNeed = B.Label(d, "UpgradeTo");
		s.avoidAd = B.Label(d, "AvoidAd");
		s.effectPos = B.Obj(d, "EffectPos").transform;

		s.set = B.Obj(p, "SetTab");
		s.sensitivity = B.Slider(s.set, "Sensitivity", s, "OnSSliderChange");
		s.sensitivityV = B.Label(s.set, "Sensitivity/Value");
		s.smoothSpeedSlider = B.Slider(s.set, "SmoothSpeed", s, "OnSSliderChange2");
		s.smoothSpeedLabel = B.Label(s.set, "SmoothSpeed/Value");

		Aesw(ui, p);
	}

	// The equip/weapon/shop/upgrade screens (AESWComm's tabs), shown inside the store panel; their
	// buttons reach the screens through NGUI's onClick (BtnClick sets the name first).
	static void Aesw(GameObject ui, GameObject store)
	{
		GameObject bar = B.Obj(store, "AESW");
		AESWComm comm = B.Add<AESWComm>(ui, "AESWComm");
		Wire(bar, comm, "CommBtnResponse", "0Equip", "1Weapon", "2Shop", "3Nature");
		B.Add<CommonUI>(ui, "CommonUI").coins = B.Label(bar, "Coins");

		EquipUI eq = B.Add<EquipUI>(ui, "EquipUI");
		GameObject e = eq.equipObj = Inactive(B.Obj(bar, "Equip"));
		string[] slots = { "0Glove", "1Bulletproof", "2Item1", "3Item2", "4Item3", "5MainWeapon", "6SubWeapon" };
		Wire(e, eq, "EuipeBtnResponse", slots);
		eq.equipProps = new Transform[slots.Length];
		for (int i = 0; i < slots.Length; i++) {
			eq.equipProps[i] = B.Obj(e, slots[i]).transform;
			B.Add<UISprite>(e, slots[i] + "/prop");
			B.Label(e, slots[i] + "/Label", "none");
		}
		GameObject item = B.Obj(e, "Items/Item");
		eq.propItemTran = item.transform;
		B.Add<UISprite>(item, "Mine");
		foreach (string n in new[] { "Num", "Title", "desc", "price", "buycount", "equip" })
			B.Label(item, n);
		Wire(item, eq, "EuipeBtnResponse", "ButtonBuy", "ButtonEquip");

		WeaponUI wu = B.Add<WeaponUI>(ui, "WeaponUI");
		GameObject w = wu.weaponObj = Inactive(B.Obj(bar, "Weapons"));
		GameObject list = B.Obj(w, "List", typeof(UIGrid), typeof(UIScrollView));
		wu.wpParent = list.transform;
		wu.uiGrid = list.GetComponent<UIGrid>();
		wu.uiScrollView = list.GetComponent<UIScrollView>();
		GameObject wp = Wire(list, wu, "WeaponBtnResponse", "WeaponItem")[0];
		wp.AddComponent<UISprite>();
		B.Add<UISprite>(wp, "GunSprite");
		wu.weapon = wp.transform;
		string[] types = { "0All", "1HeavyWeapon", "2Pace", "3Scatter", "4Snipe", "5HandGun", "6MainGun", "7SubGun" };
		GameObject[] typeBtns = Wire(w, wu, "WeaponBtnResponse", types);
		wu.wpTypeSprites = Array.ConvertAll(typeBtns, b => b.AddComponent<UISprite>());
		Wire(w, wu, "WeaponBtnResponse", "Equip", "ClipSprite", "Unlock/UnLockGold", "UpgradeBox/Upgrade");
		wu.equipBtn = B.Obj(w, "Equip");
		wu.equip = B.Label(w, "Equiped", "EQUIPPED").gameObject;
		wu.damage = B.Label(w, "Damage");
		wu.wpName = B.Label(w, "Name");
		wu.fRate = B.Label(w, "FireRate");
		wu.reload = B.Label(w, "Reload");
		wu.clipCapacity = B.Label(w, "Capacity");
		wu.clipSize = B.Label(w, "Clips");
		wu.unlockPrice = B.Label(w, "Unlock/UnLockGold/Price");
		wu.unlockYuan = B.Label(w, "Unlock/PayPrice", "pay to unlock");
		wu.upgradeTo = B.Label(w, "UpgradeBox/UpgradeTo");
		wu.upgradePrice = B.Label(w, "UpgradeBox/Price");
		wu.maxedLv = B.Label(w, "UpgradeBox/Maxed", "MAX LEVEL");
		wu.lvs = new GameObject[5];
		for (int i = 0; i < 5; i++)
			wu.lvs[i] = B.Obj(w, "Lv/" + (i + 1));
		wu.selectedWp = B.Add<UISprite>(w, "Selected");
		wu.attackSlider = B.Add<UISlider>(w, "Attack");
		wu.upgradeEf = B.Prefab("UpgradeEf").transform;

		ShopUI sh = B.Add<ShopUI>(ui, "ShopUI");
		sh.shopObj = Inactive(B.Obj(bar, "Items"));
		Wire(sh.shopObj, sh, "ShopBtnResponse", "buy1", "buy2", "buy3", "buy4");

		UpgradeUI up = B.Add<UpgradeUI>(ui, "UpgradeUI");
		GameObject u = up.upgradeUI = B.Obj(bar, "Upgrade");
		up.ts = u.AddComponent<TweenScale>();
		Wire(u, up, "QUpgradeDefenseBtnResponse", "OK");
		B.Obj(u, "Hold", typeof(UpgradeBtnClick), typeof(UIButton));
		up.leftDefenseV = B.Label(u, "Level");
		up.rightDefenseV = B.Label(u, "NextLevel");
		up.defenseSlider = B.Add<UISlider>(u, "Progress");
		up.needCoins = B.Label(u, "NeedCoins");
		up.nd = B.Label(u, "Need");
		up.tjUpgradeTo = B.Label(u, "UpgradeTo");
		up.upgradePS = new ParticleSystem[0];

		UpgradeTjUI tj = B.Add<UpgradeTjUI>(ui, "UpgradeTjUI");
		GameObject t = tj.upgradeTjUI = B.Obj(bar, "UpgradeTj");
		tj.ts = t.AddComponent<TweenScale>();
		Wire(t, tj, "UpgradeDefenseTjBtnResponse", "OK", "Tj/Unlock");
		B.Obj(t, "Upgrade/Hold", typeof(UpgradeBtnClick), typeof(UIButton));
		tj.tjObj = B.Obj(t, "Tj");
		tj.upgradeObj = B.Obj(t, "Upgrade");
		tj.gunName = B.Label(t, "Tj/Gun/Name");
		tj.gunSprite = B.Add<UISprite>(t, "Tj/Gun/Sprite");
		tj.price = B.Label(t, "Tj/Gun/Price");
		tj.leftDefenseV = B.Label(t, "Upgrade/Level");
		tj.rightDefenseV = B.Label(t, "Upgrade/NextLevel");
		tj.defenseSlider = B.Add<UISlider>(t, "Upgrade/Progress");
		tj.needCoins = B.Label(t, "Upgrade/NeedCoins");
		tj.nd = B.Label(t, "Upgrade/Need");
		tj.tjUpgradeTo = B.Label(t, "Upgrade/UpgradeTo");
		tj.upgradePS = new ParticleSystem[0];
	}

	static GameObject Inactive(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	// Buttons (BtnClick + UIButton) whose clicks also go to target.method.
	static GameObject[] Wire(GameObject root, MonoBehaviour target, string method, params string[] paths)
	{
		return Array.ConvertAll(paths, path => B.OnClick(B.Button(root, path), target, method));
	}

	// Buttons without BtnClick that only call target.method, as the Fps1 screens have them.
	static GameObject[] Fps1Buttons(GameObject root, MonoBehaviour target, params string[] paths)
	{
		return Array.ConvertAll(paths, path => B.OnClick(B.Obj(root, path), target, "OnClick"));
	}

	// The dialogs of the Menu/Store family.
	static void Screens(GameObject ui)
	{
		LevelS level = B.Add<LevelS>(ui, "LevelS");
		level.levelObj = Panel(level, "LEVEL", "Play", "Recommend", "Back");
		level.level = B.Label(level.levelObj, "Level");

		MapDlg mapDlg = B.Add<MapDlg>(ui, "MapDlg");
		GameObject m = mapDlg.mapDlgObj = Panel(mapDlg, "LOCKED MAP", "Close", "Unlock/Watch", "Unlock/Buy");
		foreach (string n in new[] { "Unlock/Title", "Unlock/Watch/Need", "Unlock/Watch/Watched", "Unlock/PassedLevel" })
			B.Label(m, n);
		B.Add<UISprite>(m, "Unlock/MapBg");

		B.Add<WpRecommend>(ui, "WpRecommend");
		B.Add<DefenseUI>(ui, "DefenseUI");
		B.Add<StartGift>(ui, "StartGift");

		RecommendUI r = B.Add<RecommendUI>(ui, "RecommendUI");
		GameObject p = r.recommendUIObj = Panel(r, "RECOMMENDED", "Play", "Buy", "Watch", "Back");
		r.loading = B.Label(p, "Loading", "Loading...").gameObject;
		r.loading.SetActive(false);
		r.mainWp = B.Obj(p, "Wp1").transform;
		r.subWp = B.Obj(p, "Wp2").transform;
		r.recommand = B.Obj(p, "Recommand").transform;
		r.recommandWp = B.Obj(p, "Recommand/Wp").transform;
		foreach (Transform holder in new[] { r.mainWp, r.subWp, r.recommandWp })
			foreach (string gun in guns)
				Inactive(B.Obj(holder.gameObject, gun));
		B.Obj(p, "Wp1/none");
		B.Obj(p, "Wp2/none");
		r.mainWpName = B.Label(p, "Wp1/Name");
		r.subWpName = B.Label(p, "Wp2/Name");
		r.recommandWpName = B.Label(p, "Recommand/Name");
		r.price = B.Label(p, "Recommand/Price");
		r.watchVideo = B.Label(p, "Recommand/WatchVideo");
		r.watchedVideo = B.Label(p, "Recommand/WatchedVideo");
		r.force = B.Label(p, "Recommand/Power");
		r.frate = B.Label(p, "Recommand/FireRate");
		r.reload = B.Label(p, "Recommand/Reload");
		r.capacity = B.Label(p, "Recommand/Capacity");

		GuideMenu guide = B.Add<GuideMenu>(ui, "GuideMenu");
		guide.guideMenuObj = Panel(guide, "GUIDE");
		string[] steps = { "guide1/Defense", "guide2/BuyM", "guide2/Upgrade", "guide3/Weapon", "guide4/LW8",
			"guide4/BuyClipsButton", "guide5/TabMap", "guide6/Map1", "guide7/Play" };
		foreach (string step in steps) {   // guides 2 and 4 show their two steps one at a time
			GameObject b = B.Button(guide.guideMenuObj, step);
			B.Label(b, "Hint", "TAP HERE");
			b.SetActive(!step.StartsWith("guide2") && !step.StartsWith("guide4"));
			Inactive(b.transform.parent.gameObject);
		}

		LoadingToPlay toPlay = B.Add<LoadingToPlay>(ui, "LoadingToPlay");
		toPlay.go = Panel(toPlay, "LOADING");
		toPlay.slider = B.Add<UISlider>(toPlay.go, "Bar");
	}

	static void MenuFps1(GameObject ui)
	{
		MenuFps1 menu = B.Add<MenuFps1>(ui, "MenuFps1");
		menu.menuFps1 = Panel(menu, "MAIN MENU");
		Fps1Buttons(menu.menuFps1, menu, "PlayBtn", "ShopBtn", "SettingBtn", "MoreBtn", "ExitBtn", "ShareBtn", "RateBtn");
	}

	static void LevelInfoFps1(GameObject ui)
	{
		LevelInfoFps1 info = B.Add<LevelInfoFps1>(ui, "LevelInfoFps1");
		info.levelInfo = Panel(info, "LEVEL INFO");
		Fps1Buttons(info.levelInfo, info, "PlayBtn", "CloseBtn");
		info.task = B.Label(info.levelInfo, "Task");
		info.task2 = B.Label(info.levelInfo, "Task2");
		info.slider = B.Add<UISlider>(info.levelInfo, "Progress");
	}

	static void ExitFps1(GameObject ui)
	{
		ExitFps1 exit = B.Add<ExitFps1>(ui, "ExitFps1");
		exit.exitFps1 = Panel(exit, "EXIT?");
		Fps1Buttons(exit.exitFps1, exit, "Exit", "Rate", "Close");
	}

	static void PlayRateFps1(GameObject ui)
	{
		PlayRateFps1 rate = B.Add<PlayRateFps1>(ui, "PlayRateFps1");
		rate.playRateFps1 = Panel(rate, "RATE US", "Close", "Rate");
	}

	static void StoreFps1(GameObject ui)
	{
		StoreFps1 s = B.Add<StoreFps1>(ui, "StoreFps1");
		GameObject p = s.storeFps1 = Panel(s, "STORE");
		string[] tabs = { "LevelBtn", "weaponBtn", "ShopBtn", "rankBtn", "SettingBtn" };
		GameObject[] tabBtns = Fps1Buttons(p, s, Array.ConvertAll(tabs, t => "Tabs/" + t));
		s.mapBtn = tabBtns[0].transform;
		s.wpBtn = tabBtns[1].transform;
		s.shopBtn = tabBtns[2].transform;
		s.rankBtn = tabBtns[3].transform;
		s.setBtn = tabBtns[4].transform;
		s.selectedTab = Array.ConvertAll(tabBtns, b => B.Obj(b, "Selected").transform);
		Fps1Buttons(p, s, "Tabs/ExitBtn", "Tabs/CoinsBtn", "Tabs/FreeCoinsBtn");
		s.coins = B.Label(p, "Tabs/Coins");

		GameObject m = s.mapFps1 = B.Obj(p, "LevelTab");
		s.maps = new Transform[5];
		for (int i = 0; i < 5; i++) {
			GameObject mission = Fps1Buttons(m, s, "Maps/mission0" + (i + 1))[0];
			s.maps[i] = B.Obj(mission, "Selected").transform;
			B.Label(mission, "lock COIN/Result");
		}
		string[] modes = { "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn" };
		GameObject[] modeBtns = Fps1Buttons(m, s, Array.ConvertAll(modes, n => "Modes/" + n));
		s.selectModes = Array.ConvertAll(modeBtns, b => B.Obj(b, "Selected").transform);
		s.modes = Array.ConvertAll(modeBtns, b => b.transform);
		s.modeDesc = B.Label(m, "ModeDesc");
		Fps1Buttons(m, s, "PlayBtn", "ACBtn", "DHModeBtn", "Map1/Map1Mode1", "Map1/Map1Mode2", "Map1/Map1Mode3");
		s.level = B.Obj(m, "Levels").transform;
		for (int i = 1; i <= 9; i++) {
			GameObject lv = Fps1Buttons(s.level.gameObject, s, "Level" + i)[0];
			B.Label(lv, "Num1");
			B.Add<UISprite>(lv, "Background");
			for (int j = 1; j <= 3; j++)
				B.Obj(lv, "Stars" + j);
		}
		s.lr = B.Obj(m, "Pages").transform;
		Fps1Buttons(s.lr.gameObject, s, "PreBtn", "NextBtn");
		s.gangsterAndAiSet = B.Obj(m, "EnemySet").transform;
		Fps1Buttons(s.gangsterAndAiSet.gameObject, s, "Add", "Reduce");
		s.eCount = B.Label(s.gangsterAndAiSet.gameObject, "EnemyCount");
		s.eAiSlider = B.Slider(s.gangsterAndAiSet.gameObject, "AI", s, "AiSliderChange");
		s.slider = B.Add<UISlider>(m, "Progress");
		s.slider.gameObject.SetActive(false);

		GameObject w = s.wpFps1 = B.Obj(p, "WeaponTab");
		s.wpName = B.Label(w, "Name");
		s.weapon = B.Add<UISprite>(w, "Sprite");
		s.power = B.Label(w, "Power");
		s.frate = B.Label(w, "FireRate");
		s.price = B.Label(w, "Price");
		s.clips = B.Label(w, "Clips");
		GameObject[] wb = Fps1Buttons(w, s, "BuyBtn", "BuyClipBtn", "EquipBtn");
		s.buyBtn = wb[0];
		s.buyClipBtn = wb[1];
		s.equipBtn = wb[2];
		s.clipPrice = B.Label(wb[1], "ClipPrice");
		s.equip = B.Label(w, "Equiped", "EQUIPPED").gameObject;
		s.wpList = new Transform[12];
		for (int i = 0; i < s.wpList.Length; i++) {
			GameObject entry = Fps1Buttons(w, s, "List/WeaponW" + (i + 1))[0];
			s.wpList[i] = entry.transform;
			B.Label(entry, "Name");
			B.Label(entry, "Price/Price");
			B.Add<UISprite>(entry, "Sprite");
			B.Obj(entry, "lock");
		}

		s.shopFps1 = B.Obj(p, "ShopTab");
		s.wVFreeCoinsBtn = Fps1Buttons(s.shopFps1, s, "WVFreeCoinsBtn")[0];

		GameObject set = s.setFps1 = B.Obj(p, "SetTab");
		s.sensitivity = B.Slider(set, "Sensitivity", s, "SensitivityChange");
		s.sensitivityValue = B.Label(set, "Sensitivity/Value");
		s.smoothSpeedSlider = B.Slider(set, "SmoothSpeed", s, "SmoothSpeedChange");
		s.smoothSpeedLabel = B.Label(set, "SmoothSpeed/Value");
		s.defense = B.Label(set, "Defense");
		s.input = B.Label(set, "Input", "100");
		Fps1Buttons(set, s, "Upgrade");

		GameObject rank = s.rankFps1 = B.Obj(p, "RankTab");
		s.levelModes = Labels(rank, "Map{0}/BombLevel", 4);
		s.hostageModes = Labels(rank, "Map{0}/HostageLevel", 4);
		s.customModes = Labels(rank, "Map{0}/CompetitiveWins", 4);
	}
}
