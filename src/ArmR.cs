using UnityEngine;

// On the Games object (GamePlayR finds it there). Scene sets: nothing.
public class ArmR : MonoBehaviour {

	//the arm's reach, set at StartGame from the selected gloves
	public static float lSize;
}
