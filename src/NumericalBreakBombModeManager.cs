/*
 * Numbers of the bomb mode; getTimeLimit is also the sniper level's time limit.
 */
using UnityEngine;

public class NumericalBreakBombModeManager {

	public static int getNeedBreakBombCount(int level)
	{
		return 1 + level / 3;
	}

	public static int getGangstersCount(int level)
	{
		return 3 + level;
	}

	//seconds
	public static float getTimeLimit(int level)
	{
		return 90f + 10f * level;
	}
}
