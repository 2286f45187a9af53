/*
 * Manages a stand-alone defense upgrade panel that uses the UPGRADEDEFENSE state. It uses the same
 * held-button scheme as the pre-match panel: each paid step costs 6% of the next level's total and
 * adds 0.06 to the slider, and reaching 1 gains a level. ShowUpgrade stores the previous GameState
 * before switching, and "OK" restores it, saves partial progress and hides the panel.
 */
using UnityEngine;

public class UpgradeUI : MonoBehaviour {

	public static string codePart="Jk";
	
	public GameObject upgradeUI;
	
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	
	public UISlider defenseSlider;
	
	public UILabel needCoins;

	public UILabel nd;
	
	private float intervalTime=0.01f;
	
	private float preTime = 0f;
	
	private GameState preState;



	public UILabel tjUpgradeTo;

	//for effect
	public ParticleSystem[] upgradePS;

	public static UpgradeUI upgradeUIScript;

	public TweenScale ts;
	// Use this for initialization
	void Start () {
		upgradeUIScript = this;
		upgradeUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// The state check keeps this panel from reacting while the pre-match upgrade panel owns
		// the shared pressed flag.
		if(UpgradeBtnClick.bUpgradeBtnPressed && GameR.gameState==GameState.UPGRADEDEFENSE){
			UpgradeBtnOnPress();
		}
	}

	/// <summary>
	/// Restores the saved state, saves the slider fraction so partial progress carries over, and
	/// shows the comm button before hiding.
	/// </summary>
	public void QUpgradeDefenseBtnResponse(){
		string btnname = global::BtnClick.btnname;
		if("OK".Equals(btnname)){
			GameR.SetGameState(preState);
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			AESWComm.aeswComm.ShowCommBtn("3Nature");
			upgradeUI.SetActive(false);

		}
	}
	
	public void UpgradeBtnOnPress(){
		//cost coins 
		if(Time.time-preTime>intervalTime){
			int ncs = NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
			Debug.Log("Upgrade Need Total Coins:"+ncs);

			// Integer division truncates the step cost; for example, a total of 500 gives 30 coins
			// per step.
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

			// Crossing 1 gains a level; labels and cost are refreshed, then the slider resets to 0
			// for the next level.
			if(defenseSlider.value>=1){
				ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
				PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
				PlayerRManager.player.setLevelUpgrade(0);
				ShowUpgrade2();
				ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				
				GameR.gameSoundRes.PlayUpgrade();
				defenseSlider.value=0;
			}
			nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1-defenseSlider.value)));
			needCoins.text=""+(int)(ncs*(1-defenseSlider.value));
			Debug.Log("ncs:"+ncs);
			Debug.Log("defenseSlider:"+(1-defenseSlider.value));
			preTime=Time.time;
			CommonUI.commonUIScript.UpdateCommon();
			GameR.gameSoundRes.PlayUpgrading();
		}
	}

	public void ShowUpgrade(bool bShow){
		if(bShow){
			ts.ResetToBeginning();
			ts.Play();

			// Captured before switching to UPGRADEDEFENSE so the "OK" button can return to it.
			preState=GameR.gameState;

			upgradeUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADEDEFENSE);
			ShowUpgrade2();
		}else{
			upgradeUI.SetActive(false);
		}
	}
	
	/// <summary>
	/// Fills the current and next level labels, the remaining cost and the slider from the player's
	/// saved progress.
	/// </summary>
	void ShowUpgrade2(){

		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		
		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		
		needCoins.text=""+(int)(ncs*(1-PlayerRManager.player.levelUpgrade));
		defenseSlider.value=PlayerRManager.player.levelUpgrade;

		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+(int)(ncs*(1-defenseSlider.value)));

		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
	}


	
	/// <summary>
	/// Only writes a log line; it does not close the panel.
	/// </summary>
	public void ClickOut(){
		Debug.Log("ClickOut");
	}
}
