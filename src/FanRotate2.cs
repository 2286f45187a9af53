/*
 * Spins its object about its own right axis at a constant speed set in the editor.
 */
using UnityEngine;

public class FanRotate2 : MonoBehaviour 
{
	public float m_Speed = 10f;
	
	void FixedUpdate () 
	{
		transform.RotateAround(transform.right,Time.deltaTime * m_Speed);
	}
}
