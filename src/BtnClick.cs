/*
 * Routes every UI button click and press to the handler of whichever screen owns the current
 * GameR.gameState, then plays a click sound. OnClick stores the clicked object's name in the
 * public static btnname before dispatching, and most handlers read that static instead of taking a
 * parameter, so it must be set before the switch runs. enableClick is reset to true before each
 * dispatch, so a handler can set it false to silence that one click. OnPress only records the name
 * and forwards presses while the in-game tutorial is showing.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour {
	public static bool bClickedBtn;
	static string btnName = string.Empty;
	public static string btnname = string.Empty;
	public static bool enableClick = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnClick()
	{
		// Clicks are ignored entirely while Ads.bShowAdmobIng is set: no dispatch and no sound.
		if (Ads.bShowAdmobIng) {
			return;		
		}
		
		bClickedBtn = true;
		// Reset before dispatch so a handler that sets enableClick false suppresses only this
		// click's sound.
		enableClick = true ;
		// The NGUI button currently firing gives the name; without one, the name of the object
		// this script sits on is used.
		if (UIButton.current)
			btnName = UIButton.current.gameObject.name;
		else
			btnName = name;
		btnname = btnName;

		Debug.Log ("GameState:" + GameR.gameState);
		Debug.Log ("btnname:" + btnname);
		
		// A state with no case here dispatches nothing, but the click sound below still plays.
		switch (GameR.gameState) {
			
		// Handlers in this switch read BtnClick.btnname unless the name is passed to them
		// directly.
		case GameState.GAMEPLAY:
			PlayUI.playUIScript.PlayBtnResponse ();
			break;
			
		case GameState.PAUSE:
			PauseUI.pauseUIScript.PauseBtnResponse ();
			break;
			
		case GameState.QGAMEOVER:
			OverUI.overUIScript.ResponseQOverBtn();
			break;
			
		case GameState.MENU:
			Menu.menuScript.MenuBtnResponse ();
			break;
			
		case GameState.MAP:
			// Each store tab first runs the shared StoreBtnResponse, then its own tab handler, for
			// the same click.
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.MapBtnResponse();
			break;

		case GameState.WEAPON:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.WeaponBtnResponse ();
			break;

		case GameState.SHOP:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.ShopBtnResponse ();
			break;

		case GameState.DEFENSE:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.DefenseBtnResponse ();
			break;

		case GameState.SET:
			Store.storeScript.StoreBtnResponse();
			Store.storeScript.SetBtnResponse ();
			break;

			
			
		case GameState.LEVEL:
			LevelS.levelScript.LevelBtnResponse (btnname);
			break;
			
		case GameState.RATE:
			PlayRateFps1.playRateScript.PlayRateBtnResponse ();
			break;
			
		case GameState.EXIT:
			Exit.exitScript.ResponseExitBtn (btnname);
			break;
			
		case GameState.CONTINUE:
			ContinueUI.continueUIScript.ContinueBtnResponse ();
			break;

		case GameState.FREEMORG:
			FreeMOrGUI.freeMOrGUIScript.FreeMOrGBtnResponse ();
			break;

		case GameState.MAPDLG:
			MapDlg.mapDlgScript.MapDlgBtnResponse ();
			break;

		case GameState.MEDICALSHOP:
			MedicalUI.medicalUIScript.MedicalBtnResponse ();
			break;

		case GameState.GRENADESHOP:
			GrenadeUI.grenadeUIScript.GrenadeBtnResponse ();
			break;

		case GameState.IAPSHOP:
			ShopZZ.shopZZScript.ResponseShopBtn ();
			break;

		case GameState.NOCOINS:
			NoCoins.noCoinsScript.NoCoinsBtnResponse ();
			break;

		case GameState.GETMSG:
			GetMsg.getMsgScript.GetMsgBtnResponse ();
			break;

		case GameState.WPRECOMMEND:
			WpRecommend.wpRecommendScript.WpRecommendBtnResponse();
			break;

		case GameState.DEFENSEDLG:
			DefenseUI.defenseUIScript.DefenseBtnResponse();
			break;

		case GameState.GUIDEPLAY:
			GuidePlay.guidePlayScript.GuidePlayBtnResponse();
			break;

		case GameState.GUIDEMENU:
			GuideMenu.guideMenuScript.GuideMenuBtnResponse();
			break;

		case GameState.STARTGIFT:
			StartGift.startGiftScript.StartGiftBtnResponse();
			break;
			
		case GameState.RECOMMANDUI:
			RecommendUI.recommendUIScript.ResponseRecommendUIBtn(btnname);
			break;

		case GameState.OVERRESULT:
			OverResultUI.overResultUIScript.ResponseBtn(btnname);
			break;
		}

		if (enableClick) {

			// Scene index 0 uses the menu sound bank with rules by button name; every other scene
			// uses the gameplay sound bank.
			if (Application.loadedLevel == 0) {
			
				// Names starting with "XSprite" or "Fight" get the button click sound, and
				// "BackButton" gets the back sound.
				if (btnName.StartsWith ("XSprite")) {
					GameSoundResR.gameSoundRes.PlayButtonClick ();
				} else if (btnName.StartsWith ("Fight")) {
					GameSoundResR.gameSoundRes.PlayButtonClick ();
				} else if (btnName.Equals ("BackButton")) {
					GameSoundResR.gameSoundRes.PlayBack ();
				} else {

					// These four names return with no sound at all, e.g. "BuyButton" in scene 0 is
					// silent.
					if (btnname.Equals ("MainButton2")
					    || btnname.Equals ("SubButton2")
					    || btnname.Equals ("BuyButton")||btnname.Equals("UpdateSub")) {
						return;
					}

					GameSoundResR.gameSoundRes.ButtonClick ();
				}
			} else {
				GameSoundResPlayR.gameSoundResPlayR.ButtonClick ();
			}
		}



	}

	public void OnPress(bool isPressed ) {
	
		// The name is updated on both press and release, so btnname always holds the last touched
		// button.
		if (UIButton.current)
			btnName = UIButton.current.gameObject.name;
		else
			btnName = name;
		
		btnname = btnName;
		
		Debug.Log ("OnPress " + btnname);
		
		// Only the press edge is forwarded, and only in GUIDEPLAY, where the tutorial waits for
		// hold-type buttons such as MoveAround.
		if (isPressed) {
			
			
			switch (GameR.gameState) {
				
			case GameState.GUIDEPLAY:
				GuidePlay.guidePlayScript.GuidePlayBtnPressed();
				break;
				
			} 
		}
	}

}
