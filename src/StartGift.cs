/*
 * Starter gift dialog created from UIPrefs/StartGift under the panel root: OnEnable instantiates
 * it, and Start hides it and takes its tweener. Showing replays the tween from the start, hides
 * the banner and saves the game state. Closing restores that state and keeps the banner hidden
 * only when returning to MENU or GUIDEPLAY. Pay is the purchase callback that closes the dialog
 * and grants the pack.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGift : MonoBehaviour {
    public static StartGift startGiftScript;
    public GameObject startGiftObj;
	private GameState preGameState;
    UITweener tweener;
     void OnEnable()
	{
        if (startGiftObj != null) return;
        startGiftObj = Instantiate(Resources.Load("UIPrefs/StartGift")) as GameObject;
        startGiftObj.transform.parent = PanelAll.GetPanelAll();
        startGiftObj.transform.localPosition = Vector3.zero;
    }
	// Use this for initialization
	void Start ()
    {

        startGiftScript = this;
        startGiftObj.SetActive(false);
        tweener = startGiftObj.GetComponent<UITweener>();
	}
    public void Show(bool bShow)
	{
        if(bShow)
		{
		    tweener.ResetToBeginning();
            tweener.PlayForward();
			AdsManager.HideBanner();
			preGameState=GameR.gameState;
			GameR.gameState=GameState.STARTGIFT;
		}
        else
        {
            if (preGameState == GameState.MENU || preGameState == GameState.GUIDEPLAY)
            {
                AdsManager.HideBanner();
            }
            else
            {
                AdsManager.ShowBanner();
            }
			GameR.gameState=preGameState;
        }
		startGiftObj.SetActive(bShow);
	}
   
    public void StartGiftBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Close":
                Show(false);
                break;
			case "Buy":
				GameManager.OpenPay("startnewgift", null, true);
				break;
        }
    }
	public void Pay()
	{
		Show(false);
		// The pack grants 10000 coins, adds 20 to getMedical() and 20 clips (grenades) to the BOMB. It then
		// refreshes the play data outside build index 0, or the store inside it.
		PlayerRManager.player.addCoins(10000);
		GameR.propManager.getMedical().@add(20);
		WeaponR w= GameR.weaponManager.GetWeapon((int)GUNS.BOMB);
		w.setClips(w.getClips()+20,false);
		if(SceneManager.GetActiveScene().buildIndex!=0)
		{
			PlayUI.playUIScript.updatePlayData();
		}
		else
		{
			Store.storeScript.UpdateStore();
		}
		GetMsg.getMsgScript.Show(true,Good.StartGift,0);
	}
}
