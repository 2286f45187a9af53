/*
 * Out-of-coins dialog built from the UIPrefs/NoCoinsDlg prefab under the shared panel root.
 * OnEnable instantiates the dialog before Start looks up the coin label and hides it, so Show
 * depends on both having run. Closing restores the saved game state only if the state is still
 * NOCOINS, and leaves it alone when another screen has already changed it.
 */
using UnityEngine;

public class NoCoins : MonoBehaviour {
	public static NoCoins noCoinsScript;
	public GameObject noCoinsObj;
	private GameState preGameState;
	private UILabel coins;
	void OnEnable()
	{
		noCoinsObj=Instantiate(Resources.Load("UIPrefs/NoCoinsDlg")) as GameObject;
        noCoinsObj.transform.parent = PanelAll.GetPanelAll();
        noCoinsObj.transform.localPosition = Vector3.zero;
	}
	// Use this for initialization
	void Start () {
		noCoinsScript=this;
		coins=noCoinsObj.transform.Find("NoCoins/CoinsCount").GetComponent<UILabel>();
		noCoinsObj.SetActive(false);
	}

	public void Show(bool bShow)
	{
		if(bShow)
		{
			preGameState=GameR.gameState;
			GameR.gameState=GameState.NOCOINS;
			UpdateNoCoins();
		}
		else if(GameR.gameState==GameState.NOCOINS)
		{
			GameR.gameState=preGameState;
		}
		noCoinsObj.SetActive(bShow);
	}
		
	public void NoCoinsBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "Close":
				Show(false);
				break;
			case "Watch":
				AdsManager.ShowRewardAds(RewardCallBack, -1, ""+RewardItem.Default);
				break;
			case "OpenShop":
				ShopZZ.shopZZScript.ShowShop(true);
				break;
		}
	}
	public void UpdateNoCoins()
	{
		coins.text=""+PlayerRManager.player.coins;
	}
	
	public void RewardCallBack()
	{
		UpdateNoCoins();
	}
}
