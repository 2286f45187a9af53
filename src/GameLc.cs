/*
 * Platform-side record of the game state and the package name, written by GameManager.
 */
using UnityEngine;

public class GameLc {

	public static GameStateLc gameState = GameStateLc.NONE;

	public static string packageName;
}
