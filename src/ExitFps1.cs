/*
 * Modal exit panel whose OnClick acts on the clicked button's name: Exit quits, Rate opens rating,
 * and Close hides the panel.
 */
using UnityEngine;

public class ExitFps1 : MonoBehaviour {
    public static ExitFps1 exitScript;
    public GameObject exitFps1;
    GameState preState;
    // Use this for initialization
    void Start()
    {
        exitScript = this;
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
            case "Exit":
                Application.Quit();
                break;
            case "Rate":
                GameManager.RateGame();
                break;
            case "Close":
                exitFps1.SetActive(false);
                GameR.SetGameState(preState);
                break;
        }
        GameSoundResR.gameSoundRes.ButtonClick();
    }

    public void ShowExit()
    {
        // Remember the state being interrupted so that Close can restore it; calling Close before
        // any ShowExit restores the enum's default value.
        preState = GameR.gameState;
        GameR.gameState = GameState.EXIT;
        exitFps1.SetActive(true);
    }

}
