// Stands in for NGUI's UITweener, TweenScale and TweenAlpha: no animation, a play jumps to the end state.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	// factor 0 = start (from), 1 = end (to)
	protected abstract void Sample(float factor);

	public void ResetToBeginning() { Sample(0f); }
	public void PlayForward() { enabled = true; Sample(1f); }
	public void PlayReverse() { enabled = true; Sample(0f); }

	[System.Obsolete("Use PlayForward() instead")]
	public void Play() { PlayForward(); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float factor) { transform.localScale = factor >= 1f ? to : from; }
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value;

	protected override void Sample(float factor)
	{
		value = factor >= 1f ? to : from;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = value;
	}
}
