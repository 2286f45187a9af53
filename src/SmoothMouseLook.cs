using UnityEngine;

// On the FPS camera (FPSRigidBodyWalker.CameraObj). Scene sets: nothing; it is turned off when the player dies.
public class SmoothMouseLook : MonoBehaviour {
}
