/*
 * Main menu controller: on start it resets player health, registers itself as the shared instance
 * and shows the menu. Its OnClick routes each named button either to a StoreFps1 panel, which
 * replaces the menu, or to a GameManager action.
 */
using UnityEngine;
using System.Collections.Generic;



public class MenuFps1 : MonoBehaviour {
    public GameObject menuFps1;

    public static MenuFps1 menuScript = null;
    public static bool  bStarted;

    private static Dictionary<string, int> cl;

    // Use this for initialization
    void Start()
    {
        PlayerRManager.player.blood = 100;
        menuScript = this;
        ShowMenu();
        // bStarted is static and outlives scene loads, so the delayed call is scheduled only on
        // the second and later menu starts, and only when Ads.ads exists.
        if (bStarted && Ads.ads != null)
        {
            Invoke("ShowAdsDelay", 1f);
        }
        bStarted = true;
    }

    public void ShowAdsDelay()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void OnClick()
    {
        string objName = UIButton.current.gameObject.name;
        Debug.Log(objName);
        switch (objName)
        {
            case "PlayBtn":
                StoreFps1.storeScript.ShowLevel(false);
                menuFps1.SetActive(false);
                break;
            case "ShopBtn":
                StoreFps1.storeScript.ShowShop();
                menuFps1.SetActive(false);
                break;
            case "SettingBtn":
                StoreFps1.storeScript.ShowSetting();
                menuFps1.SetActive(false);
                break;
            case "MoreBtn":
                break;
            case "ExitBtn":
                // The exit dialog opens only through the callback handed to GameManager.ExitGame.
                GameManager.ExitGame(new System.Action(DelayOpenExitDialog));
                break;
            case "ShareBtn":
                GameManager.ShareOther();
                break;
            case "RateBtn":
                GameManager.RateGame();
                break;
        }

        // Plays for every click, including names that no case matches.
        GameSoundResR.gameSoundRes.ButtonClick();
    }

    public void DelayOpenExitDialog()
    {
        ExitFps1.exitScript.ShowExit();
    }

    public void ShowMenu()
    {
        GameR.gameState = GameState.MENU;
        menuFps1.SetActive(true);
    }
}
