using UnityEngine;

// Scene sets: nothing (only the static scale is used).
public class AdjustGui : MonoBehaviour {

	public static float xScale = 1;
}
