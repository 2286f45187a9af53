/*
 * Numbers of the zombie mode and of the defense/player upgrades.
 */
using UnityEngine;

public class NumericalZombieModeManager {

	//coins to upgrade to this level
	public static int needCoinsUpgrade(int level)
	{
		return 500 * level;
	}

	//extra blood the player's level gives in a zombie level
	public static int getPlayerDefense(int playerLevel, int level)
	{
		return 10 * playerLevel;
	}

	public static int getEnemyCountUnBoss(int level)
	{
		return 4 + level;
	}

	public static int getEnemyCountMediumBoss(int level)
	{
		return level / 3;
	}

	public static int getEnemyCountBoss(int level)
	{
		return level / 5;
	}

	//coins for a kill: the fewer hits it took, the more coins
	public static int rewardCoins(int hitCount)
	{
		return Mathf.Max(10, 60 - 10 * hitCount);
	}
}
