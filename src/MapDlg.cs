/*
 * Dialog for unlocking the map in GameR.mapManager.curUnlockMap, either by watching a set number
 * of reward ads or by paying. Show fills the labels and map sprite from that map and saves the
 * prior game state, which closing restores. Reward is the ad callback: it counts one watch and
 * then either unlocks the map or refreshes the watched label. The button handler dispatches on
 * BtnClick.btnname.
 */
using UnityEngine;

public class MapDlg : MonoBehaviour {
	public static MapDlg mapDlgScript;
	public GameObject mapDlgObj;
	private GameState preGameState;
	void Start()
	{
		mapDlgScript=this;
		mapDlgObj.SetActive(false);
	}

	public void Show(bool bShow)
	{
		if(bShow)
		{
			preGameState=GameR.gameState;
			GameR.gameState=GameState.MAPDLG;
			mapDlgObj.transform.Find("Unlock/Title").GetComponent<UILabel>().text=StringLc.UnlockMap+" "+GameR.mapManager.curUnlockMap.name;
			mapDlgObj.transform.Find("Unlock/Watch").Find("Need").GetComponent<UILabel>().text
				=string.Format(StringLc.WatchVideo,GameR.mapManager.curUnlockMap.watchAdCount)+" "+StringLc.UnlockMap;
			mapDlgObj.transform.Find("Unlock/Watch").Find("Watched").GetComponent<UILabel>().text
				=string.Format(StringLc.WatchedVideo,GameR.mapManager.curUnlockMap.HasWatchedAdCount);
			mapDlgObj.transform.Find("Unlock/PassedLevel").GetComponent<UILabel>().text=string.Format(StringLc.PassedLevel+"\r\n"+StringLc.UnlockMap,
			                                                                                          GameR.mapManager.curUnlockMap.passedLevel);
			// Sprite names are 1-based, so map index 0 uses sprite "map1".
			mapDlgObj.transform.Find("Unlock/MapBg").GetComponent<UISprite>().spriteName="map"+(GameR.mapManager.curUnlockMap.index+1);
		}
		else
		{
			GameR.gameState=preGameState;
		}
		mapDlgObj.SetActive(bShow);
	}
	public void UpdateMapDlg()
	{
		mapDlgObj.transform.Find("Unlock/Watch").Find("Watched").GetComponent<UILabel>().text
			=string.Format(StringLc.WatchedVideo,GameR.mapManager.curUnlockMap.HasWatchedAdCount);
	}
	/// <summary>
	/// Unknown button names do nothing. Buy maps indices 0, 1 and 2 to product ids and ignores any
	/// other index.
	/// </summary>
	public void MapDlgBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Close":
                Show(false);
                break;
            case "Watch":
			   AdsManager.ShowRewardAds((int)RewardItem.UnlockMap,""+RewardItem.UnlockMap+GameR.mapManager.curUnlockMap.name);
                break;
            case "Buy":
				switch(GameR.mapManager.curUnlockMap.index)
				{
				case 0:
					GameManager.OpenPay("DesertMap", null, true);
					break;
				case 1:
					GameManager.OpenPay("CityMap", null, true);
					break;
				case 2:
					GameManager.OpenPay("IKabulMap", null, true);
					break;
				}
                
                break;
        }
	}

	public void Reward()
	{
		GameR.mapManager.curUnlockMap.HasWatchedAdCount++;
		// Example: with watchAdCount 3, the third call brings the count to 3, activates the map
		// and opens the store map view. The first two calls only refresh the label and show a
		// message.
		if(GameR.mapManager.curUnlockMap.HasWatchedAdCount>=GameR.mapManager.curUnlockMap.watchAdCount)
		{
			GameR.mapManager.curUnlockMap.Active=true;
			mapDlgScript.Show(false);
			Store.storeScript.ShowMap(true);
			ShowMessage.msg.showMsg(string.Format(StringLc.UnlockMapSuccess,GameR.mapManager.curUnlockMap.name));
		}
		else
		{
			mapDlgScript.UpdateMapDlg();
			ShowMessage.msg.showMsg(StringLc.HasWatchedOneRewardAd);
		}
	}

}
