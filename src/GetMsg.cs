/*
 * "You got" dialog (state GETMSG) shown after a reward, a purchase or an unlock: it names the good
 * (a weapon by its name) and the count, and plays the get sound. OK or Close restores the state it
 * came from, unless another screen has changed the state meanwhile.
 */
using UnityEngine;

// Scene sets: getMsgObj (the dialog panel), goodName and goodCount (UILabels); buttons: OK, Close.
public class GetMsg : MonoBehaviour {
	public static GetMsg getMsgScript;
	public GameObject getMsgObj;
	public UILabel goodName;
	public UILabel goodCount;
	private GameState preGameState;

	void Awake()
	{
		getMsgScript = this;
		getMsgObj.SetActive(false);
	}

	public void Show(bool bShow, Good good, int count = 0)
	{
		if (bShow)
		{
			if (GameR.gameState != GameState.GETMSG)
			{
				preGameState = GameR.gameState;
			}
			GameR.gameState = GameState.GETMSG;
			// Goods up to BOMB are the weapons, in the same order.
			if (good <= Good.BOMB)
			{
				goodName.text = GameR.weaponManager.GetWeapon((int)good).name;
			}
			else if (good == Good.Coin)
			{
				goodName.text = GameStringR.coins;
			}
			else
			{
				goodName.text = "" + good;
			}
			goodCount.text = count > 0 ? "x" + count : "";
			AudioManager.Instance.PlayGet();
		}
		else if (GameR.gameState == GameState.GETMSG)
		{
			GameR.gameState = preGameState;
		}
		getMsgObj.SetActive(bShow);
	}

	public void GetMsgBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "OK":
			case "Close":
				Show(false, Good.Coin);
				break;
		}
	}
}
