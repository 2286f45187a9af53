/*
 * Loads GameR.nextSceneName asynchronously with activation held back, while OnGUI mirrors the load
 * progress on a slider. Unity stops reporting progress at 0.9 until activation is allowed, so
 * OnGUI allows it once 0.9 is reached and fills the slider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class LoadingToPlay : MonoBehaviour {
	public GameObject go;
	public UISlider slider;
	AsyncOperation operation;
	int displayProgress=0;
	int toProgress;
	public static LoadingToPlay loadingToPlay;
	void Awake ()
	{
		loadingToPlay=this;
	}
	
	public void Show(bool bShow)
	{
		if(bShow)
		{
			GameR.gameState=GameState.LOADINGTOPLAY;
			go.SetActive(true);
			StartCoroutine(AsyncLoading());
		}
		else
		{
			go.SetActive(false);
		}
	}

	void OnGUI()
	{
		
		if(GameR.gameState==GameState.LOADINGTOPLAY)
		{		
			slider.value=operation.progress;
			if(operation.progress>=0.9f ||operation.isDone)
			{
		        operation.allowSceneActivation=true;
				slider.value=1;
			}
		}
	}
	public IEnumerator AsyncLoading()
	{
		operation =SceneManager.LoadSceneAsync(GameR.nextSceneName);
		// Held back until OnGUI sees the 0.9 mark.
		operation.allowSceneActivation=false;
		yield return operation;
	}
}
