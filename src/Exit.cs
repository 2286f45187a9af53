/*
 * Shows and hides the exit dialog, replacing the game state with EXIT while it is open and
 * restoring the saved state on close. ShowExit's second flag decides whether the Rate and Exit
 * buttons appear. ShowExitLabel opens the same panel with only a label and leaves the game state
 * unchanged. BtnClick routes clicks here while the state is EXIT.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	
	public GameObject exitObj;
	
	private GameState preState;
	public static Exit exitScript;
	
	public GameObject rate;
	public GameObject exit;
	public GameObject exitObj2;
	public GameObject exitLabel;
	public TweenScale ts;
	// Use this for initialization
	void Start () {
		
		exitObj.SetActive (false);

		exitScript = this;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ShowExitLabel(){
		exitObj.SetActive (true);
		exitObj2.SetActive (false);
		exitLabel.SetActive (true);
	}
	
	public void ShowExit (bool bShow,bool bExit){
		if (bShow) {
			
			// A second open is ignored so that preState is not overwritten with EXIT, which would
			// make closing restore EXIT.
			if(GameR.gameState ==GameState.EXIT){
				return;
			}
			
			ts.ResetToBeginning();
			ts.PlayForward();
			
			preState = GameR.gameState;
			GameR.gameState = GameState.EXIT;
			exitObj.SetActive (true);
			exitObj2.SetActive (true);
			exitLabel.SetActive (false);
		
			if(bExit){
				rate.SetActive (true);
				exit.SetActive (true);
			}else{
				rate.SetActive (false);
				exit.SetActive (false);
	}
		} else {

			// Closing restores whatever state was saved by the last open.
			GameR.gameState = preState;
			exitObj.SetActive (false);
			
		}
	}
	
	public void ResponseExitBtn(string btnStr)
	{
		switch (btnStr) {

		case "Close":
			ShowExit (false,true);
			break;

		case "Rate":
			// After the rating request the dialog closes, just as it does for Close.
			GameManager.RateGame();
			ShowExit(false,true);
			break;

		case "Exit":
			Application.Quit();
			break;

		// "Game1" and "Game2" are matched but trigger no action.
		case "Game1":
			break;
			
		case "Game2":
			break; 
		}
	}
}
