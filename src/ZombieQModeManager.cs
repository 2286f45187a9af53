using UnityEngine;

// Zombie mode: the level's zombies, medium bosses and bosses at once. Scene sets: zombie, mediumBoss, boss (all optional; else GangsterManagerS.gangster).
public class ZombieQModeManager : MonoBehaviour {

	public static ZombieQModeManager zombieQModeManager;

	public GameObject zombie;
	public GameObject mediumBoss;
	public GameObject boss;

	public static int curSelectLevel=1;
	public static float playTime;
	//the enemies report their kills to GangsterManagerS
	public static int killedCount{ get{ return GangsterManagerS.gCountKilled_DefaultMode; } }
	public static int headshots{ get{ return GangsterManagerS.headshots; } }

	void Awake () {
		zombieQModeManager=this;
	}

	public void CreateQZombies(){
		GangsterManagerS.StartLevel();
		playTime=Time.time;
		GangsterManagerS.Spawn(zombie,NumericalZombieModeManager.getEnemyCountUnBoss(curSelectLevel));
		GangsterManagerS.Spawn(mediumBoss?mediumBoss:zombie,NumericalZombieModeManager.getEnemyCountMediumBoss(curSelectLevel));
		GangsterManagerS.Spawn(boss?boss:zombie,NumericalZombieModeManager.getEnemyCountBoss(curSelectLevel));
		GangsterManagerS.StartClock(NumericalBreakBombModeManager.getTimeLimit(curSelectLevel));
	}
}
