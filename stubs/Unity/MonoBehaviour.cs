// Stands in for UnityEngine.MonoBehaviour: the base of the game's scripts. Invoke/CancelInvoke on
// scaled time, coroutines (by IEnumerator or by method name), print. The life cycle messages
// (Awake, OnEnable, Start, Update, ...) are found and called by Host.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		// ---- Invoke ----
		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation(this, methodName, Time.time + time)); }

		public void CancelInvoke(string methodName)
		{
			foreach (Host.Invocation i in Host.invokes)
				if (ReferenceEquals(i.target, this) && (methodName == null || i.method == methodName))
					i.dead = true;
		}

		// ---- coroutines ----
		public Coroutine StartCoroutine(IEnumerator routine) { return Start(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Host.Method(GetType(), methodName, 0);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator e = (IEnumerator)Host.Invoke(this, m, new object[0]);
			return e == null ? null : Start(e, methodName);
		}

		Coroutine Start(IEnumerator routine, string methodName)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (!m_GameObject.activeInHierarchy || m_GameObject.IsAsset) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(this, routine, methodName);
			Host.coroutines.Add(co);
			co.Step();
			return co;
		}
	}
}
