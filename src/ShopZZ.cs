/*
 * Coin shop (state IAPSHOP), opened from the store and from the out-of-coins dialog. Each button
 * named after a PAYITEM member asks billing for that item; Close restores the state it came from.
 */
using UnityEngine;

// Scene sets: shopObj (the shop panel); buttons: Close and one per PAYITEM member (coins1w, coins25w, coins4w, coins68w, coins105w ...).
public class ShopZZ : MonoBehaviour {
	public static ShopZZ shopZZScript;
	public GameObject shopObj;
	private GameState preGameState;

	void Awake()
	{
		shopZZScript = this;
		shopObj.SetActive(false);
	}

	public void ShowShop(bool bShow)
	{
		if (bShow)
		{
			if (GameR.gameState != GameState.IAPSHOP)
			{
				preGameState = GameR.gameState;
			}
			GameR.gameState = GameState.IAPSHOP;
			AudioManager.Instance.PlayShop();
		}
		else
		{
			AudioManager.Instance.StopShop();
			if (Application.loadedLevel == 0)
			{
				AudioManager.Instance.PlayMenu();
			}
			GameR.gameState = preGameState;
		}
		shopObj.SetActive(bShow);
	}

	public void ResponseShopBtn()
	{
		string name = BtnClick.btnname;
		if ("Close".Equals(name))
		{
			ShowShop(false);
		}
		else if (System.Enum.IsDefined(typeof(PAYITEM), name))
		{
			GameManager.OpenPay(name, null, true);
		}
	}
}
