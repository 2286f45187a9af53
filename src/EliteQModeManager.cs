using UnityEngine;

// Elite mode: eCount gangsters and eCount zombies at once. Scene sets: gangster, zombie (both optional; else GangsterManagerS.gangster).
public class EliteQModeManager : MonoBehaviour {

	public static EliteQModeManager eliteQModeManager;

	public GameObject gangster;
	public GameObject zombie;

	public static float playTime;
	//the enemies report their kills to GangsterManagerS
	public static int killedCount{ get{ return GangsterManagerS.gCountKilled_DefaultMode; } }
	public static int headshots{ get{ return GangsterManagerS.headshots; } }

	void Awake () {
		eliteQModeManager=this;
	}

	public void CreateQGAndZ(){
		int count=GangsterQModeManager.eCount;
		GangsterManagerS.StartLevel();
		playTime=Time.time;
		GangsterManagerS.Spawn(gangster,count);
		GangsterManagerS.Spawn(zombie,count);
		GangsterManagerS.StartClock(60f+30f*count*2);
	}
}
