/*
 * Shows the round's result banner. About 1.7 seconds later it asks for a full-screen ad and passes
 * a callback that hides the banner and moves on. After a win the next step is the game-over wait
 * screen, otherwise it is the continue offer.
 */
using UnityEngine;

public class OverResultUI : MonoBehaviour 
{
	public static OverResultUI overResultUIScript;
	public GameObject overResultUIObj;

	public UILabel result;
	public Transform ctnBtn;
	// Use this for initialization
	void Start () 
	{
		overResultUIScript = this;
		ctnBtn.gameObject.SetActive(false);
	}

	public void Show(bool bShow, bool win, int reason)
	{
		if(bShow)
		{
			overResultUIObj.SetActive(bShow);
			GameR.gameState = GameState.OVERRESULT;

			// The banner follows GameR.gameManager.bWin rather than the win argument. Among
			// losses, a reason of 1 shows TIME UP and any other value shows YOU FAIL.
			if(GameR.gameManager.bWin) 
			{
				result.text="YOU WIN!";
				result.color=Color.white;
			}
			else if(reason==1)
			{
				result.text="TIME UP";
				result.color=Color.red;
			}
			else
			{
				result.text="YOU FAIL";
				result.color=Color.red;
			}
				
			// Invoke looks up the method by its name, so renaming ShowCtnBtn breaks this delay.
			Invoke("ShowCtnBtn", 1.7f);
		}
		else
		{
			overResultUIObj.SetActive(bShow);
		}
	}

	public void ResponseBtn(string btnname)
	{
		// A CtnBtn press takes the same route as the ad callback, but goes there directly.
		if("CtnBtn".Equals(btnname))
		{
			Show(false, false,0);

			if(GameR.gameManager.bWin) 
			{
				OverUI.overUIScript.ShowOverWait();
			}
			else
			{
				OverUI.overUIScript.ShowContinue();
			}
		}
	}

	public void ShowCtnBtn()
	{
		// LeaveResult is handed to the ad call as the step to run for moving past the result.
		AdsManager.ShowFullAds(LeaveResult, true);
	}

	void LeaveResult()
	{
		Show(false, false,0);
		
		if(GameR.gameManager.bWin) 
		{
			OverUI.overUIScript.ShowOverWait();
		}
		else
		{
			OverUI.overUIScript.ShowContinue();
		}
	}
}
