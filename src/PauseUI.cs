using System;
using System.Collections;
using UnityEngine;

public class PauseUI : MonoBehaviour
{
	public GameObject qPause;

	private GameState preState;

	public UISlider sensitivity;

	public UISlider smoothSpeedSlider;

	public UILabel sensitivityValue;

	public UILabel smoothSpeedLabel;

	public TweenScale ts;

	public WpRecommend2 wpRecommend2;

	public static string LScene = "UI2";

	public static PauseUI pauseUIScript;

	public GameObject pauseUi;

	public GameObject pauseObj;

	public UISlider slider;

	private static float preShowAdTime = -10000f;

	private void Start()
	{
		PauseUI.pauseUIScript = this;
		this.qPause.SetActive(false);
	}

	private void Update()
	{
	}

	private void ShowPauseDelay()
	{
		AdsManager.ShowBanner();
		this.ts.ResetToBeginning();
		this.ts.PlayForward();
		this.wpRecommend2.Show(true, GUNS.NULL);
		this.preState = GameR.gameState;
		GameR.SetGameState(GameState.PAUSE);
		this.sensitivity.value = GameR.sensitivityValue * 0.5f - 0.01f;
		this.sensitivityValue.text = string.Empty + GameR.sensitivityValue;
		this.smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.01f;
		this.smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed;
		this.qPause.SetActive(true);
		this.pauseUi.SetActive(false);
		this.pauseObj.SetActive(true);
		this.slider.gameObject.SetActive(false);
		Time.timeScale = 0f;
	}

	public void ShowQPause()
	{
		AudioManager.Instance.PlayMenu();
		if (Time.time - PauseUI.preShowAdTime > 10f)
		{
			this.qPause.SetActive(true);
			this.pauseUi.SetActive(true);
			this.pauseObj.SetActive(false);
			PauseUI.preShowAdTime = Time.time;
			base.Invoke("ShowGamePauseAdDelay", 1f);
		}
		else
		{
			this.ShowPauseDelay();
		}
	}

	private void ShowGamePauseAdDelay()
	{
		GameManager.GamePause(new Action(this.ShowPauseDelay));
	}

	public void SensitivityChange()
	{
		GameR.sensitivityValue = (this.sensitivity.value + 0.01f) * 2f;
		this.sensitivityValue.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
	}

	public void SmoothSpeedChange()
	{
		GameR.smoothSpeed = (this.smoothSpeedSlider.value + 0.01f) * 2f;
		this.smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
	}

	public void PauseBtnResponse()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			return;
		}
		string buttonName = BtnClick.btnname;
		if ("Resume".Equals(buttonName))
		{
			AdsManager.HideBanner();
			Time.timeScale = 1f;
			this.qPause.SetActive(false);
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			PlayUI.playUIScript.ShowPlay(true);
		}
		else if ("Exit".Equals(buttonName))
		{
			GameR.playBackMenuFrom = GameState.PAUSE;
			AdsManager.ShowBanner();
			base.StartCoroutine(this.loadScene());
			this.ShowProgressUI();
			Time.timeScale = 1f;
			GameR.gameManager.AddYDCount();
		}
		else if ("More".Equals(buttonName))
		{
			AdsManager.ShowFullAds(new Action(this.MoreGames), true);
		}
		else if ("GetFreeCoins".Equals(buttonName))
		{
			AdsManager.ShowRewardAds(null);
		}
		else if ("WpReco".Equals(buttonName))
		{
			if (this.wpRecommend2.curGun != GUNS.NULL)
			{
				this.wpRecommend2.Show(false, GUNS.NULL);
				WpRecommend.wpRecommendScript.Show(true, this.wpRecommend2.curGun);
			}
		}
		else if ("Game1".Equals(buttonName))
		{
			GameManager.OpenDownload("com.racing.traffic.moto.d");
		}
	}

	private void MoreGames()
	{
		AdsManager.ShowAdsLc();
	}

	private IEnumerator loadScene()
	{
		GameR.async = Application.LoadLevelAsync(PauseUI.LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
		yield break;
	}

	private void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			this.slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				base.Invoke("CompleteSlider", 0.1f);
				this.slider.value = 1f;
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
		this.slider.gameObject.SetActive(true);
	}
}
