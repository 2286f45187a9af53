/*
 * Offers free medkits or grenades in return for watching a video. ShowFreeMOrG picks the item,
 * sets the FREEMORG state and pauses time, and hiding sets time back to normal. propIndex is 1 for
 * medkits and anything else means grenades, while -1 picks one at random. The values it stores
 * carry over to the button handler and to GetFreeMorG, which adds three of the chosen item.
 */
using UnityEngine;

public class FreeMOrGUI : MonoBehaviour 
{
	public static FreeMOrGUI freeMOrGUIScript;
	public GameObject FreeMOrGObj;

	public UISprite prop;
	public UILabel desc;

	private int propIndex=-1;
	private int fr=-1;
	// Use this for initialization
	void Start () 
	{
		freeMOrGUIScript = this;
	}

	public void ShowFreeMOrG(bool bShow,int pi, int f)
	{

		if(bShow)
		{
			fr = f;
			propIndex = pi;
			// The integer form of Random.Range excludes its upper bound, so this yields 1 or 2.
			if(propIndex==-1)
				propIndex = Random.Range(1,3);

			if(propIndex==1)
			{
				prop.spriteName = "14";
				desc.text = "You can get 3+ medicals by watching a video";
			}
			else
			{
				prop.spriteName = "JuJi_Play_W8";
				desc.text = "You can get 3+ grenades by watching a video";
			}

			FreeMOrGObj.SetActive(true);
			GameR.SetGameState(GameState.FREEMORG);

			// A time scale of 0 freezes time-based play while the offer is open, and hiding sets
			// it back to 1.
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
			FreeMOrGObj.SetActive(false);
		}
	}
	
	public void FreeMOrGBtnResponse()
	{
		string name = BtnClick.btnname;
		switch(name)
		{
		case "Close":
			// Hiding does not change fr or propIndex, so the check below still sees the values
			// from the last time the offer was shown.
			ShowFreeMOrG(false, -1, -1);
			PlayUI.playUIScript.ShowPlay(true);

			if(fr==-1)//直接显示提示,并非点击购买时
				Application.LoadLevel(Application.loadedLevel);

			break;
			
		case "Continue":
			AdsManager.ShowRewardAds((int)RewardItem.GetFreeMorG, null);
			break;
		default:
			break;
		}
	}

	public void GetFreeMorG()
	{
		if(propIndex ==1)
		{
			PropR prop = GameR.propManager.getMedical();
			prop.setCount(prop.getCount()+3, false);
			ShowMessage.msg.showMsg("Get 3+ medicals");
		}
		else
		{
			// Grenades are added both as a prop count and as three extra clips on the weapon at
			// index 12, so both totals grow together.
			PropR prop = GameR.propManager.getCurSelectedGrenades();
			prop.setCount(prop.getCount()+3, false);

			WeaponR weapon = GameR.weaponManager.GetWeapon((int)GUNS.BOMB);
			weapon.setClips(weapon.getClips()+3, false);
			ShowMessage.msg.showMsg("Get 3+ grenades");
		}
	}
}
