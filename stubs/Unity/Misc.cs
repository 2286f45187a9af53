// Stands in for small UnityEngine statics and enums: Debug (to Host.log), Input (only the back key,
// pressed by Host.PressBack), Screen, SleepTimeout, RenderSettings, Physics (Raycast against the
// colliders as spheres; Linecast hits nothing), RaycastHit, HideInInspector and the enums the scripts name.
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
		// The nearest collider on an active object that the ray meets, each collider a sphere of its
		// radius around its object's position.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (Component c in Host.comps) {
				Collider col = c as Collider;
				if (col is null || c.destroyed || !c.m_GameObject.Live)
					continue;
				Vector3 to = col.transform.position - origin;
				float along = to.x * d.x + to.y * d.y + to.z * d.z;
				float off = to.sqrMagnitude - along * along;   // the centre's squared distance from the ray
				if (along < 0 || off > col.radius * col.radius)
					continue;
				float at = along - Mathf.Sqrt(col.radius * col.radius - off);
				if (at < nearest) {
					nearest = at;
					hitInfo.collider = col;
				}
			}
			return !(hitInfo.collider is null);
		}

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
