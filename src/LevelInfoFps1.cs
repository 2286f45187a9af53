/*
 * Drives the level briefing panel and the loading bar that follows it. Pressing Play starts a
 * scene load that is held back from activating and switches to PROGRESS. OnGUI then mirrors load
 * progress on the slider until it lets the scene activate. Close returns to the store's level
 * list.
 */
using UnityEngine;
using System.Collections;

public class LevelInfoFps1 : MonoBehaviour {

    public static LevelInfoFps1 levelInfoFps1;

    public GameObject levelInfo;
    public UILabel task;
    public UILabel task2;
    public UISlider slider;


    // Use this for initialization
    void Start()
    {
        levelInfoFps1 = this;

        levelInfo.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowLevelInfo(bool bShow)
    {
        if (bShow)
        {
            // The slider doubles as the loading bar, so it stays hidden while the briefing is
            // shown.
            slider.gameObject.SetActive(false);
            GameR.SetGameState(GameState.LEVELINFO);
            levelInfo.SetActive(true);

            // Only the two listed modes fill the labels; in any other mode they keep their
            // previous text.
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    task.text = "Defuse Bombs:" + NumericalBreakBombModeManager.getNeedBreakBombCount(BreakBombModeManager.curSelectLevel);
                    task2.text = "Kill Gangsters:" + NumericalBreakBombModeManager.getGangstersCount(BreakBombModeManager.curSelectLevel);
                    break;
                case GameMode.HostageRescue:
                    task.text = "Rescue Hostages:" + NumericalHostageRescueModeManager.getNeedRescueHostageCount(HostageRescueModeManager.curSelectLevel);
                    task2.text = "Kill Gangsters:" + NumericalHostageRescueModeManager.getGangstersCount(HostageRescueModeManager.curSelectLevel);
                    break;
            }
        }
        else
        {
            levelInfo.SetActive(false);
        }
    }

    public static string LScene = "map";

    IEnumerator loadScene()
    {
        // The scene name is "map" plus the current map index, so index 3 loads "map3".
        LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);
        GameR.async = Application.LoadLevelAsync(LScene);
        // With activation disallowed, the load stalls at progress 0.9 until CompleteSlider
        // re-enables it.
        GameR.async.allowSceneActivation = false;
        yield return GameR.async;
    }

    public void OnClick()
    {
        // Ignores every click while loading, so a second Play cannot start another load.
        if (GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        string objName = UIButton.current.gameObject.name;
        Debug.Log(objName);
        switch (objName)
        {
            case "PlayBtn":
                GameR.SetSensitivityValue(GameR.sensitivityValue);
                GameR.SetSmoothSpeed(GameR.smoothSpeed);
                // The coroutine runs synchronously up to its yield, so GameR.async is assigned
                // before ShowProgressUI switches to PROGRESS and OnGUI starts reading it.
                StartCoroutine(loadScene());
            ShowProgressUI();
                break;
            case "CloseBtn":
            ShowLevelInfo(false);
            StoreFps1.storeScript.ShowLevel(true);
                break;
        }
        GameSoundResR.gameSoundRes.ButtonClick();
    }

    void OnGUI()
    {
       
        if (GameR.gameState == GameState.PROGRESS)
        {
            slider.value = GameR.async.progress;
            // At progress 0.9 the bar shows full, and 0.1 s later CompleteSlider lets the scene
            // switch in.
            if (GameR.async.progress >= 0.9f ||GameR.async.isDone)
            {
                Invoke("CompleteSlider", 0.1f);
                slider.value = 1;
            }
        }
    }


    public void CompleteSlider()
    {
        GameR.async.allowSceneActivation = true;

    }
    public void ShowProgressUI()
    {
        GameR.SetGameState(GameState.PROGRESS);
        slider.gameObject.SetActive(true);
    }

}
