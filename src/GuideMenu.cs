/*
 * Runs the one-time menu tutorial: a chain of highlighted steps that each perform the real store
 * action for the player and then show the next step. Completion is kept in PreviewLabs.PlayerPrefs
 * through the GuidedMenu property, which saves and flushes on every set. While a step is shown the
 * game state is GUIDEMENU, so BtnClick routes clicks to GuideMenuBtnResponse. The state from
 * before the first step is kept across every step and restored when the chain ends.
 */
using UnityEngine;

public class GuideMenu : MonoBehaviour {
	public static GuideMenu guideMenuScript;
	public GameObject guideMenuObj;
	private GameState preGameState;

	private int curGuide;
	private bool guidedMenu=false;
	public const string GuidedMenuStr = "GuidedMenuStr";
	/// <summary>
	/// Setting this writes to disk immediately; the field alone is loaded once in Awake.
	/// </summary>
	public bool GuidedMenu{
		get{
			return guidedMenu;
		}
		set{
			guidedMenu = value;
			PreviewLabs.PlayerPrefs.SetBool(GuidedMenuStr,value);
			PreviewLabs.PlayerPrefs.Flush();

		}
	}



	void Awake(){
		guidedMenu = PreviewLabs.PlayerPrefs.GetBool(GuidedMenuStr,false);
		guideMenuScript = this;
		guideMenuObj.SetActive(false);
	}
	public void Show(bool bShow , int guide,int index=0){
		if (bShow) {
			// The prior state is saved only when entering from outside the guide, so chained
			// Show(true) calls keep the original state, not GUIDEMENU.
			if (GameR.gameState != GameState.GUIDEMENU)
				preGameState = GameR.gameState;
			curGuide = guide;
			GameR.gameState = GameState.GUIDEMENU;
		} else {
			GameR.gameState = preGameState;
		}
		
		guideMenuObj.SetActive(bShow);
		
		
		// Only the requested guide window is toggled here; the previous step's window has to be
		// hidden by the caller with ShowGuide(false, ...).
		ShowGuide(bShow,guide,index);
	}
	
	public void ShowGuide(bool bShow , int guide,int index=0){
		
		// Guide windows are children named "guide" plus the number, e.g. guide 4 is "guide4";
		// steps 2 and 4 also toggle a sub-element picked by index.
		Transform window = guideMenuObj.transform.Find("guide"+guide);
		window.gameObject.SetActive(bShow);
		switch(guide){
		case 1:
			
			break;
		
		case 2:
			if(index == 0){
				window.Find("BuyM").gameObject.SetActive(bShow);
			}else if(index == 1){
				window.Find("Upgrade").gameObject.SetActive(bShow);
			}
			break;

		case 3:
			
			break;
		case 4:
			if(index == 0){
				window.Find("LW8").gameObject.SetActive(bShow);
			}else if(index == 1){
				window.Find("BuyClipsButton").gameObject.SetActive(bShow);
			}
			break;
		case 5:
			
			break;
			
		case 6:
			
			break;
		case 7:
			
			break;
		}

	}


	public void GuideMenuBtnResponse(){
		switch(BtnClick.btnname){
		// Steps run in order: Defense, BuyM, Upgrade, Weapon, LW8, BuyClipsButton, TabMap, Map1,
		// Play, each hiding its own window and then opening the next.
		case "Defense":
			ShowGuide(false,1,0);
			Store.storeScript.StoreBtnResponse("Defense");
			Show(true,2,0);
			break;

		case "BuyM":
			// The item's price is added as coins before the store buys it, so the tutorial
			// purchase leaves the balance unchanged.
			PlayerRManager.player.addCoins(Store.storeScript.getMedicalPrice());
			ShowGuide(false,2,0);
			Store.storeScript.DefenseBtnResponse("BuyM");
			Show(true,2,1);
			break;

		case "Upgrade":
			PlayerRManager.player.addCoins(Store.storeScript.getUpgradePrice());
			ShowGuide(false,2,1);
			Store.storeScript.DefenseBtnResponse("Upgrade");
			Show(true,3,0);
			break;

		case "Weapon":
			ShowGuide(false,3,0);
			Store.storeScript.StoreBtnResponse("Weapon");
			Show(true,4,0);
			break;
		case "LW8":
			ShowGuide(false,4,0);
			Store.storeScript.WeaponBtnResponse("LW8");
			Show(true,4,1);
			break;
		case "BuyClipsButton":
			PlayerRManager.player.addCoins(Store.storeScript.getClips5Price());
			ShowGuide(false,4,1);
			Store.storeScript.WeaponBtnResponse("BuyClipsButton");
			Show(true,5,0);
			break;
		case "TabMap":
			ShowGuide(false,5,0);
			Store.storeScript.StoreBtnResponse("TabMap");
			Show(true,6,0);
			break;
		case "Map1":
			ShowGuide(false,6,0);
			Store.storeScript.MapBtnResponse("Map1");
			Show(true,7,0);
			break;

		case "Play":
			// Marks the guide finished for good, restores the saved state, and starts the level as
			// if Play had been clicked.
			GuidedMenu = true;
			Show(false,7,0);
			LevelS.levelScript.LevelBtnResponse("Play");
			break;
		}
	}
}
