// Stands in for UnityEngine.Random (one shared System.Random).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// Range(int,int) excludes max (returns min when max <= min).
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		// Range(float,float) includes both ends.
		public static float Range(float min, float max) { return min + (max - min) * value; }
		// In [0, 1], both ends included.
		public static float value { get { return rng.Next(0, 16777217) / 16777216f; } }
	}
}
