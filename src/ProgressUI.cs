/*
 * Loading bar for the scene load in GameR.async (started by the caller, activation held back).
 * While the state is PROGRESS, OnGUI mirrors the load progress; at 0.9 it fills the bar and lets
 * the scene activate 0.1 s later, as the other progress bars do.
 */
using UnityEngine;

// Scene sets: progressObj (the loading panel), slider (UISlider in it).
public class ProgressUI : MonoBehaviour {
	public static ProgressUI progressUIScript;
	public GameObject progressObj;
	public UISlider slider;

	void Awake()
	{
		progressUIScript = this;
		progressObj.SetActive(false);
	}

	void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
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
		progressObj.SetActive(true);
	}
}
