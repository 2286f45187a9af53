// Stands in for UnityEngine.Component and UnityEngine.Behaviour: a part of a GameObject (its
// gameObject, transform, name, tag, component lookups and messages), and the enabled switch.

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;
		// Life cycle state kept by Host: Awake ran, OnEnable ran (and no OnDisable since), Start ran.
		internal bool awake, enabledState, started;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject is null ? null : m_GameObject.transform; } }

		public override string name
		{
			get { return m_GameObject is null ? base.name : m_GameObject.name; }
			set { if (m_GameObject is null) base.name = value; else m_GameObject.name = value; }
		}

		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }

		public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }
		public void SendMessageUpwards(string methodName) { m_GameObject.SendMessageUpwards(methodName); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { m_GameObject.SendMessageUpwards(methodName, options); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set {
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				Host.Sync(this);
			}
		}
	}
}
