/*
 * Rating prompt panel: ShowPlayRate saves the current state, enters RATE and shows the panel.
 * PlayRateBtnResponse reads the pressed button's name from BtnClick.btnname.
 */
using UnityEngine;

public class PlayRateFps1 : MonoBehaviour
{

    public static PlayRateFps1 playRateScript;
    public GameObject playRateFps1;
    GameState preState;
    // Use this for initialization
    void Start()
    {
        playRateScript = this;
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void ShowPlayRate()
    {
        preState = GameR.gameState;
        GameR.gameState = GameState.RATE;
        playRateFps1.SetActive(true);
    }

    public void PlayRateBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Close":
                // Close always moves on to QGAMEOVER instead of the saved state, then hides the
                // panel.
                GameR.SetGameState(GameState.QGAMEOVER);
                playRateFps1.SetActive(false);
                break;
            case "Rate":
                GameManager.RateGame();
                break;
        }
    }
}
