/*
 * Screen that recommends one locked weapon, picked at random from indices 0 to 11, next to the
 * selected main and secondary weapons. Each gun is a named child of a holder transform, toggled by
 * ShowGun. So each slot remembers the gun it last showed and hides it before showing another. The
 * weapon can be bought with coins, paid for or unlocked through reward ads. Reward and Pay
 * activate it, equip it in the menu scene or switch to it in play, and pick a new recommendation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class RecommendUI : MonoBehaviour {
	public GameObject recommendUIObj;
	public static RecommendUI recommendUIScript;
    public GameObject loading;
	
	public Transform recommandWp;
	public Transform mainWp;
	public Transform subWp;
    public UILabel mainWpName;
	public UILabel subWpName;
	public UILabel recommandWpName;
    public UILabel price;
    public UILabel watchVideo;
    public UILabel watchedVideo;

    public UILabel force;
    public UILabel frate;
    public UILabel reload;
    public UILabel capacity;
    /// <summary>
    /// Last gun shown in each slot, NULL until one has been shown, used to hide that child before
    /// another is shown.
    /// </summary>
    GUNS preSubGun = GUNS.NULL;
    
	GUNS preMainGun = GUNS.NULL;
	GUNS preTjGun = GUNS.NULL;

	public Transform recommand;
    /// <summary>
    /// Weapon currently recommended, read by Buy, Watch, Reward and Pay.
    /// </summary>
    GUNS curTjWp;
    ArrayList lockedGuns = new ArrayList();
	// Use this for initialization
	void Start () {
        recommendUIObj.SetActive(false);
		recommendUIScript=this;
	}

	// Update is called once per frame
	void Update () {
	
	}
	public GameState preState;
	public void Show(bool bShow)
	{
        if (bShow)
        {
            preState = GameR.gameState;
            GameR.gameState = GameState.RECOMMANDUI;
            //参数bShow为true表示显示推荐一把新枪
            UpdateRecommand(true);
            recommendUIObj.SetActive(true);
        }
        else
        {
			ShowGun(recommandWp,curTjWp,false);
			ShowGun(mainWp,(GUNS)GameR.weaponManager.getCurSelectedMainGun(),false);
			ShowGun(subWp,(GUNS)GameR.weaponManager.getCurSelectedSubGun(),false);
            //隐藏推荐界面
            recommendUIObj.SetActive(false);
        }
	}
	/// <summary>
	/// True picks a new random locked weapon. False keeps curTjWp and only refreshes its labels,
	/// which Reward uses after a partial ad watch.
	/// </summary>
	private void UpdateRecommand(bool bRandom = true)
	{
		int gunIndex;
		if(bRandom)
		{
			gunIndex=ShowRandowGun();
		}
		else
		{
			gunIndex = (int) curTjWp;
		}
		//加载主武器和副武器
		if(GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun()).active)
		{
		    if(preSubGun!=GUNS.NULL)
			{
				ShowGun(subWp,preSubGun,false);
			}
			preSubGun = (GUNS)GameR.weaponManager.getCurSelectedSubGun();
            subWpName.gameObject.SetActive(true);
            subWpName.text =""+preSubGun;
			ShowGun(subWp,(GUNS)GameR.weaponManager.getCurSelectedSubGun(),true);
            recommendUIObj.transform.Find("Wp2/none").gameObject.SetActive(false);
		}
        else
        {
            // If the selected secondary weapon is inactive, its name is hidden and the Wp2/none
            // placeholder is shown. Wp1 below does the same for the main weapon.
            subWpName.gameObject.SetActive(false);
            recommendUIObj.transform.Find("Wp2/none").gameObject.SetActive(true);
        }
	
		if(GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun()).active)
		{
			
			if(preMainGun!=GUNS.NULL)
			{
				ShowGun(mainWp,preMainGun,false);
			}
			preMainGun = (GUNS)GameR.weaponManager.getCurSelectedMainGun();
            mainWpName.gameObject.SetActive(true);
            mainWpName.text=""+preMainGun;
            ShowGun(mainWp, (GUNS)GameR.weaponManager.getCurSelectedMainGun(), true);
            recommendUIObj.transform.Find("Wp1/none").gameObject.SetActive(false);
		}
        else
        {
            mainWpName.gameObject.SetActive(false);
            recommendUIObj.transform.Find("Wp1/none").gameObject.SetActive(true);
        }
		//加载推荐武器
		if( gunIndex==-1)
		{
			// -1 means weapons 0 to 11 are all active, so the panel is hidden and curTjWp keeps
			// its old value.
			recommand.gameObject.SetActive(false);
		}
		else
		{
			recommand.gameObject.SetActive(true);
			preTjGun=curTjWp;
			curTjWp=(GUNS)gunIndex;
            WeaponR w = GameR.weaponManager.GetWeapon((int)curTjWp);
            watchVideo.text=string.Format(StringLc.WatchVideo,w.watchAds)+" "+StringLc.UnlockGun;
            watchedVideo.text=string.Format(StringLc.WatchedVideo, w.WatchedAds);
            //推荐武器的价格
            price.text = string.Format(StringLc.Coins, w.price);
            // A nonzero payPrice replaces the coin price text with the NowPrice text.
            if (w.payPrice != 0)
            {
                price.text = string.Format(StringLc.NowPrice, w.payPrice);
            }
            
			if(preTjGun!=GUNS.NULL)
			{
				ShowGun(recommandWp,preTjGun,false);
			}
			ShowGun(recommandWp,curTjWp,true);
			recommandWpName.text=""+curTjWp;
            if (w.bSniper)
            {
                force.text = "Max";
            }
            else
            {
                force.text = "" + w.attackPower;
            }
            frate.text = "" + w.FRATES;
            reload.text = "" + w.RELOAD;
            capacity.text = "" + w.bulletsPerClip;
		}
	}
	public void ResponseRecommendUIBtn(string btnStr)
	{
		switch(btnStr)
		{
		case "Play":
			ShowLoading();
			break;
		case "Buy":
                WeaponR w = GameR.weaponManager.GetWeapon((int)curTjWp);
                // A coin price of 0 sends the weapon to the payment flow under its lower-cased
                // enum name. Other weapons are charged through Shop.Buy, and only a positive
                // result activates the weapon.
                if (w.price == 0)
                {
                    GameManager.OpenPay(("" + curTjWp).ToLower(), null, false);
                }
                else
                {
                    int r = Shop.Buy((int)PurchaseType.Cash, w.price, true);
                    if (r > 0)
                    {
                        w.setActive(true, false);
                        GetMsg.getMsgScript.Show(true, (Good)curTjWp,0);
                        // Build index 0 is treated as the menu: there the weapon is equipped,
                        // elsewhere the play UI switches to it.
                        if (SceneManager.GetActiveScene().buildIndex == 0)
                        {
                            GameR.weaponManager.EquipeGun((int)curTjWp);
                        }
                        else
                        {
                            PlayUI.playUIScript.SwitchWp(curTjWp);
                        }
                        UpdateRecommand();
                    }
                }
				break;
			case "Watch":
				AdsManager.ShowRewardAds(
				(int)RewardItem.RecommendUI,(""+curTjWp));
				break;
			case "Back":
				Show(false);
			// Returns to the level screen if LEVEL was the state when this screen opened,
			// otherwise to the store with that state.
			if(preState==GameState.LEVEL)
				LevelS.levelScript.ShowLevelS(true);
			else
				Store.storeScript.ShowStore(true,preState);
				break;
			default:
				// Other names go to the store's handler, and the screen closes only when it
				// returns true.
				if(Store.storeScript.StoreBtnResponse(null))
				{
					Show(false);
				}
				break;
		}
	}
	//显示指定的枪械
	private void ShowGun(Transform gunsTran,GUNS gun,bool bShow=true)
	{
		// Needs a child named exactly as the enum value, otherwise Find returns null and this line
		// throws.
		gunsTran.Find(""+gun).gameObject.SetActive(bShow);
	}
	//返回随机枪械的序号
	public int ShowRandowGun()
	{
		lockedGuns.Clear();
		for(int i=0;i<12;i++)
		{
			if(!GameR.weaponManager.GetWeapon(i).active)
			{
				lockedGuns.Add(i);
			}
		}
        int targetGun=-1;
		if(lockedGuns.Count>0)
		{
			
			// Range with int bounds excludes the maximum, so every entry can be picked. Example:
			// locked {2, 7} gives Count 2, so the result is 2 or 7.
			targetGun=(int)lockedGuns[UnityEngine.Random.Range(0,lockedGuns.Count)];
		}
		return targetGun;

		//返回-1表示所有枪都可用，不需要显示推荐武器
	}

    private void ShowLoading()
    {
        loading.SetActive(true);
        StartCoroutine(loadScene());
    }
    IEnumerator loadScene()
    {
        // Example: curMapIndex 1 loads scene "map1". The operation is stored on GameR.async.
        string LScene = "map" + GameR.mapManager.curMapIndex;
        GameR.async = Application.LoadLevelAsync(LScene);
        yield return GameR.async;
    }

    /// <summary>
    /// Ad callback. Example: with watchAds 2, the first call only refreshes the count for the same
    /// weapon. The second call activates and selects it, then picks a new recommendation.
    /// </summary>
    public void Reward()
    {
        WeaponR w = GameR.weaponManager.GetWeapon((int)curTjWp);
        w.WatchedAds++;
        if (w.WatchedAds >= w.watchAds)
        {
            w.setActive(true, false);
			GetMsg.getMsgScript.Show(true, (Good)curTjWp,0); 
            if (SceneManager.GetActiveScene().buildIndex == 0)
            {
                GameR.weaponManager.EquipeGun((int)curTjWp);
                PlayerRManager.player.setCurSelectedGun((int)curTjWp);
            }
            else
            {
                PlayUI.playUIScript.SwitchWp(curTjWp);
                PlayUI.playUIScript.SetRecoWp();
            }
            UpdateRecommand();
        }
        else
        {
            UpdateRecommand(false);
        }
    }
    /// <summary>
    /// Payment callback that activates the recommended weapon without counting ads, then follows
    /// the same steps as a completed Reward.
    /// </summary>
    public void Pay()
    {
        WeaponR w = GameR.weaponManager.GetWeapon((int)curTjWp);
        w.setActive(true, false);
        GetMsg.getMsgScript.Show(true, (Good)curTjWp, 0);
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            GameR.weaponManager.EquipeGun((int)curTjWp);
            PlayerRManager.player.setCurSelectedGun((int)curTjWp);
        }
        else
        {
            PlayUI.playUIScript.SwitchWp(curTjWp);
            PlayUI.playUIScript.SetRecoWp();
        }
        UpdateRecommand();
    }
}
