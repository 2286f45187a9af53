/*
 * Finds the scene's PanelAll component and returns its transform, used as the parent for
 * instantiated dialog prefabs.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
public class PanelAll : MonoBehaviour {
    public static Transform GetPanelAll()
    {
		if(SceneManager.GetActiveScene().buildIndex==0)
		{
			return GameObject.FindObjectOfType<PanelAll>().transform;
		}
        return GameObject.FindObjectOfType<PanelAll>().transform;
    }
}
