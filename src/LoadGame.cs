/*
 * When the scene starts, clones the assigned game prefab and names the clone Game4, but only if no
 * object tagged GamePlay exists yet. This keeps reloads from making a second copy.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour 
{
	// Use this for initialization
	public Transform game;
	void Start () 
	{
		GameObject existingGame = GameObject.FindGameObjectWithTag("GamePlay");
		if(existingGame==null)
		{
			Transform clone = Transform.Instantiate(game, game.position, game.rotation);
            clone.name = "Game4";
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
