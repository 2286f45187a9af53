/*
 * Spins its object around its own forward axis, at a speed picked at random each time it is
 * enabled.
 */
using UnityEngine;

public class FanRotate1 : MonoBehaviour 
{
	private float m_Speed;
	public float factor = 2;

	void OnEnable()
	{
		// The speed is drawn between 1 and 2 and then scaled by factor, so the default factor of 2
		// gives 2 to 4.
		m_Speed = UnityEngine.Random.Range (1f, 2f) * factor;
	}

	void FixedUpdate () 
	{
		transform.RotateAround(transform.forward,Time.deltaTime * m_Speed);
	}
}
