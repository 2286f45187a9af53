/*
 * Level screen shown after an owned map is picked in the store's map tab. It shows the map's highest
 * unlocked sniper level; Play starts that level through the store's loading path (LoadingToPlay),
 * Recommend opens the recommend screen (its Back returns here), Back returns to the store's map tab. Other buttons go to the store's handler, as RecommendUI does.
 */
using UnityEngine;

// Scene sets: levelObj (the level panel, not under the store's map tab), level (UILabel for the level); buttons: Play, Recommend (the recommend screen, which nothing else opens), Back (others go to Store.StoreBtnResponse).
public class LevelS : MonoBehaviour {
	public static LevelS levelScript;
	public GameObject levelObj;
	public UILabel level;
	private int curLevel = 1;

	void Awake()
	{
		levelScript = this;
		levelObj.SetActive(false);
	}

	public void ShowLevelS(bool bShow)
	{
		if (bShow)
		{
			GameR.gameState = GameState.LEVEL;
			// The map index is one-based, the mode record zero-based.
			curLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
			level.text = "Level " + curLevel;
			Store.storeScript.ShowMap(false);
		}
		levelObj.SetActive(bShow);
	}

	public void LevelBtnResponse(string name)
	{
		switch (name)
		{
			case "Play":
				ShowLevelS(false);
				GangsterManagerS.curSelectLevel = curLevel;
				GameR.nextSceneName = "map" + GameR.mapManager.curMapIndex;
				LoadingToPlay.loadingToPlay.Show(true);
				break;
			case "Recommend":
				ShowLevelS(false);
				RecommendUI.recommendUIScript.Show(true);
				break;
			case "Back":
				ShowLevelS(false);
				Store.storeScript.ShowStore(true, GameState.MAP);
				break;
			default:
				if (Store.storeScript.StoreBtnResponse(name))
				{
					ShowLevelS(false);
				}
				break;
		}
	}
}
