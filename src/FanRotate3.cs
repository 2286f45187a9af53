/*
 * Spins its object about its own up axis at a constant speed set in the editor.
 */
using UnityEngine;

public class FanRotate3 : MonoBehaviour 
{
	public float m_Speed = 10f;
	
	void FixedUpdate () 
	{
		transform.RotateAround(transform.up,Time.deltaTime * m_Speed);
	}
}
