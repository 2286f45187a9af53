using UnityEngine;

// Bomb mode: the level's gangsters at once. Scene sets: gangster (optional; else GangsterManagerS.gangster).
public class BreakBombModeManager : MonoBehaviour {

	public static BreakBombModeManager breakBombModeManager;

	public GameObject gangster;

	public static int curSelectLevel=1;
	public static float playTime;
	//the gangsters report their kills to GangsterManagerS
	public static int killedCount{ get{ return GangsterManagerS.gCountKilled_DefaultMode; } }
	public static int headshots{ get{ return GangsterManagerS.headshots; } }

	void Awake () {
		breakBombModeManager=this;
	}

	public void CreateQGangsters(){
		GangsterManagerS.StartLevel();
		playTime=Time.time;
		GangsterManagerS.Spawn(gangster,NumericalBreakBombModeManager.getGangstersCount(curSelectLevel));
		GangsterManagerS.StartClock(NumericalBreakBombModeManager.getTimeLimit(curSelectLevel));
	}
}
