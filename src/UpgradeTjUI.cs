/*
 * Manages a panel shown before a match that offers a defense upgrade, in zombie mode only, and a
 * recommended weapon. Opening it stores the previous GameState and switches to UPGRADETJ. While
 * the upgrade button is held in that state, Update buys progress in small paid steps until a
 * level-up. Closing it starts an asynchronous load of the current map's scene when the panel was
 * opened from the map, or from level select in zombie mode. Otherwise it restores the previous
 * state and hides. If neither section has anything to show, it closes immediately.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UpgradeTjUI : MonoBehaviour {

	public GameObject upgradeTjUI;

	public GameObject tjObj;

	public GameObject upgradeObj;

	public TweenScale ts;

	public static string LScene = "map";
	
	public UILabel tjUpgradeTo;
	
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	
	public UISlider defenseSlider;
	
	public UILabel needCoins;
	
	public UILabel nd;

	/// <summary>
	/// Minimum seconds between paid upgrade steps while the button is held; at normal frame rates
	/// this allows about one step per frame.
	/// </summary>
	private float intervalTime=0.01f;
	
	private float preTime = 0f;
	
	private GameState preState;

	public ParticleSystem[] upgradePS;

	public static UpgradeTjUI upgradeTjUIScript;

	public UILabel gunName;

	public UISprite gunSprite;

	public UILabel price;

	private int curTjWeapon;

	private float wpScaleX;
	private float wpScaleY;

	// Use this for initialization
	void Start () {

		upgradeTjUIScript = this;
		upgradeTjUI.SetActive(false);
		
		// Scale factors taken from the reference sprite "ak47_gold" are applied to every
		// recommended gun sprite, so their sizes stay consistent with each other.
		wpScaleX=gunSprite.localSize.x/(gunSprite.atlas.GetSprite("ak47_gold").width);
		wpScaleY=gunSprite.localSize.y/(gunSprite.atlas.GetSprite("ak47_gold").height);

	}
	
	// Update is called once per frame
	void Update () {
	
		// The state check keeps a held button from also driving the separate defense panel, which
		// uses the same pressed flag.
		if(UpgradeBtnClick.bUpgradeBtnPressed && GameR.gameState==GameState.UPGRADETJ){
			UpgradeBtnOnPress();
		}

	}

	/// <summary>
	/// "OK" saves the current slider value as partial progress toward the next level before
	/// closing.
	/// </summary>
	public void UpgradeDefenseTjBtnResponse(){
		string btnname = global::BtnClick.btnname;
		if("OK".Equals(btnname)){
			//level up
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			CloseUT();
		}else if("Unlock".Equals(btnname)){

		}
	}
	
	public void UpgradeBtnOnPress(){
		//cost coins 
		if(Time.time-preTime>intervalTime){
			int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
			Debug.Log("Upgrade Need Total Coins:"+ncs);

			// Each step costs 6% of the next level's total, truncated by integer division. For
			// example, 1000 costs 60 per step, while any total below 17 makes a step free.
			int stepNeedCoins=ncs*6/100;

			int coinsLeft=PlayerRManager.player.coins-stepNeedCoins;
			if(coinsLeft<0){
				ShowMessage.msg.showMsg(GameStringR.noCoins);
				return;
			}
			PlayerRManager.player.setCoins(coinsLeft);
			//show upgrade effect...
			defenseSlider.value +=0.06f;
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);

			// On crossing 1 the player gains a level and progress resets to 0. The labels and the
			// cost are then recomputed for the new next level.
			if(defenseSlider.value>=1){
				ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
				PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
				PlayerRManager.player.setLevelUpgrade(0);
				ShowUpgrade2();
				ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				
				GameR.gameSoundRes.PlayUpgrade();
				defenseSlider.value=0;
			}
			// Remaining cost is the total times the unfilled fraction; for example, 1000 at 0.24
			// shows 760.
			nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1-defenseSlider.value)));
			needCoins.text=""+(int)(ncs*(1-defenseSlider.value));
			Debug.Log("ncs:"+ncs);
			Debug.Log("defenseSlider:"+(1-defenseSlider.value));
			preTime=Time.time;
			CommonUI.commonUIScript.UpdateCommon();
			GameR.gameSoundRes.PlayUpgrading();
		}
	}

	public void ShowUpgradeTj(bool bShow){
		if(bShow){
			ts.ResetToBeginning();
			ts.Play();

			// Captured before the state changes, so CloseUT knows where to return or whether to
			// load a map.
			preState=GameR.gameState;

			upgradeTjUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADETJ);
			bool bShowUpgrade=ShowUpgrade2();
			bool bShowRecommendWp=ShowRecommendWp();
			// Outside zombie mode the upgrade section is always hidden, and the panel stays open
			// only when a weapon is recommended.
			if(GameR.modeManager.curMode!=GameMode.ZombieMode){
				if(!bShowRecommendWp){
					CloseUT();
				}
				upgradeObj.SetActive(false);

			}else{
				if(!bShowUpgrade && !bShowRecommendWp){
					CloseUT();
				}
				if(!bShowUpgrade){
					upgradeObj.SetActive(false);
				}
			}
		}else{
			upgradeTjUI.SetActive(false);
		}
	}
	
	bool ShowUpgrade2(){
		bool bShowUpgrade=true;

		// Reports that there is nothing to upgrade once the player level reaches the mode's level,
		// but still fills in the labels.
		if(PlayerRManager.player.level>=GameR.modeManager.zombieModeLevel){
			bShowUpgrade=false;
		}

		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);

		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);

		// levelUpgrade is the saved fraction of progress toward the next level, so the cost shown
		// is only what remains.
		needCoins.text=""+(int)(ncs*(1-PlayerRManager.player.levelUpgrade));
		defenseSlider.value=PlayerRManager.player.levelUpgrade;

		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1-defenseSlider.value)));

		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;

		return bShowUpgrade;
	}

	bool ShowRecommendWp(){
		bool bShowRecommendWp=true;

		curTjWeapon=WeaponRecommend.getRecommendWeaponIndex();
		// A return of -1 means there is no weapon to recommend, so that section is hidden.
		if(curTjWeapon==-1){
			tjObj.SetActive(false);

			bShowRecommendWp=false;
		}else{
			WeaponR wp=GameR.weaponManager.GetWeapon(curTjWeapon);

			//show gun and price
			gunName.text = wp.name;
			gunSprite.spriteName=wp.spriteName;
			
			gunName.transform.parent.gameObject.SetActive(true);

			string itemName=GameR.weaponManager.getPayItemName((GUNS)curTjWeapon);

			// The sprite is resized from its atlas size using the ratios computed in Start.
			gunSprite.width=(int)(wpScaleX*gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
			gunSprite.height=(int)(wpScaleY*gunSprite.atlas.GetSprite(gunSprite.spriteName).height);
			
			// Weapons without a pay item name are priced in coins; the others show their pay price
			// through StringLc.NowPrice.
			if(GameR.weaponManager.getPayItemName((GUNS)curTjWeapon)==null){
				price.text = wp.price+GameStringR.coins;
			}else{
				price.text = string.Format(StringLc.NowPrice, wp.payPrice);
			}

		}

		return bShowRecommendWp;
	}

	public void CloseUT(){
		// Both branches that load a scene start the load first and then show the progress UI.
		if(GameR.modeManager.getCurMode()==GameMode.ZombieMode && preState==GameState.LEVELSELECT){
			//from level select
			StartCoroutine(loadScene());
			//show progress...
			ProgressUI.progressUIScript.ShowProgressUI();

		}else if(preState==GameState.MAP){
			StartCoroutine(loadScene());
			//show progress...
			ProgressUI.progressUIScript.ShowProgressUI();
		}else{
			GameR.SetGameState(preState);
			upgradeTjUI.SetActive(false);
		}
	}

	private IEnumerator loadScene(){
		LScene="map"+GameR.mapManager.curMapIndex;
		Debug.Log(LScene);

		// The scene name is "map" plus the current map index; for example, index 3 loads "map3".
		GameR.async = Application.LoadLevelAsync(LScene);
		// With activation disabled, Unity loads up to about 90% and keeps isDone false until
		// allowSceneActivation is set to true. Until then the scene does not switch, and this
		// coroutine keeps waiting.
		GameR.async.allowSceneActivation=false;
		yield return GameR.async;
	}

	public void UnlockWeaponCallback(){
		GameR.weaponManager.EquipeGun(curTjWeapon);
		WeaponR wp=GameR.weaponManager.GetWeapon(curTjWeapon);
		ShowMessage.msg.showMsg(GameStringR.unlockSuccessGunAndEquiped.Replace("$",wp.name));

		// After an unlock the recommendation is recomputed, and the panel closes when no further
		// weapon is recommended.
		if(!ShowRecommendWp()){
			CloseUT();
		}

	}
	
}
