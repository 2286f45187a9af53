/*
 * Opens and closes the medical shop panel through a static instance. Opening plays the weapons
 * sound, replays the panel tween, sets the MEDICALSHOP state and hides the radar. Closing reverses
 * this. The button handler routes Close, Watch (a reward ad tagged Medical) and three payment
 * items by the clicked button's name.
 */
using UnityEngine;

public class MedicalUI : MonoBehaviour {

	public GameObject panelObj;
	public static MedicalUI medicalUIScript;

	private UITweener tweener;
	// Use this for initialization
	void Start () 
	{
		tweener=panelObj.GetComponent<UITweener>();
		medicalUIScript = this;
	}
	
	public void Show(bool bShow)
	{
		if(bShow)
		{
			AudioManager.Instance.PlayWeapons();
			// The tween is rewound before it plays, so each opening animates from the beginning.
			tweener.ResetToBeginning();
			tweener.PlayForward();


			GameR.gameState = GameState.MEDICALSHOP;
			
			panelObj.SetActive(bShow);
			PlayUI.playUIScript.rader.SetActive(false);
		}
		else
		{
			AudioManager.Instance.StopWeapons();


			panelObj.SetActive(bShow);
			PlayUI.playUIScript.rader.SetActive(true);
		}
	}
	
	public void MedicalBtnResponse()
	{
		switch(BtnClick.btnname)
		{
			case "Close":
				Show(false);
				// Closing also restores the in-play UI.
				PlayUI.playUIScript.ShowPlay(true);
				break;
			
			case "Watch":
				AdsManager.ShowRewardAds((int)RewardItem.Medical, ""+RewardItem.Medical);
				break;
			
			case "PayItem1":
				GameManager.OpenPay("medical1", null, true);
				break;
			
			case "PayItem2":
				GameManager.OpenPay("medical2", null, true);
				break;
			
			case "PayItem3":
				GameManager.OpenPay("medical3", null, true);
				break;
			default:
				break;
		}
	}
}
