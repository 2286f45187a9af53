/*
 * Keeps a shared static flag true while this button is held down, and clears it on release and on
 * click.
 */
using UnityEngine;

public class UpgradeBtnClick : MonoBehaviour {
	public static bool bUpgradeBtnPressed=false;
	// Use this for initialization
	void Start () {
	
	}
	public void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            bUpgradeBtnPressed = true;
        }
        else
        {
            bUpgradeBtnPressed = false;
        }
    }
	
	public void OnClick()
    {
         bUpgradeBtnPressed = false;
    }
}
