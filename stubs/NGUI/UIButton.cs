// Stands in for NGUI's UIWidgetContainer, UIButtonColor, UIButton and EventDelegate.
// Click() is how the host clicks a button (what UICamera and UIButton do on a tap).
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
		current = this;
		try {
			SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			foreach (EventDelegate d in onClick.ToArray())
				d.Execute();
			SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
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
