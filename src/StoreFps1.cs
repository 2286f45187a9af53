/*
 * Drives the menu's store panels. One click handler routes every NGUI button, by its GameObject
 * name, to actions that switch panels, buy weapons, clips, maps and defense through Shop.Buy,
 * change mode, page or level, and start loading. Each Show method sets GameR.gameState, enables
 * one sub-panel under storeFps1, marks the matching tab and refreshes labels from the GameR
 * managers and PlayerRManager.player. Start must run before ShowWp, because it measures the sprite
 * scale that ShowWp reuses. Pressing Play starts an async load that is held back from activating;
 * OnGUI tracks its progress while the state is PROGRESS and releases activation once it reaches
 * 0.9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoreFps1 : MonoBehaviour
{
    /// <summary>
    /// Name of the scene to load. loadScene overwrites it with "map" followed by the current map
    /// index, so index 3 gives "map3".
    /// </summary>
    public static string LScene = "map";
    /// <summary>
    /// Number of level buttons per page. Level numbers are offset by levelCount * curPage, so page
    /// 1 shows levels 10 to 18. The Map1Mode branches declare locals with the same name, which hide
    /// this field.
    /// </summary>
    private int levelCount = 9;
	/// <summary>
	/// Static handle to this instance, set in Start; it is null until Start has run.
	/// </summary>
	public static StoreFps1 storeScript;
    /// <summary>
    /// Root of all store panels; every Show method enables it and HideAll disables it.
    /// </summary>
    public GameObject storeFps1;
    /// <summary>
    /// wpFps1 through rankFps1 are the weapon, shop, settings, map/level and ranking panels; each
    /// Show method enables one of them and disables the rest.
    /// </summary>
    public GameObject wpFps1;
    public GameObject shopFps1;
    public GameObject setFps1;
    public GameObject mapFps1;
    public GameObject rankFps1;

    public Transform wpBtn;
    public Transform shopBtn;
    public Transform setBtn;
    public Transform mapBtn;
    public Transform rankBtn;

	/// <summary>
	/// Highlight objects indexed by tab, as the Show methods use them: 0 level, 1 weapon, 2 shop, 3
	/// rank, 4 setting.
	/// </summary>
	public Transform[] selectedTab;
	
    /// <summary>
    /// Coin balance label, refreshed from PlayerRManager.player.coins by most Show methods and by
    /// updateStoreFps1.
    /// </summary>
    public UILabel coins;

    // Use this for initialization
    void Start()
    {
        // Records the ratio between the preview widget's designed size and one reference sprite's
        // atlas size, so ShowWp can size every weapon sprite with the same ratio. For example, a
        // 200-wide widget over a 100-wide sprite gives 2, and a 150-wide sprite is then drawn 300
        // wide.
        wpScaleX = weapon.localSize.x / weapon.atlas.GetSprite("1AK47").width;
        wpScaleY = weapon.localSize.y / weapon.atlas.GetSprite("1AK47").height;
	    storeScript = this;
		// Starts with every panel hidden; the menu opens one through the Show methods.
		HideAll();
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Public refresh of the coin label for when the balance changes without a Show method being
    /// called.
    /// </summary>
    public void updateStoreFps1()
    {
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Highlight objects for the map slots. Entry i is shown only when the current map index is i +
    /// 1, and its parent must hold a "lock COIN" child with a "Result" label.
    /// </summary>
    public Transform[] maps;
    //地图多模式显示
    public Transform[] selectModes;
    public Transform[] modes;
    //选择武器
    public UILabel wpName;
    /// <summary>
    /// Weapon preview sprite; ShowWp rescales its width and height for each weapon using wpScaleX
    /// and wpScaleY.
    /// </summary>
    public UISprite weapon;
    public UILabel power;
    public UILabel frate;
    public UILabel price;
    /// <summary>
    /// Buy and price are shown only for locked weapons, and buy-clip and equip only for owned ones;
    /// ShowWp sets these toggles.
    /// </summary>
    public GameObject buyBtn;
		public GameObject buyClipBtn;
		public UILabel clipPrice;
    public GameObject equipBtn;
    public GameObject equip;
		public UILabel clips;
    /// <summary>
    /// Weapon list entries. Entry i describes the weapon with index i and must contain children
    /// named Name, Price (with a Price label inside), Sprite and lock.
    /// </summary>
    public Transform[] wpList;
    /// <summary>
    /// Set once in Start and reused by every ShowWp call.
    /// </summary>
    private float wpScaleX;
    private float wpScaleY;

    //游戏设置
    public UISlider smoothSpeedSlider;
    public UILabel smoothSpeedLabel;
    /// <summary>
    /// A slider value v maps to sensitivity (v + 0.01) * 2, so 0 gives 0.02 and 1 gives 2.02;
    /// ShowSetting applies the inverse.
    /// </summary>
    public UISlider sensitivity;
    public UILabel sensitivityValue;

    public UILabel defense;
    /// <summary>
    /// Text typed for the defense upgrade. int.Parse throws on empty or non-numeric text, so the
    /// Upgrade click then stops before any purchase is made.
    /// </summary>
    public UILabel input;
    //游戏进度
    public UILabel[] levelModes;
    /// <summary>
    /// ShowRank fills entries 0 to 3 of levelModes, hostageModes and customModes, so each array
    /// needs at least four entries.
    /// </summary>
    public UILabel[] customModes;
    public UILabel[] hostageModes;

	public GameObject wVFreeCoinsBtn;
    /// <summary>
    /// Shared click handler for every NGUI button on this panel. It reads UIButton.current to find
    /// which button fired and branches on its GameObject name, so renaming a button in the scene
    /// disconnects it without any error. Unless a branch clears bPlayMusic or returns early, the
    /// generic click sound plays at the end.
    /// </summary>
    public void OnClick()
    {
        // Ignores every click while a scene is loading, so no purchase or panel switch can
        // interfere with the pending load.
        if (GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        bool bPlayMusic = true;
        string btnName = UIButton.current.gameObject.name;

        if (btnName == "ACBtn") //取得解锁关卡
        {
            // Takes the highest of 30% of CWin and the BreakBomb and HostageRescue levels across
            // five maps. For example, a CWin of 10 gives 3, and a bomb level of 4 then wins.
            int maxLevel = 0;
            for (int i = 0; i < 5; i++)
            {
                // getCTJ takes the 1-based map number i + 1 and is called before CWin is read,
                // while the mode manager calls take the 0-based index i.
                PlayerRManager.player.getCTJ(i + 1);
                if (maxLevel < (int)(PlayerRManager.player.CWin * 0.3f)) //将3、激战模式的通过关卡数的30%，与2、爆破模式、1、救人模式的最高解锁级数进行比较，取较大值
                    maxLevel = (int)(PlayerRManager.player.CWin * 0.3f);
                int bombLevel = GameR.modeManager.getBombBreakModeLevel(i);
                if (maxLevel < bombLevel)
                    maxLevel = bombLevel;
                int hostageLevel = GameR.modeManager.getHostageRescueModeLevel(i);
                if (maxLevel < hostageLevel)
                    maxLevel = hostageLevel;
            }
        }
        if (btnName == "DHModeBtn")
        {
        }
        else if (btnName == "ExitBtn")
        {
            // Closes every store panel and hands control back to the main menu.
            HideAll();
            MenuFps1.menuScript.ShowMenu();
        }
        else if (btnName == "weaponBtn")
        {
            ShowWp();
        }
        else if (btnName == "ShopBtn")
        {
            ShowShop();
        }
        else if (btnName == "LevelBtn")
        {
            ShowLevel(false);
        }
        else if (btnName == "SettingBtn")
        {
            ShowSetting();
        }
        else if (btnName == "rankBtn")
        {
            ShowRank();
        }
        else if (btnName == "CoinsBtn")
        {
            ShowShop();
        }
        else if (btnName == "FreeCoinsBtn")
        {
            // In the Windows editor this button adds 10,000,000 coins directly and returns before
            // the click sound; on every other platform it shows a reward ad.
            if(Application.platform== RuntimePlatform.WindowsEditor)
            {
                PlayerRManager.player.setCoins(PlayerRManager.player.coins + 10000000);
                return;
            }
            AdsManager.ShowRewardAds();
        }
		else if (btnName == "WVFreeCoinsBtn")
		{
			AdsManager.ShowRewardAds();
		}
		else if (btnName == "PlayBtn")
        {
            // Hostage rescue first opens a level-info panel; the other modes start the async load
            // at once and switch to the progress state.
            if (GameR.modeManager.curMode == GameMode.HostageRescue)
            {
                LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
            }
            else
            {
                // StartCoroutine runs loadScene up to its first yield before ShowProgressUI sets
                // PROGRESS, so GameR.async is already assigned when OnGUI starts reading it.
                StartCoroutine(loadScene());
                ShowProgressUI();
            }
        }
        else if (btnName == "mission01")
        {
	        // Mission buttons set the 1-based current map index; maps 1 and 2 skip the unlock
	        // check.
	        GameR.mapManager.SetCurMapIndex(1);
	        ShowLevel(false);
        }
        else if (btnName == "mission02")
        {
            GameR.mapManager.SetCurMapIndex(2);
            ShowLevel(false);
        }
        else if (btnName == "mission03")
        {
            // GetMapByIndex takes the 0-based index, so index 2 is the map that becomes current
            // index 3. A locked map is bought at its price and marked active only when Shop.Buy
            // returns more than zero; otherwise nothing changes and the panel is not redrawn.
            MapR map1 = GameR.mapManager.GetMapByIndex(2);
            if(map1.Active){
                GameR.mapManager.SetCurMapIndex(3);
                ShowLevel(false);
            }
            else if(Shop.Buy(1, (int)map1.price, true) > 0)
            {
                GameR.mapManager.SetCurMapIndex(3);
                map1.Active = true;
                ShowLevel(false);
            }
        }
        else if (btnName == "mission04")
        {
            // Same unlock flow as mission03, for 0-based map 3 and current index 4.
            MapR map1 = GameR.mapManager.GetMapByIndex(3);
            if(map1.Active){
                GameR.mapManager.SetCurMapIndex(4);
                ShowLevel(false);
            }
            else if(Shop.Buy(1, (int)map1.price, true) > 0)
            {
                GameR.mapManager.SetCurMapIndex(4);
                map1.Active = true;
                ShowLevel(false);
            }
        }
        else if (btnName == "mission05")
        {
            // Same unlock flow, for 0-based map 4 and current index 5.
            MapR map1 = GameR.mapManager.GetMapByIndex(4);
            if(map1.Active){
                GameR.mapManager.SetCurMapIndex(5);
                ShowLevel(false);
            }
            else if(Shop.Buy(1, (int)map1.price, true) > 0)
            {
                GameR.mapManager.SetCurMapIndex(5);
                map1.Active = true;
                ShowLevel(false);
            }
        }
        else if (btnName == "PreBtn")
        {
            // Keeps the page at 0 or above; NextBtn increments without any check.
            if (curPage <= 0)
            {
                return;
            }
            curPage--;
            ShowLevel(false);
        }
        else if (btnName == "NextBtn")
        {
            curPage++;
            ShowLevel(false);
        }
        else if (btnName == "BuyBtn")
        {
            // Clears bPlayMusic because this branch plays its own purchase sound.
            bPlayMusic = false;
            GameSoundResR.gameSoundRes.PlayBuyBullet();
            WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
            // Success is a positive return from Shop.Buy. The weapon is then unlocked and equipped
            // at once, and the panel is redrawn.
            if (Shop.Buy(1, wr.price, true) > 0)
            {
                wr.setActive(true);
                GameR.weaponManager.EquipeGun(curWp);
                ShowWp();
            }
        }
		else if(btnName == "BuyClipBtn")
		{
			WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
			// Clips can only be bought for an owned weapon; for any other weapon a message is
			// shown instead.
			if(!wr.active)
			{
                ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return;
			}
			int total = wr.getClipPrice();
			// Requests 5 clips at the unit cost from getClipPrice and adds whatever count Shop.Buy
			// returns. A return of zero or less leaves the clip count unchanged.
			int b = Shop.Buy(5, total, true);
			if(b > 0)
			{
				wr.setClips(wr.clips + b);
                ShowWp();
				GameR.gameSoundRes.PlayBuyBullet();
			}
		}
        else if (btnName == "EquipBtn")
        {
            bPlayMusic = false;
            GameSoundResR.gameSoundRes.PlayEquip();
            GameR.weaponManager.EquipeGun(curWp);
            ShowWp();
        }
        else if (btnName == "Upgrade")
        {
            // The typed amount is bought at a unit price of 1, and the returned count is added to
            // defense. For example, input 50 with a return of 50 raises defense by 50. Zero or
            // negative input does nothing.
            int selectDefense = int.Parse(input.text);
            if (selectDefense > 0)
            {
                int defense = Shop.Buy(selectDefense, 1, true);
                if (defense > 0)
                {
                    PlayerRManager.player.setDefense(PlayerRManager.player.defense + defense);
                    ShowSetting();
                }
            }
        }
        else if (btnName == "02BreakBombBtn")
        {
            // Mode buttons store the mode and redraw the level panel, which then shows either the
            // level grid or the enemy-count and AI controls.
            GameR.modeManager.setCurMode(GameMode.BreakBomb);
            ShowLevel(false);
        }
        else if (btnName == "03RescueHostageBtn")
        {
            GameR.modeManager.setCurMode(GameMode.HostageRescue);
            ShowLevel(false);
        }
        else if (btnName == "01CompetitiveBtn")
        {
            GameR.modeManager.setCurMode(GameMode.CompetitiveMode);
            ShowLevel(false);
        }
        else if (btnName == "Add")
        {
            GangsterQModeManager.eCount++;
            eCount.text = "" + GangsterQModeManager.eCount;
        }
        else if (btnName == "Reduce")
        {
            // Keeps the enemy count at 2 or more; a press at 2 returns before the click sound
            // plays.
            if (GangsterQModeManager.eCount <= 2)
            {
                return;
            }
            GangsterQModeManager.eCount--;
            eCount.text = "" + GangsterQModeManager.eCount;
        }
        else if (btnName == "Map1Mode1")
        {
            // Parses the map number from the parent's name, so a parent named "Map3" gives 3. Any
            // other parent name makes int.Parse throw.
            int levelCount = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty)); //得到当前关卡
        }
        else if (btnName == "Map1Mode2")
        {
			int levelCount = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty)); //得到当前关卡
			PlayerRManager.player.getCTJ(levelCount);
        }
        else if (btnName == "Map1Mode3")
        {
            int levelCount = int.Parse(UIButton.current.transform.parent.name.Replace("Map", string.Empty)); //得到当前关卡
        }
        else if (btnName.StartsWith("Level"))
        {
            // Button "LevelN" on page p selects level N + 9 * p, so Level2 on page 1 is level 11.
            int level = int.Parse(btnName.Replace("Level", "")) + levelCount * curPage;
            Debug.Log("level:" + level);
            // A level is selectable only up to the unlocked level for the current map in the
            // current mode. Competitive mode keeps the default of 1.
            int nModeLevel = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    nModeLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.HostageRescue:
                    nModeLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.CompetitiveMode:
                    break;
            }
            if (level <= nModeLevel)
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        BreakBombModeManager.curSelectLevel = level;
                        break;
                    case GameMode.HostageRescue:
                        HostageRescueModeManager.curSelectLevel = level;
                        break;
                    case GameMode.CompetitiveMode:
                        break;
                }
                // Redraws with true so ShowMapsInfo keeps the level just chosen instead of
                // resetting it to the highest unlocked level.
                ShowLevel(true);
            }
        }
        else if (btnName.StartsWith("WeaponW"))
        {
            // Button "WeaponWN" selects the 0-based weapon N - 1, so WeaponW1 is weapon 0.
            curWp = int.Parse(btnName.Replace("WeaponW", "")) - 1;
            ShowWp();
        }

        if (bPlayMusic)
        {
            GameSoundResR.gameSoundRes.ButtonClick();
        }
    }
    /// <summary>
    /// 0、关卡
    /// 1、武器
    /// 2、商店
    /// 3、排行
    /// 4、设置
    /// </summary>
	private void ShowSelectedTab(int tabIndex)
	{
		// Enables only the highlight at tabIndex; an index outside the array hides all of them.
		for(int i = 0; i < selectedTab.Length; i++)
		{
			if(i == tabIndex)
			{
				selectedTab[i].gameObject.SetActive(true);
			}
			else
			{
				selectedTab[i].gameObject.SetActive(false);
			}
		}
	}

    /// <summary>
    /// 0-based index of the weapon in the preview. It starts at 0 and keeps its value across panel
    /// switches.
    /// </summary>
    private int curWp;//武器编号
    public void ShowWp()
    {
        // The weapon and rank panels both use the WEAPON state.
        GameR.gameState = GameState.WEAPON;

        storeFps1.SetActive(true);
        wpFps1.SetActive(true);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        ShowSelectedTab(1);
        WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
        wpName.text = "" + wr.name;
        weapon.spriteName = wr.spriteName;
        power.text = "" + wr.attackPower;
        frate.text = "" + wr.FRATES;
		clips.text = "" + wr.clips;
        // Keeps each weapon sprite at the same scale relative to its atlas size as the reference
        // sprite measured in Start.
        weapon.width = (int)(wpScaleX * weapon.atlas.GetSprite(weapon.spriteName).width);
        weapon.height = (int)(wpScaleY * weapon.atlas.GetSprite(weapon.spriteName).height);
        if (wr.active)
        {
            buyBtn.gameObject.SetActive(false);
            price.gameObject.SetActive(false);

			buyClipBtn.SetActive(true);

			// Shows the cost of five clips, matching the 5 clips that BuyClipBtn requests.
			clipPrice.text = "" + (5 * wr.clipPrice);

            // An owned weapon shows either the equipped marker or the equip button, never both.
            if (GameR.weaponManager.CheckCurGunEquiped(curWp))
            {
                equip.SetActive(true);
                equipBtn.SetActive(false);
            }
            else
            {
                equip.SetActive(false);
                equipBtn.SetActive(true);
            }

        }
        else
        {
			buyClipBtn.SetActive(false);
			
			buyBtn.SetActive(true);

			price.text = "" + wr.price;
            price.gameObject.SetActive(true);
            equip.SetActive(false);
            equipBtn.SetActive(false);
        }
        // Redraws the whole list after the preview is filled, reusing wr. Owned weapons hide their
        // price, and only the selected entry shows its lock child.
        for (int i = 0; i < wpList.Length; i++)
        {
            wr = GameR.weaponManager.GetWeapon(i);
            UILabel name = wpList[i].Find("Name").GetComponent<UILabel>();
            name.text = wr.name;
            Transform trPrice = wpList[i].Find("Price");
            UILabel price = trPrice.Find("Price").GetComponent<UILabel>();
            if (wr.active)
            {
                trPrice.gameObject.SetActive(false);
            }
            else
            {
                price.text = "" + wr.price;
                trPrice.gameObject.SetActive(true);
            }

            UISprite sprite = wpList[i].Find("Sprite").GetComponent<UISprite>();
            Transform trLock = wpList[i].Find("lock");
            if (curWp == i)
            {
                trLock.gameObject.SetActive(true);
            }
            else
            {
                trLock.gameObject.SetActive(false);
            }
        }
        coins.text = "" + PlayerRManager.player.coins;
    }
    public void ShowRank()
    {
        GameR.gameState = GameState.WEAPON;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(true);

        ShowSelectedTab(3);


        // Fills four rows, one per map, using index i for the mode levels and i + 1 for getCTJ,
        // the same pattern as the ACBtn branch.
        for (int i = 0; i < 4; i++)
        {
            levelModes[i].text = "" + GameR.modeManager.getBombBreakModeLevel(i);
            hostageModes[i].text = "" + GameR.modeManager.getHostageRescueModeLevel(i);
            PlayerRManager.player.getCTJ(i + 1);
            customModes[i].text = "" + PlayerRManager.player.CWin;
        }
    }
    public void ShowShop()
    {
        GameR.gameState = GameState.SHOP2;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(true);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        ShowSelectedTab(2);
        coins.text = "" + PlayerRManager.player.coins;
    }
    private void ShowSelectedMode(int modeIndex)
    {
        // Shows only the mode section at modeIndex; ShowMode uses 0 for competitive, 1 for bomb
        // and 2 for hostage.
        for (int i = 0; i < selectModes.Length; i++)
        {
            if (i == modeIndex)
            {
                selectModes[i].gameObject.SetActive(true);

            }
            else
            {
                selectModes[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// level and lr are shown together, and only in the BreakBomb and HostageRescue modes;
    /// ShowMapsInfo looks up its Level1 to Level9 buttons under level.
    /// </summary>
    public Transform level;

    public Transform lr;

    public Transform gangsterAndAiSet;
    public UILabel modeDesc;

    /// <summary>
    /// Zero-based page of the level grid, shared by the Level buttons and ShowMapsInfo.
    /// </summary>
    private int curPage = 0;
    public void ShowMode()
    {
        // A mode not listed here leaves the mode section and its description unchanged.
        switch (GameR.modeManager.curMode)
        {
            case GameMode.BreakBomb:
                ShowSelectedMode(1);
                modeDesc.text = "CHOOSE LEVEL";
                break;
            case GameMode.HostageRescue:
                modeDesc.text = "CHOOSE LEVEL";
                ShowSelectedMode(2);
                break;
            case GameMode.CompetitiveMode:
                modeDesc.text = "SET COUNT AND AI";
                ShowSelectedMode(0);
                break;
        }
    }
    /// <summary>
    /// With bSelectedLevel false, the selection resets to the highest unlocked level; with true,
    /// the level stored in the mode manager is kept.
    /// </summary>
    public void ShowLevel(bool bSelectedLevel)
    {
        ShowMode();
        GameR.gameState = GameState.LEVEL;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(true);
        rankFps1.SetActive(false);
        ShowSelectedTab(0);

        // GetMapByIndex(i) is 0-based while curMapIndex is 1-based, so slot 0 is highlighted when
        // the index is 1. Locked maps show their coin price on the overlay.
        for (int i = 0; i < maps.Length; i++)
        {
            if (GameR.mapManager.curMapIndex == i + 1)
            {
                maps[i].gameObject.SetActive(true);
            }
            else
            {
                maps[i].gameObject.SetActive(false);
            }
            MapR map1 = GameR.mapManager.GetMapByIndex(i);
            Transform lockCoin = maps[i].parent.Find("lock COIN");
            if (map1.Active)
            {
                lockCoin.gameObject.SetActive(false);
            }
            else
            {
                lockCoin.gameObject.SetActive(true);
                UILabel price = lockCoin.Find("Result").GetComponent<UILabel>();
                price.text = "" + map1.price;
            }
        }
        switch (GameR.modeManager.curMode)
        {
            case GameMode.BreakBomb:
            case GameMode.HostageRescue:
                gangsterAndAiSet.gameObject.SetActive(false);
                lr.gameObject.SetActive(true);
                level.gameObject.SetActive(true);
                ShowMapsInfo(bSelectedLevel);
                break;
            case GameMode.CompetitiveMode:
                gangsterAndAiSet.gameObject.SetActive(true);
                level.gameObject.SetActive(false);
                lr.gameObject.SetActive(false);
                ShowAiAndECount();
                break;
        }
        coins.text = "" + PlayerRManager.player.coins;
    }
    private void ShowMapsInfo(bool bSelectedLevel)
    {
        // Draws the nine level buttons of the current page. Each button is tinted as unlocked,
        // locked or selected, and unlocked buttons show up to three stars.
        for (int buttonIndex = 0; buttonIndex < levelCount; buttonIndex++)
        {
            // For example, page 2 with button 4 (buttonIndex = 3) shows level 2 * 9 + 3 + 1 = 22.
            int levelNum = curPage * levelCount + buttonIndex + 1;

            UILabel num1 = level.Find("Level" + (buttonIndex + 1)).Find("Num1").GetComponent<UILabel>();
            num1.text = "" + levelNum;
            UISprite sprite = level.Find("Level" + (buttonIndex + 1)).Find("Background").GetComponent<UISprite>();
            Transform star1 = level.Find("Level" + (buttonIndex + 1)).Find("Stars1");
            Transform star2 = level.Find("Level" + (buttonIndex + 1)).Find("Stars2");
            Transform star3 = level.Find("Level" + (buttonIndex + 1)).Find("Stars3");

            // The unlocked level is recomputed on every pass from the current map and mode;
            // competitive mode keeps 1.
            int nModeLevel = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    nModeLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.HostageRescue:
                    nModeLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.CompetitiveMode:
                    break;
            }
            Debug.Log("modelevelmodelevelmodelevelmodelevelmodelevel:" + nModeLevel);
            // A level at or below the unlocked level gets the unlocked tint and its star count
            // from getStars. A star count outside 0 to 3 leaves the stars as they were.
            if (nModeLevel >= levelNum)
            {
                Color c;
                c.a = 0.858823538f;
                c.r = 0.2196078f;
                c.g = 1f;
                c.b = 0.2196078f;
                sprite.color = c;

                int stars = GameR.modeManager.getStars(GameR.modeManager.curMode, (GameR.mapManager.curMapIndex - 1), levelNum);
                switch (stars)
                {
                    case 0:
                        star1.gameObject.SetActive(false);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false);
                        break;
                    case 1:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false);
                        break;
                    case 2:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(false);
                        break;
                    case 3:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(true);
                        break;
                }
            }
            else
            {
                // A locked level gets an equal-channel grey tint, and all its stars are hidden.
                Color c;
                c.a = 0.858823538f;
                c.r = 0.2196078f;
                c.g = 0.2196078f;
                c.b = 0.2196078f;
                sprite.color = c;
                star1.gameObject.SetActive(false);
                star2.gameObject.SetActive(false);
                star3.gameObject.SetActive(false);
                Debug.Log("LevelLock");
            }
            // With false, the selection becomes the unlocked level and is written to the mode
            // manager, so Play starts the newest level. With true, the selection is read back from
            // the mode manager.
            if (!bSelectedLevel)
            {
                curSelectLevel = nModeLevel;
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        BreakBombModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        HostageRescueModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;
                }
            }
            else
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        curSelectLevel = BreakBombModeManager.curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        curSelectLevel = HostageRescueModeManager.curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;
                }

            }
            Debug.Log("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:" + curSelectLevel);
            // The selected level's button is tinted last, so this tint overrides the unlocked
            // tint.
            if (curSelectLevel == levelNum)
            {
                Color c;
                c.a = 0.858823538f;
                c.r = 1f;
                c.g = 0.7490196f;
                c.b = 0f;
                sprite.color = c;
            }
        }
    }

    /// <summary>
    /// Level highlighted in the grid; only ShowMapsInfo sets it.
    /// </summary>
    private int curSelectLevel = 1;
    public UILabel eCount;
    public UISlider eAiSlider;


    public void ShowSetting()
    {
        GameR.gameState = GameState.SETTING;

        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);

        // Inverse of SensitivityChange: a sensitivity s puts the slider at s * 0.5 - 0.01. For
        // example, 1.0 gives 0.49, which SensitivityChange turns back into 1.0.
        sensitivity.value = GameR.sensitivityValue * 0.5f - 0.01f;
        sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue;
        defense.text = "Defense:" + PlayerRManager.player.defense;

         
        // Same mapping as the sensitivity slider, reversed by SmoothSpeedChange.
        smoothSpeedSlider.value = GameR.smoothSpeed*0.5f-0.01f;
        smoothSpeedLabel.text = "Smooth Speed:" + GameR.smoothSpeed;
        setFps1.SetActive(true);
        ShowSelectedTab(4);

    }
    //当灵敏度数值发生变化时调用此方法
    public void SensitivityChange()
    {
        //将摇杆的最小值定位为正数
        GameR.sensitivityValue = (sensitivity.value + 0.01f) * 2;
        //将数值映射到面板上
        sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue.ToString("0.00");
    }
    public void SmoothSpeedChange()
    {
        // A slider value v gives (v + 0.01) * 2, so 0.5 gives 1.02.
        GameR.smoothSpeed=(smoothSpeedSlider.value+0.01f)*2;
        smoothSpeedLabel.text =  "Smooth Speed:" + GameR.smoothSpeed.ToString("0.00");
    }

	/// <summary>
	/// Turns off the root and every sub-panel; used at start and on exit.
	/// </summary>
	void HideAll()
	{
        storeFps1.SetActive(false);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);

	}
    private IEnumerator loadScene()
    {
        // Scene names are "map" plus the 1-based map index, so each map needs a scene with that
        // name in the build.
        LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);

        GameR.async = Application.LoadLevelAsync(LScene);
        // Holds the scene back once loading reaches 0.9, so OnGUI can drive the progress bar until
        // CompleteSlider allows activation.
        GameR.async.allowSceneActivation = false;

        // The operation does not finish while activation is held back, so the coroutine waits here
        // until CompleteSlider releases it.
        yield return GameR.async;
    }
    public void ShowAiAndECount()
    {
        eCount.text = "" + GangsterQModeManager.eCount;
        // AI is stored as 0 to 100 and shown on a 0 to 1 slider; AiSliderChange truncates it back,
        // so 0.456 gives 45.
        eAiSlider.value = (GangsterQModeManager.ai)/ 100.0f;
    }
    public void AiSliderChange()
    {
        GangsterQModeManager.ai = (int)(eAiSlider.value * 100);
    }

    public UISlider slider;
    void OnGUI()
    {

        // Polls load progress on every OnGUI call while in PROGRESS. Progress stalls at 0.9 while
        // activation is held back, so reaching 0.9 fills the bar and schedules CompleteSlider 0.1
        // seconds later.
        if (GameR.gameState == GameState.PROGRESS)
        {
            slider.value = GameR.async.progress;
            if (GameR.async.progress >= 0.9f || GameR.async.isDone)
            {
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1;
            }
        }



    }
    public void CompleteSlider()
    {
        // Lets the loaded scene activate, replacing this menu.
        GameR.async.allowSceneActivation = true;
    }

    /// <summary>
    /// 显示加载舞台时的进度
    /// </summary>
    public void ShowProgressUI()
    {
        // Applies the current sensitivity and smooth speed through the GameR setters before the
        // level loads.
        GameR.SetSensitivityValue(GameR.sensitivityValue);
        GameR.SetSmoothSpeed(GameR.smoothSpeed);
        //进度开始
        GameR.SetGameState(GameState.PROGRESS);
        // Shows the slider that OnGUI updates while the state is PROGRESS.
        slider.gameObject.SetActive(true);
    }
}
