/*
 * Drives a popup that offers weapons the player has not unlocked yet. Awake creates the popup from
 * Resources. Start caches its labels, restores the saved bomb-reward flag, publishes the static
 * instance and hides the popup, so Show must not run before Start. Show(true, gun) replaces an
 * owned or missing gun with a random locked one, saves GameR.gameState and switches it to
 * WPRECOMMEND. Show(false) restores that state and reopens the WpRecommend2 panel of the pause or
 * game-over screen. Buying, ad rewards, payment and trials, once they succeed, equip curGun in
 * scene 0 or switch to it in other scenes, then close through Show(false).
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using PreviewLabs;

using UnityEngine.SceneManagement;

public class WpRecommend : MonoBehaviour
{
	/// <summary>
	/// Set in Start, so it stays null until this component has started.
	/// </summary>
	public static WpRecommend wpRecommendScript = null;
	public GameObject wpRecommendObj;

	/// <summary>
	/// TryGun stores the previously selected main gun here before equipping a trial gun, and only
	/// if that gun was already active; NULL means nothing was recorded.
	/// </summary>
	public static GUNS preMainGun = GUNS.NULL;
	public static GUNS preSubGun = GUNS.NULL;
	/// <summary>
	/// Game state captured when the popup opened; closing restores it and uses it to choose the
	/// banner, the music and which screen's WpRecommend2 to refresh.
	/// </summary>
	GameState preGameState;
	/// <summary>
	/// Scratch list that ShowRandowGun clears and refills on every call.
	/// </summary>
	ArrayList lockedGuns=new ArrayList();

	/// <summary>
	/// Gun currently on display; Show sets it, the Gun1 to Gun12 buttons change it, and every buy,
	/// reward, pay and trial path acts on it.
	/// </summary>
	GUNS curGun;

	UILabel force;
	UILabel frate;
	UILabel reload;
	UILabel capacity;

	UILabel wpName;

	bool rewardBombGeted=false;
	/// <summary>
	/// The setter writes the flag to PreviewLabs.PlayerPrefs and flushes at once, so the value
	/// survives a restart; the getter returns only the cached field that Start loaded.
	/// </summary>
	public bool RewardBombGeted{
		get {
			return rewardBombGeted;
		}
		set {
			rewardBombGeted=value;
			PreviewLabs.PlayerPrefs.SetBool(RewardBombGetedStr, value);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	const string RewardBombGetedStr="RewardBombGetedStr";

	/// <summary>
	/// Keeps the gun that Show opened with, while curGun follows the Gun buttons.
	/// </summary>
	GUNS recoGun;

	void Awake()
	{
		// Creating the popup in Awake guarantees it exists before this script's Start searches its
		// children; a zero local position places it at the parent panel's origin.
		wpRecommendObj=Instantiate(Resources.Load("UIPrefs/WpRecommend")) as GameObject;
		wpRecommendObj.transform.parent=PanelAll.GetPanelAll();
		wpRecommendObj.transform.localPosition=Vector3.zero;
	}
	// Use this for initialization
	void Start ()
	{
		// The tweener is replayed on every Show(true), and bg1 is the only background that ShowBg
		// toggles.
		tweener=wpRecommendObj.GetComponent<UITweener>();
		bg1=wpRecommendObj.transform.Find("Bg1");

		// Defaults to false when the key has never been saved.
		rewardBombGeted= PreviewLabs.PlayerPrefs.GetBool(RewardBombGetedStr,false);

		wpRecommendScript=this;
		wpRecommendObj.SetActive(false);

		// Child paths must match the prefab hierarchy exactly; if Find returns null, GetComponent
		// on it throws a NullReferenceException.
		force				=	wpRecommendObj.transform.Find("front/Property/line1/value").GetComponent<UILabel>();
		frate				=	wpRecommendObj.transform.Find("front/Property/line2/value").GetComponent<UILabel>();
		reload				=	wpRecommendObj.transform.Find("front/Property/line3/value").GetComponent<UILabel>();
		capacity			=	wpRecommendObj.transform.Find("front/Property/line4/value").GetComponent<UILabel>();
		wpName				=	wpRecommendObj.transform.Find("front/GunName").GetComponent<UILabel>();
	}

	Transform bg1;

	UITweener tweener;

	static Dictionary<string,int> hi;

	/// <summary>
	/// Opening validates the gun, plays the tween, records the prior state and fills the view.
	/// Closing undoes the state change and restores whichever screen was underneath.
	/// </summary>
	public void Show(bool bShow,GUNS gun=GUNS.NULL)
	{
		if(bShow)
		{
			WeaponR sw=GameR.weaponManager.GetWeapon((int)gun);

			// A gun is rejected if the manager has none for it, or if it is already owned. BOMB is
			// exempt, so it can be offered repeatedly. For example, if AWP is owned, a random
			// locked index such as 5 (M400) is shown instead.
			if(sw==null||(sw.active&&gun!=GUNS.BOMB))
			{
				//在场景里不激活的枪会报空
				Debug.Log("wp:"+sw);
				Debug.Log("gun:"+gun);
				// The recursive call always passes the check, because the chosen index was just
				// read as inactive. If every gun is owned, the method returns -1 and nothing is
				// shown; the early return also skips the SetActive at the end.
				int index=ShowRandowGun();
				if (index != -1) {
					Debug.Log("ret:"+index);
					Show(true,(GUNS)index);
				}
				return ;
			}

			// Resetting before playing makes the open animation run again each time the popup
			// reappears.
			tweener.ResetToBeginning();
			tweener.PlayForward();
			AdsManager.HideBanner();

			AudioManager.Instance.PlayWeapons();

			// This must be captured before gameState is overwritten below, otherwise closing would
			// restore WPRECOMMEND.
			preGameState=GameR.gameState;

			recoGun=curGun=gun;

			// ShowWeapon runs while gameState still holds the old value, so its background step
			// fires here. Calling it after the state change would skip the background.
			ShowWeapon(bShow);
			UpdateData();
			GameR.gameState=GameState.WPRECOMMEND;
		}
		else
		{
			// Returning to play shows the play UI and keeps the banner hidden; any other state
			// brings the banner and menu music back.
			if (preGameState == GameState.GAMEPLAY || preGameState == GameState.GUIDEPLAY) {
				
				PlayUI.playUIScript.ShowPlay (true);
				AdsManager.HideBanner ();
			} else {
				AdsManager.ShowBanner ();
			}

			if (preGameState != GameState.GAMEPLAY && preGameState != GameState.GUIDEPLAY) {
				
				AudioManager.Instance.PlayMenu (); 
			}

			// Re-shows the secondary panel with the gun it already holds; a purchase may have
			// replaced that gun through ResetGun first.
			if (preGameState == GameState.PAUSE) {
				//暂停场景开始界面
				PauseUI.pauseUIScript.wpRecommend2.Show (true, PauseUI.pauseUIScript.wpRecommend2.curGun);
			}
			if (preGameState == GameState.QGAMEOVER) {
				//结束界面关闭
				OverUI.overUIScript.wpRecommend2.Show (true, OverUI.overUIScript.wpRecommend2.curGun);
			}

			AudioManager.Instance.StopWeapons();
			ShowWeapon(false);
			GameR.gameState=preGameState;
		}

		wpRecommendObj.SetActive(bShow);
	}

	/// <summary>
	/// Scans indices 0 to 11, which covers M16 through Gatling but leaves out BOMB (12) and NULL
	/// (13). Random.Range with int bounds excludes the maximum, so with locked indices {1, 5, 9} it
	/// picks position 0, 1 or 2 with equal chance.
	/// </summary>
	public int ShowRandowGun()
	{
		lockedGuns.Clear ();
		for (int i = 0; i < 12; i++) {
			if (GameR.weaponManager.GetWeapon (i).active == false) {
				lockedGuns.Add (i);
			}
		}
		//随机返回未激活的枪，如果都激活过了，返回-1
		int targetGun = -1;
		if (lockedGuns.Count > 0) {
			targetGun = (int)lockedGuns [UnityEngine.Random.Range (0, lockedGuns.Count)];
		}
		return targetGun;
	}

	/// <summary>
	/// Shows the model of curGun, or hides it when bShow is false, and sets the Buy, Get and
	/// BuyCoin buttons for that gun. The Buy button stays enabled even when hiding a model.
	/// UpdateData can later override the Buy state. NULL falls to the default case, where only
	/// Close is touched.
	/// </summary>
	void ShowWeapon(bool bShow)
	{
		// Close is re-enabled first because the BOMB case turns it off; without this step, the
		// next gun shown would keep Close hidden.
		wpRecommendObj.transform.Find("front/Close").gameObject.SetActive(true);
		switch(curGun)
		{
		case GUNS.AS50:
			// Inside the popup, where the state is already WPRECOMMEND, switching guns leaves the
			// background as it is.
			if (GameR.gameState != GameState.WPRECOMMEND) {
				// Random.Range(1, 4) yields 1, 2 or 3.
				int bgIndex = UnityEngine.Random.Range (1, 4);
				ShowBg (bgIndex);
			}

			wpRecommendObj.transform.Find("front/AS50").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);

			break;
		case GUNS.AWP:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (1);
			}

			wpRecommendObj.transform.Find("front/AWP").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.deagle:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (2);
			}

			wpRecommendObj.transform.Find("front/Deagle").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.M16:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (3);
			}

			wpRecommendObj.transform.Find("front/M16").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.M400:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (2);
			}

			wpRecommendObj.transform.Find("front/M400").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;

		case GUNS.SL8G:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (3);
			}
			
			wpRecommendObj.transform.Find("front/SL8G").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.WA2000:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				int bgIndex = UnityEngine.Random.Range (1, 4);
				ShowBg (bgIndex);
			}

			wpRecommendObj.transform.Find("front/WA2000").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.AK47:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (3);
			}

			wpRecommendObj.transform.Find("front/AK47").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.BOMB:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				ShowBg (1);
			}

			// The bomb is claimed rather than bought, so Get replaces Buy and Close is hidden,
			// leaving Get as the way out of this view.
			wpRecommendObj.transform.Find("front/Bomb").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);

			wpRecommendObj.transform.Find("front/Close").gameObject.SetActive(false);
			break;
		case GUNS.P90:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				int bgIndex = UnityEngine.Random.Range (1, 4);

				ShowBg (bgIndex);
			}

			wpRecommendObj.transform.Find("front/P90").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.M249:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				int bgIndex = UnityEngine.Random.Range (1, 4);

				ShowBg (bgIndex);
			}

			wpRecommendObj.transform.Find("front/M249").gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.MG3:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				int bgIndex = UnityEngine.Random.Range (1, 4);

				ShowBg (bgIndex);
			}

			// The path is built from the enum name, so "front/" + GUNS.MG3 becomes "front/MG3",
			// and the child must carry exactly that name.
			wpRecommendObj.transform.Find("front/"+GUNS.MG3).gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		case GUNS.Gatling:
			if (GameR.gameState != GameState.WPRECOMMEND) {
				int bgIndex = UnityEngine.Random.Range (1, 4);

				ShowBg (bgIndex);
			}

			wpRecommendObj.transform.Find("front/"+GUNS.Gatling).gameObject.SetActive(bShow);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Get").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/BuyCoin").gameObject.SetActive(false);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// The argument is overwritten, so every caller gets the same result: bg1 is switched on, and
	/// no background is ever switched off.
	/// </summary>
	void ShowBg(int i)
	{
		i = 1;
		bg1.gameObject.SetActive (true);
	}


	/// <summary>
	/// Sets the buttons for owned or locked guns, then fills the stat labels. For an owned gun,
	/// Equiped shows if it is equipped; otherwise Equipe and Mask show.
	/// </summary>
	void UpdateData()
	{
		WeaponR sw=GameR.weaponManager.GetWeapon((int)curGun);

		if(sw.active)
		{
			wpRecommendObj.transform.Find("front/TryGun").gameObject.SetActive(false);

			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(false);

			if(GameR.weaponManager.CheckCurGunEquiped((int)curGun))
			{
				wpRecommendObj.transform.Find("front/Equipe").gameObject.SetActive(false);
				wpRecommendObj.transform.Find("front/Equiped").gameObject.SetActive(true);
				wpRecommendObj.transform.Find("front/Mask").gameObject.SetActive(false);
			}
			else
			{
				wpRecommendObj.transform.Find("front/Mask").gameObject.SetActive(true);
				wpRecommendObj.transform.Find("front/Equipe").gameObject.SetActive(true);
				wpRecommendObj.transform.Find("front/Equiped").gameObject.SetActive(false);
			}
		}
		else
		{
			wpRecommendObj.transform.Find("front/Equiped").gameObject.SetActive(false);
			wpRecommendObj.transform.Find("front/Mask").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/TryGun").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Buy").gameObject.SetActive(true);
			wpRecommendObj.transform.Find("front/Equipe").gameObject.SetActive(false);

			// curGun+"" gives the enum name, for example "AK47", which is inserted into the
			// StringLc format.
			wpRecommendObj.transform.Find("front/TryGun/WatchCount").GetComponent<UILabel>().text=string.Format(StringLc.PlayGunOnce, curGun+"");
			wpRecommendObj.transform.Find("front/TryGun/WatchedCount").GetComponent<UILabel>().text=string.Format(StringLc.WatchVideo,  1+"");
			// A coin price of zero marks a gun that is sold for real money, so payPrice is shown
			// instead; the Buy button branches the same way.
			if(sw.price==0)
			{
				wpRecommendObj.transform.Find("front/Buy/Price").GetComponent<UILabel>().text=string.Format(StringLc.NowPrice, sw.payPrice);
			}
			else
			{
				wpRecommendObj.transform.Find("front/Buy/Price").GetComponent<UILabel>().text=string.Format(StringLc.Coins, sw.price);
			}
		}

		// Sniper guns show "Max" instead of a number.
		if(sw.bSniper)
		{
			force.text="Max";
		}
		else
		{
			force.text=""+sw.attackPower;
		}

		frate.text		=		""+sw.FRATES;
		reload.text		=		""+sw.RELOAD;
		capacity.text	=		""+sw.bulletsPerClip;
		wpName.text		=		sw.name;
	}


	/// <summary>
	/// BtnClick.btnname holds the name of the button just clicked, and each case matches a child
	/// name in the popup.
	/// </summary>
	public void WpRecommendBtnResponse()
	{
		switch(BtnClick.btnname)
		{
		case "Close":
			Show(false);
			break;
		case "Watch":
			AdsManager.ShowRewardAds((int)RewardItem.WpRecommend, curGun+"");
			break;
		case "TryGun":
			AdsManager.ShowRewardAds(12, curGun+"");
			break;
		case "Buy":
			WeaponR swr=GameR.weaponManager.GetWeapon((int)curGun);
			// A zero coin price sends the lowercase enum name, for example "awp", to
			// GameManager.OpenPay; the gun is activated by Pay.
			if(swr.price==0)
			{
				GameManager.OpenPay((curGun+"").ToLower());
			}
			else
			{

				// Only a positive result unlocks the gun; otherwise the gun stays locked and the
				// popup stays open.
				int ret=Shop.Buy(1,swr.price,true);
				if(ret>0)
				{
					swr.setActive(true);
					// Scene build index 0 equips through the weapon manager. Any other scene
					// switches the live weapon and makes the pause or game-over panel pick a new
					// locked gun.
					if(SceneManager.GetActiveScene().buildIndex==0)
					{
						GameR.weaponManager.EquipeGun((int)curGun);
					}
					else
					{
						PlayUI.playUIScript.SwitchWp(curGun);
						PlayUI.playUIScript.SetRecoWp();

						if (preGameState == GameState.PAUSE) {
							//暂停场景开始界面
							PauseUI.pauseUIScript.wpRecommend2.ResetGun();
						}
						if (preGameState == GameState.QGAMEOVER) {
							//结束界面关闭
							OverUI.overUIScript.wpRecommend2.ResetGun();
						}
					}
					Show(false);
					GetMsg.getMsgScript.Show(true,(Good)curGun);
				}
			}
			break;
		case "Get":
			switch(curGun)
			{
			case GUNS.BOMB:

				// Closes before adding 3 bomb clips and setting the saved flag; outside scene 0,
				// it also points the guide at the grenade button.
				Show(false);
				WeaponR swbomb=GameR.weaponManager.GetWeapon((int)GUNS.BOMB);
				swbomb.setClips(swbomb.getClips()+3,false);
				RewardBombGeted=true;

				if(SceneManager.GetActiveScene().buildIndex!=0)
				{
					GuidePlay.guidePlayScript.Show(true,1,GUIDEINDEX.GenageBtn);
					
				}

				GetMsg.getMsgScript.Show(true,Good.BOMB, 3);

				break;
			}
			break;

		case "Equipe":
			// In scene 0 the popup stays open, and UpdateData then shows Equiped for this gun.
			if (SceneManager.GetActiveScene().buildIndex == 0)
			{
				GameR.weaponManager.EquipeGun((int)curGun);
				UpdateData();
			}
			else
			{
				PlayUI.playUIScript.SwitchWp(curGun);
				PlayUI.playUIScript.SetRecoWp();
				Show(false);
			}
			break;
		case "Gun1":
		case "Gun2":
		case "Gun3":
		case "Gun4":
		case "Gun5":
		case "Gun6":
		case "Gun7":
		case "Gun8":
		case "Gun9":
		case "Gun10":
		case "Gun11":
		case "Gun12":
			// The old model is hidden before curGun changes; otherwise both models would remain
			// visible.
			ShowWeapon(false);
			// "GunN" maps to enum value N-1, so "Gun3" becomes 2 (AK47) and "Gun12" becomes 11
			// (Gatling).
			int gunNumber=int.Parse(BtnClick.btnname.Replace("Gun",""));
			curGun=(GUNS)(gunNumber-1);
			ShowWeapon(true);
			UpdateData();
			break;
		default:

			break;
		}
	}

	/// <summary>
	/// A trial counts one watched ad and remembers the previous main or sub gun, then equips or
	/// switches to curGun without calling setActive, so the gun is not unlocked.
	/// </summary>
	public void TryGun()
	{
		WeaponR sw=GameR.weaponManager.GetWeapon((int)curGun);
		sw.tryGunWatchedAds++;

		// The weapon manager decides whether curGun belongs to the main or the sub slot, and only
		// that slot's previous gun is saved.
		if(GameR.weaponManager.CheckBMainGun((int)curGun))
		{
			if(GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun()).active)
			{
				WpRecommend.preMainGun=(GUNS)GameR.weaponManager.getCurSelectedMainGun();
			}
		}
		else
		{
			if(GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun()).active)
			{
				WpRecommend.preSubGun=(GUNS)GameR.weaponManager.getCurSelectedSubGun();
			}
		}

		if (SceneManager.GetActiveScene().buildIndex == 0)
		{
			//选择武器
			GameR.weaponManager.EquipeGun((int)curGun);
			PlayerRManager.player.setCurSelectedGun((int)curGun);
		}
		else
		{
			PlayUI.playUIScript.SwitchWp(curGun);
			PlayUI.playUIScript.SetRecoWp();

			if (preGameState == GameState.PAUSE) {
				//暂停场景开始界面
				PauseUI.pauseUIScript.wpRecommend2.ResetGun();
			}
			if (preGameState == GameState.QGAMEOVER) {
				//结束界面关闭
				OverUI.overUIScript.wpRecommend2.ResetGun();
			}
		}
		Show(false);
		GetMsg.getMsgScript.Show(true,(Good)curGun);
	}

	/// <summary>
	/// Each call counts one watched ad, and the gun unlocks once the count reaches watchAds. With
	/// watchAds at 3, the first two calls only refresh the view and the third activates the gun and
	/// closes.
	/// </summary>
	public void Reward()
	{
		//激活武器
		WeaponR sw=GameR.weaponManager.GetWeapon((int)curGun);
		sw.WatchedAds++;

		if(sw.WatchedAds>=sw.watchAds)
		{
			sw.setActive(true);
			if (SceneManager.GetActiveScene().buildIndex == 0)
			{
				//选择武器
				GameR.weaponManager.EquipeGun((int)curGun);
				PlayerRManager.player.setCurSelectedGun((int)curGun);
			}
			else
			{
				PlayUI.playUIScript.SwitchWp(curGun);
				PlayUI.playUIScript.SetRecoWp();

				if (preGameState == GameState.PAUSE) {
					//暂停场景开始界面
					PauseUI.pauseUIScript.wpRecommend2.ResetGun();
				}
				if (preGameState == GameState.QGAMEOVER) {
					//结束界面关闭
					OverUI.overUIScript.wpRecommend2.ResetGun();
				}
			}
			Show(false);
			GetMsg.getMsgScript.Show(true,(Good)curGun);
			
		}
		else
		{
			UpdateData();
		}

	}

	/// <summary>
	/// Activates curGun with no further checks, then follows the same equip and close path as
	/// Reward.
	/// </summary>
	public void Pay()
	{
		//激活武器
		WeaponR sw=GameR.weaponManager.GetWeapon((int)curGun);
		
		{
			sw.setActive(true);
			
			
			if (SceneManager.GetActiveScene().buildIndex == 0)
			{
				//选择武器
				GameR.weaponManager.EquipeGun((int)curGun);
				PlayerRManager.player.setCurSelectedGun((int)curGun);
			}
			else
			{
				PlayUI.playUIScript.SwitchWp(curGun);
				PlayUI.playUIScript.SetRecoWp();

				if (preGameState == GameState.PAUSE) {
					//暂停场景开始界面
					PauseUI.pauseUIScript.wpRecommend2.ResetGun();
				}
				if (preGameState == GameState.QGAMEOVER) {
					//结束界面关闭
					OverUI.overUIScript.wpRecommend2.ResetGun();
				}
			}
			Show(false);
			GetMsg.getMsgScript.Show(true,(Good)curGun);
			
		}
		
	}
}
