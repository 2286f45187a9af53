using UnityEngine;

// Sniper mode, and the spawning every mode shares. Scene sets: gangster (the gangster prefab, a GangsterS;
// the other mode managers fall back to it). The scene needs the objects tagged GenerateGangstersPoints
// (MapN/PosK/FreePoint and MapN/PosK/HidePoint, each with child points), PlayerPosition (MapN/PlayerPosK),
// Player and FPSCamera.
public class GangsterManagerS : MonoBehaviour {

	public static GangsterManagerS gangsterManagerScript;

	public GameObject gangster;

	public static int curSelectLevel=-1;
	public static float timeLimit;
	public static float playTime;
	public static int headshots;
	public static int gCountKilled_DefaultMode;
	public static int gCountOneLevel_DefaultMode;
	private static int gCountMade;

	void Awake () {
		gangsterManagerScript=this;
	}

	//starts the sniper level: its gangster total, its clock, then the first wave
	public void makeGangsters(){
		StartLevel();
		gCountOneLevel_DefaultMode=2+curSelectLevel;
		if(gCountOneLevel_DefaultMode>15){
			gCountOneLevel_DefaultMode=15;
		}
		StartClock(NumericalBreakBombModeManager.getTimeLimit(curSelectLevel));
		makeGangstersWaveDefaultMode();
	}

	//one gangster at each free point, never beyond the level's total
	public void makeGangstersWaveDefaultMode(){
		int left=gCountOneLevel_DefaultMode-gCountMade;
		int wave=GangsterS.gangsterPoints.Length>1?GangsterS.gangsterPoints.Length-1:1;
		Spawn(gangster,left<wave?left:wave);
	}

	//resets the counters, takes the level's spawn points and places the player
	public static void StartLevel(){
		if(curSelectLevel<1){
			curSelectLevel=GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex-1);
		}
		headshots=0;
		gCountKilled_DefaultMode=0;
		gCountOneLevel_DefaultMode=0;
		gCountMade=0;

		GangsterS.ResetGangster();
		GangsterS.crossFireState=CrossFireState.Null;
		GangsterS.gangsterPoints=LevelPoints("FreePoint");
		GangsterS.hidePoints=LevelPoints("HidePoint");

		if(GameR.mapManager.GetCurMap().playerPosCount>0){
			GameR.gameManager.SetPlayerPosition();
		}
	}

	public static void StartClock(float limit){
		timeLimit=limit;
		playTime=Time.time;
		PlayUI.playUIScript.StartShowTime();
	}

	//count enemies of the prefab (the gangster prefab when null) at the free points; the total grows to what is made
	public static void Spawn(GameObject prefab,int count){
		if(!prefab){
			prefab=gangsterManagerScript.gangster;
		}
		Transform[] points=GangsterS.gangsterPoints;
		for(int i=0;i<count;i++){
			//points[0] is the FreePoint itself
			Transform p=points[points.Length>1?1+gCountMade%(points.Length-1):0];
			GameObject go=Instantiate(prefab,p.position,p.rotation);
			go.tag="Gangsters";
			gCountMade++;
		}
		if(gCountMade>gCountOneLevel_DefaultMode){
			gCountOneLevel_DefaultMode=gCountMade;
		}
	}

	static Transform[] LevelPoints(string kind){
		int posCount=GameR.mapManager.GetCurMap().playerPosCount;
		if(posCount<1){
			posCount=1;
		}
		Transform pos=GameObject.FindGameObjectWithTag("GenerateGangstersPoints").transform.Find("Map"+GameR.mapManager.curMapIndex).Find("Pos"+(curSelectLevel-1)%posCount);
		return pos.Find(kind).GetComponentsInChildren<Transform>();
	}
}
