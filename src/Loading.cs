/*
 * Toggles a loading overlay, parking GameR.gameState in LOADING and restoring the saved state on
 * hide. Showing it calls HideLoading two seconds later; HideLoading acts only while the state is
 * still LOADING, then closes the overlay and shows the menu. ShowStartAd passes HideLoading to the
 * full-screen ad as its callback.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	public static  Loading loadScript;
	public GameObject loadObj;
	
	private GameState preState;
	// Use this for initialization
	void Awake () {
		loadScript = this;
	}
	
	// Update is called once per frame
	void Update ()
    {
       
	}
	
	public void ShowLoading(bool bShow)
	{
		if(bShow)
		{			
			preState=GameR.gameState;
			GameR.gameState=GameState.LOADING;
			loadObj.SetActive(true);
        	Invoke("HideLoading", 2f);
		}
		else
		{
			GameR.gameState=preState;
			loadObj.SetActive(false);
		}
	}
	public void ShowStartAd()
	{
		GameR.bShowedFirstAd=true;
		AdsManager.ShowFullAdsNoAdLc(HideLoading);
	}
	public void HideLoading()
	{
		if(GameR.gameState==GameState.LOADING)
		{
			ShowLoading(false);
			Menu.menuScript.ShowMenu(true);
		}
	}
	void ShowWpRecoDelay()
	{
		if(GameR.gameManager.bStartedGame)
		{
			WpRecommend.wpRecommendScript.Show(true,GUNS.NULL);
		}
	}
	void HideLDeleay()
	{
		Ads.LoadingAdsShowed=true;
		ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}
	/// <summary>
	/// Cancels any pending HideLoading invoke, then hides half a second later through HideLDeleay,
	/// which also sets Ads.LoadingAdsShowed.
	/// </summary>
	public void HideLoadingDeleay()
	{
		CancelInvoke("HideLoading");
		Invoke("HideLDeleay",0.5f);
	}
}
