// Stands in for small UnityEngine statics and enums: Debug (to Host.log), Input (only the back key,
// pressed by Host.PressBack), Screen, SleepTimeout, RenderSettings, Physics (no colliders: casts hit
// nothing), RaycastHit, HideInInspector and the enums the scripts name.
using System;

namespace UnityEngine
{
	public class Debug
	{
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }

		public static void Log(object message) { Host.Write(Text(message)); }
		public static void LogWarning(object message) { Host.Write("Warning: " + Text(message)); }
		public static void LogError(object message) { Host.Write("Error: " + Text(message)); }
	}

	public enum KeyCode { Escape = 27 }

	public class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Host.backDown; }
	}

	public class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public sealed class RenderSettings : Object
	{
		public static Material skybox { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
	}

	public class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			return false;
		}
	}

	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum WrapMode { Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1 }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
