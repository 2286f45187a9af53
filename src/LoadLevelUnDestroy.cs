/*
 * Keeps the first instance of its object alive across scene loads and destroys any later copy.
 */
using UnityEngine;

public class LoadLevelUnDestroy : MonoBehaviour 
{
	public static GameObject Instance=null;
	
	void Awake ()
	{
		if (Instance == null) 
		{
			Instance = gameObject;
			DontDestroyOnLoad (transform.gameObject);
		}
		else
		{
			Destroy (transform.gameObject);
		}
	}
}
