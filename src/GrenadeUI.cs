/*
 * Opens and closes the grenade shop panel through a static instance. Opening plays the weapons
 * sound, replays the panel tween, sets the GRENADESHOP state and hides the radar. Closing stops
 * the sound and shows the radar again. The button handler routes Close, Watch (a reward ad tagged
 * Grenade) and three payment items by the clicked button's name.
 */
using UnityEngine;

public class GrenadeUI : MonoBehaviour 
{
	public GameObject panelObj;
	public static GrenadeUI grenadeUIScript;

	private UITweener tweener;

	// Use this for initialization
	void Start () 
	{
		grenadeUIScript = this;
		tweener=panelObj.GetComponent<UITweener>();
	}

	public void Show(bool bShow)
	{
		if(bShow)
		{
			AudioManager.Instance.PlayWeapons();
			// The tween is reset to its start before playing, so the intro animation runs again on
			// every opening.
			tweener.ResetToBeginning();
			tweener.PlayForward();

			GameR.gameState = GameState.GRENADESHOP;
			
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

	public void GrenadeBtnResponse()
	{
		string name = BtnClick.btnname;
        Debug.Log("GrenadeBtnResponse:" + name);

		switch(name)
		{
			case "Close":
				Show(false);
				// Closing the shop also brings back the in-play UI.
				PlayUI.playUIScript.ShowPlay(true);
				break;
			
			case "Watch":
				AdsManager.ShowRewardAds((int)RewardItem.Grenade, ""+RewardItem.Grenade);
				break;

            case "PayItem1":
				GameManager.OpenPay("grenades1", null, true);
				break;
			
			case "PayItem2":
				GameManager.OpenPay("grenades2", null, true);
				break;
			
			case "PayItem3":
				GameManager.OpenPay("grenades3", null, true);
				break;
			default:
				break;
		}
	}
}
