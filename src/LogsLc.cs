/*
 * Log line of the platform glue, written to the Unity log.
 */
using UnityEngine;

public class LogsLc {

	public static void Log(string msg)
	{
		Debug.Log(msg);
	}
}
