/*
 * Numbers of the hostage rescue mode.
 */
using UnityEngine;

public class NumericalHostageRescueModeManager {

	public static int getNeedRescueHostageCount(int level)
	{
		return 1 + level / 3;
	}

	public static int getGangstersCount(int level)
	{
		return 3 + level;
	}
}
