/*
 * Runs the continue-after-failing prompt through a static instance. Showing the prompt sets the
 * CONTINUE state. Declining it sets QGAMEOVER and hands over to the game-over screen. The Continue
 * button asks for a reward ad tagged with the Revive item. ContinueGame resumes play: it restores
 * movement and mouse look, sets health to 100, restarts the level's countdown and returns to the
 * GAMEPLAY state.
 */
using UnityEngine;

public class ContinueUI : MonoBehaviour 
{
	public static ContinueUI continueUIScript;
	public GameObject continueObj;

	// Use this for initialization
	void Start () 
	{
		continueUIScript = this;
		// The prompt starts hidden until ShowContinue(true) is called.
		continueObj.SetActive(false);
	}

    void ShowContinueDelay()//Continue是弹出来的
    {
		continueObj.SetActive(true);
		GameR.SetGameState(GameState.CONTINUE);
    }

	public void ShowContinue(bool bShow)
	{
		if(bShow)
		{
            ShowContinueDelay();
		}
		else
		{
			GameR.SetGameState(GameState.QGAMEOVER);
			
			continueObj.SetActive(false);
			OverUI.overUIScript.ShowOverWait();
		}
	}

	public void ContinueBtnResponse()
	{
		// The button is identified by the name that BtnClick stored in a static field, so that
		// field must be set before this handler runs.
		switch(BtnClick.btnname)
		{
			case "Close":
				ShowContinue(false);
				break;
			
			case "Continue":
				AdsManager.ShowRewardAds((int)RewardItem.Revive, ""+RewardItem.Revive);
				break;
			default:
				break;
		}
	}
	
	void ShowDefenseDelay()
	{
		DefenseUI.defenseUIScript.Show(true);
	}

	public void ContinueGame()
	{
		GameObject player = GameObject.FindWithTag("Player");
		FPSRigidBodyWalker walker = player.GetComponent<FPSRigidBodyWalker>();
		// Climbing flags are cleared so the revived player resumes in a normal walking and aiming
		// state.
		walker.climbing = false;
		walker.lowerGunForClimb = false;
		
		SmoothMouseLook smoothMouseLook= walker.CameraObj.GetComponent<SmoothMouseLook>();
		walker.GetComponent<Rigidbody>().freezeRotation = true;
		smoothMouseLook.enabled = true;
		
		GameR.SetGameState(GameState.GAMEPLAY);
		continueObj.SetActive(false);
		PlayUI.playUIScript.ShowPlay(true);
		PlayerRManager.player.setBlood(100);
		
		// The time limit is recomputed for the current level, and playTime restarts from now, so
		// the revived player gets a full countdown.
		GangsterManagerS.timeLimit = NumericalBreakBombModeManager.getTimeLimit(GangsterManagerS.curSelectLevel);
		GangsterManagerS.playTime = Time.time;
		PlayUI.playUIScript.StartShowTime();
		
		PlayUI.playUIScript.SelectWp();
	}
}
