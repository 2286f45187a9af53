// Stands in for UnityEngine.Object: the base of engine objects (name, Instantiate, Destroy,
// DontDestroyOnLoad, FindObjectOfType(s)). A destroyed object compares equal to null and converts to
// false. Instantiate clones a hierarchy with its components; references inside it point at the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed, dying;
		string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		static bool IsNull(Object o) { return o is null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn)
				return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object o)
		{
			if (o == null)
				return IsNull(this);
			return o is Object ob && this == ob;
		}

		public override int GetHashCode() { return base.GetHashCode(); }

		// ---- Instantiate ----
		public static Object Instantiate(Object original) { return Clone(original, false, default(Vector3), default(Quaternion)); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

		// The clone is a scene root at the original's world place (or the one given).
		static Object Clone(Object original, bool posed, Vector3 pos, Quaternion rot)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src is null && original is Component)
				src = ((Component)original).gameObject;
			if (src is null) {
				Object o = (Object)original.MemberwiseClone();
				o.dying = false;
				o.name = original.name + "(Clone)";
				return o;
			}
			var map = new Dictionary<Object, Object>();
			GameObject root;
			Host.building++;
			try {
				root = CopyTree(src, map);
				foreach (var kv in map)
					if (kv.Key is Component && !(kv.Key is Transform))
						CopyFields((Component)kv.Key, (Component)kv.Value, map);
				root.name = src.name + "(Clone)";
				root.transform.position = posed ? pos : src.transform.position;
				root.transform.rotation = posed ? rot : src.transform.rotation;
			} finally {
				Host.building--;
			}
			Host.SyncTree(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject s, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(s.name);
			g.tag = s.tag;
			g.layer = s.layer;
			g.m_Active = s.m_Active;
			map[s] = g;
			map[s.transform] = g.transform;
			g.transform.localPosition = s.transform.localPosition;
			g.transform.localRotation = s.transform.localRotation;
			g.transform.localScale = s.transform.localScale;
			foreach (Component c in s.components)
				if (!(c is Transform) && !c.destroyed) {
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					g.Attach(n);
					map[c] = n;
				}
			foreach (Transform ch in s.transform.children) {
				GameObject cg = CopyTree(ch.gameObject, map);
				cg.transform.m_Parent = g.transform;
				g.transform.children.Add(cg.transform);
			}
			return g;
		}

		static void CopyFields(Component s, Component d, Dictionary<Object, Object> map)
		{
			if (s is Behaviour)
				((Behaviour)d).m_Enabled = ((Behaviour)s).m_Enabled;
			for (Type t = s.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0)
						continue;
					object v = f.GetValue(s);
					if (v is IDictionary || v is Delegate)
						continue;
					f.SetValue(d, Remap(v, map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!(o is null))
				return map.TryGetValue(o, out Object m) ? m : v;
			Array a = v as Array;
			if (a != null && a.Rank == 1) {
				Array c = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < c.Length; i++)
						c.SetValue(Remap(a.GetValue(i), map), i);
				return c;
			}
			if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in (IList)v)
					n.Add(Remap(x, map));
				return n;
			}
			return v;
		}

		// ---- Destroy ----
		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (!(obj is null))
				Host.doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed || o.dying)
				return;
			if (o is Transform) {
				Debug.LogError("Destroying the Transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			o.dying = true;
			GameObject go = o as GameObject;
			Component comp = o as Component;
			if (!(go is null)) {
				foreach (Transform ch in go.transform.children.ToArray())
					DestroyNow(ch.gameObject);
				foreach (Component c in go.components.ToArray())
					if (!(c is Transform))
						DestroyNow(c);
				Transform p = go.transform.m_Parent;
				if (!(p is null))
					p.children.Remove(go.transform);
				go.transform.destroyed = true;
				Host.comps.Remove(go.transform);
				Host.objects.Remove(go);
			} else if (!(comp is null)) {
				if (comp.enabledState) {
					comp.enabledState = false;
					Host.Call(comp, "OnDisable");
				}
				if (comp.awake)
					Host.Call(comp, "OnDestroy");
				comp.m_GameObject.components.Remove(comp);
				Host.comps.Remove(comp);
			}
			o.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go is null && target is Component)
				go = ((Component)target).gameObject;
			if (!(go is null))
				go.transform.root.gameObject.keep = true;
		}

		// ---- Find ----
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			if (type.IsAssignableFrom(typeof(GameObject)))
				foreach (GameObject go in Host.objects)
					if (go.Live)
						found.Add(go);
			foreach (Component c in Host.comps)
				if (type.IsInstanceOfType(c) && !c.destroyed && c.m_GameObject.Live)
					found.Add(c);
			Array arr = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				arr.SetValue(found[i], i);
			return (Object[])arr;
		}
	}
}
