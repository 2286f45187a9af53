using UnityEngine;

// On the Games object (GamePlayR finds it there). Scene sets: nothing.
public class EffectsManagerR : MonoBehaviour {
}
