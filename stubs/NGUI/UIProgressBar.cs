// Stands in for NGUI's UIProgressBar and UISlider: the value, 0..1 as NGUI clamps it, and onChange,
// the handlers NGUI runs when the value changes on an active bar (a drag sets the value).
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	float mValue = 1f;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	public float value
	{
		get { return mValue; }
		set {
			float v = Mathf.Clamp01(value);
			if (v == mValue)
				return;
			mValue = v;
			if (enabled && gameObject.activeInHierarchy)
				foreach (EventDelegate d in onChange.ToArray())
					d.Execute();
		}
	}
}

public class UISlider : UIProgressBar
{
}
