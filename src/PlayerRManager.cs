/*
 * Holds the current player, made and loaded by GameR.Awake.
 */
using UnityEngine;

public class PlayerRManager {

	public static PlayerR player = null;

	public static PlayerR GetPlayer()
	{
		return player;
	}
}
