using UnityEngine;

// Competitive and knife modes: eCount gangsters at once. Scene sets: gangster (optional; else GangsterManagerS.gangster).
public class GangsterQModeManager : MonoBehaviour {

	public static GangsterQModeManager gangsterQModeManager;

	public GameObject gangster;

	//the enemy count (at least 2) and the enemies' skill 0-100, set on the Fps1 level screen
	public static int eCount=2;
	public static int ai=50;

	public static float playTime;
	//the gangsters report their kills to GangsterManagerS
	public static int killedCount{ get{ return GangsterManagerS.gCountKilled_DefaultMode; } }
	public static int headshots{ get{ return GangsterManagerS.headshots; } }

	void Awake () {
		gangsterQModeManager=this;
	}

	public void CreateQGangsters(){
		GangsterManagerS.StartLevel();
		playTime=Time.time;
		GangsterManagerS.Spawn(gangster,eCount);
		GangsterManagerS.StartClock(60f+30f*eCount);
	}
}
