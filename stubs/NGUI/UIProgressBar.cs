// Stands in for NGUI's UIProgressBar and UISlider (the value only, 0..1 as NGUI clamps it).
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	float mValue = 1f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar
{
}
