// Stands in for UnityEngine.GameObject: name, tag, active state (self and in hierarchy), its
// components (Add/Get), messages, and FindWithTag over the active scene objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool m_Active = true, asset, keep;
		string m_Tag = "Untagged";
		public int layer;
		readonly Transform m_Transform;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			m_Transform = new Transform();
			Attach(m_Transform);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
		public bool activeSelf { get { return m_Active; } }

		public bool activeInHierarchy
		{
			get {
				for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
					if (!t.m_GameObject.m_Active)
						return false;
				return true;
			}
		}

		internal bool IsAsset { get { return m_Transform.root.m_GameObject.asset; } }
		// In the scene, active, not destroyed: what FindWithTag/FindObjectOfType see.
		internal bool Live { get { return !destroyed && !dying && !IsAsset && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (m_Active == value)
				return;
			m_Active = value;
			Host.SyncTree(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetFlag(m_Transform, state);
			Host.SyncTree(this);
		}

		static void SetFlag(Transform t, bool state)
		{
			t.m_GameObject.m_Active = state;
			foreach (Transform c in t.children)
				SetFlag(c, state);
		}

		// ---- components ----
		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			components.Add(c);
			Host.comps.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract) {
				Debug.LogError("AddComponent asking for invalid type " + componentType.Name);
				return null;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			Host.Sync(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					list.Add((T)(object)c);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform c in go.m_Transform.children)
				Collect(c.m_GameObject, includeInactive, list);
		}

		// ---- messages ----
		public void SendMessage(string methodName) { Host.Send(this, methodName, null, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, SendMessageOptions options) { Host.Send(this, methodName, null, options, false); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Host.Send(this, methodName, value, options, false); }
		public void SendMessageUpwards(string methodName) { Host.Send(this, methodName, null, SendMessageOptions.RequireReceiver, true); }
		public void SendMessageUpwards(string methodName, object value) { Host.Send(this, methodName, value, SendMessageOptions.RequireReceiver, true); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { Host.Send(this, methodName, null, options, true); }

		// ---- finding ----
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Host.objects)
				if (go.m_Tag == tag && go.Live)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject go in Host.objects)
				if (go.m_Tag == tag && go.Live)
					list.Add(go);
			return list.ToArray();
		}
	}
}
