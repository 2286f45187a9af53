/*
 * Drives the defense-upgrade dialog: it builds the panel from a prefab, swaps the game state and
 * banner ad while open, and refreshes its labels from the player's defense level. Awake creates
 * the panel and finds its children, and Start registers the static instance and hides it, so Show
 * relies on both having run. Button clicks arrive through BtnClick, which calls DefenseBtnResponse
 * while the state is DEFENSEDLG. Upgrades bought with coins and those granted by Reward take the
 * same path: raise the level, play a sound, refresh the labels, and spawn a particle effect.
 */
using UnityEngine;

public class DefenseUI : MonoBehaviour {
	public static DefenseUI defenseUIScript;
	public GameObject defenseUIObj;
	private GameState preGameState;
	private UILabel avoid;
	private UITweener tweener;
	public GameObject effectPos;
	public GameObject go;
	void Awake(){
	
		Debug.Log("DefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUIDefenseUI");
		// The panel is created at runtime from Resources and parented under the shared UI root, so
		// no scene reference is needed.
		defenseUIObj = Instantiate(Resources.Load("UIPrefs/DefensePanel")) as GameObject;
		defenseUIObj.transform.parent = PanelAll.GetPanelAll();
		defenseUIObj.transform.localPosition = Vector3.zero;
		effectPos = defenseUIObj.transform.Find("bg/BG_Glow_00/EffectPos").gameObject;
		avoid = defenseUIObj.transform.Find("AvoidAd").GetComponent<UILabel>();
	}

	// Use this for initialization
	void Start () {
		// The static instance only becomes available in Start, after Awake has built the panel.
		defenseUIScript = this;
		defenseUIObj.SetActive(false);
		tweener = defenseUIObj.GetComponent<UITweener>();
	}
	public void Show(bool bShow){
		
		if (bShow){

			
			tweener.ResetToBeginning();
			tweener.PlayForward();
			AdsManager.HideBanner();
			AudioManager.Instance.PlayWeapons();
			// The state in force before the dialog opens is kept so that closing can restore it.
			preGameState = GameR.gameState;
			GameR.gameState = GameState.DEFENSEDLG;
		}
		else{
			// Returning to LEVEL or GUIDEPLAY keeps the banner hidden and skips the menu music,
			// while every other prior state shows the banner and plays the menu music.
			if(preGameState == GameState.LEVEL || preGameState==GameState.GUIDEPLAY){
				AdsManager.HideBanner();
			}
			else{
				AdsManager.ShowBanner();
			}
			if(preGameState!=GameState.LEVEL && preGameState!=GameState.GUIDEPLAY){
             AudioManager.Instance.PlayMenu();
            }

			
			AudioManager.Instance.StopWeapons();
			GameR.gameState = preGameState;
		}
		
		Debug.Log("ShowShowShowShowShowShowShowShowShowShowShowShowShowShowShowShowShowShowShowShow");
		
		defenseUIObj.SetActive(bShow);
		// Runs on both open and close, so the labels reflect the current level whenever the panel
		// is seen.
		UpdateData();
	}

	void UpdateData(){
		// The cost label shows the next level, deflevel+1, and its coin price.
		defenseUIObj.transform.Find("Defense").GetComponent<UILabel>().text = string.Format(StringLc.DefenseLevel, PlayerRManager.player.deflevel);
		defenseUIObj.transform.Find("DefenseDesc").GetComponent<UILabel>().text = string.Format(StringLc.UpgradeToNeed,PlayerRManager.player.deflevel+1, NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel+1));
		// Shows the share not blocked as a percentage with two decimals, e.g. defensePower 0.85
		// gives (1-0.85)*100 = "15.00".
		avoid.text = string.Format(StringLc.AvoidAd,""+ ((1.0f-PlayerRManager.player.defensePower)*100).ToString("f2"));
	}

	public void DefenseBtnResponse(){
		Debug.Log("DefenseBtnResponse");
		switch (BtnClick.btnname) {
		case "Close":
			Show(false);
			break;
		case "Free":
			// Requests a rewarded ad tagged with the Defense reward item.
			AdsManager.ShowRewardAds((int)RewardItem.Defense,""+ RewardItem.Defense);
			break;
		case "Upgrade":
			int need =  NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.deflevel+1);
			// The upgrade is applied only when Shop.Buy reports at least one item bought; with a
			// count of 0 nothing changes.
			int boughtCount = Shop.Buy(1,need,false);
			if(boughtCount>0){
				PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel+1);
				AudioManager.Instance.PlayUpgrade();
				UpdateData();
				UpgradeEffect();
			}
			break;
		}
	}

	public static int result = -1;

	/// <summary>
	/// Raises the defense level by one without charging coins, then gives the same feedback as a
	/// bought upgrade.
	/// </summary>
	public void Reward(){
		PlayerRManager.player.setDefLevel(PlayerRManager.player.deflevel+1);
		AudioManager.Instance.PlayUpgrade();
		UpdateData();
		UpgradeEffect();
	}

	void UpgradeEffect(){
		// The effect is parented to the glow anchor so it stays with the panel; go keeps only the
		// most recent instance.
		go = Instantiate(Resources.Load ("Effects/Emitted_PF_05"),effectPos.transform.position,effectPos.transform.rotation) as GameObject;
		go.transform.parent = effectPos.transform;
	}
	
	
	
	
}
