/*
 * Keeps a static flag that is true only while the camera slider is pressed. A release or a click
 * clears it.
 */
using UnityEngine;

public class CameraSliderClick : MonoBehaviour 
{
	public static bool bClickCameraSlider=false;

	public void OnPress(bool isPressed)
	{
		if(isPressed)
			bClickCameraSlider = true;
		else
			bClickCameraSlider = false;
	}
	
	public void OnClick()
	{
		bClickCameraSlider = false;
	}
	
	public  void OnRelease()
	{
		bClickCameraSlider = false;
	}
}
