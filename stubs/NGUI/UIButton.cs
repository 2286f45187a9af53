// Stands in for NGUI's UIWidgetContainer, UIButtonColor, UIButton and EventDelegate.
// Press() and Release() are how the host touches a button (what UICamera and UIButton do): the press
// sends OnPress(true); the release OnPress(false), then the click (OnClick and the onClick handlers).
// Click() is a tap: a press and its release in one frame.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
}

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	public void Click()
	{
		Press();
		Release();
	}

	public void Press()
	{
		current = this;
		try {
			SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		} finally {
			current = null;
		}
	}

	public void Release()
	{
		current = this;
		try {
			SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			foreach (EventDelegate d in onClick.ToArray())
				d.Execute();
		} finally {
			current = null;
		}
	}
}

// A handler: a behaviour and the name of one of its methods without parameters.
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public bool Execute()
	{
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		if (m == null) return false;
		m.Invoke(target, null);
		return true;
	}
}
