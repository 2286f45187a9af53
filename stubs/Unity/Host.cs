// Stands in for the Unity player: what the host (example/, tests/) drives - scene builders, the
// frame loop, the back key, app pause, assets, the log - and the engine's own bookkeeping: the one
// registry of live objects, the life cycle (Awake/OnEnable/Start/Update/.../OnDisable/OnDestroy,
// found by reflection), messages, Invoke, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		public static float frameTime = 0.05f;
		public static readonly string[] buildList = { "UI2", "map1", "map2", "map3", "map4", "map5" };
		public static List<string> log = new List<string>();
		public static bool echo = false;

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> comps = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string pendingLoad;
		internal static int building;
		internal static bool backDown, backPending;
		internal static Scene scene = new Scene("", -1);

		internal sealed class Invocation
		{
			internal readonly MonoBehaviour target;
			internal readonly string method;
			internal readonly float due;
			internal bool dead;

			internal Invocation(MonoBehaviour target, string method, float due)
			{
				this.target = target;
				this.method = method;
				this.due = due;
			}
		}

		// ---- the host's API ----
		public static void RegisterScene(string name, Action builder) { builders[name] = builder; }

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.m_Parent is null && !go.keep && !go.asset)
					Object.DestroyNow(go);
			scene = new Scene(name, Array.IndexOf(buildList, name));
			Action builder;
			if (!builders.TryGetValue(name, out builder))
				Debug.LogError("Scene '" + name + "' has no builder registered: it is loaded empty.");
			else {
				building++;
				try {
					builder();
				} finally {
					building--;
				}
			}
			foreach (Component c in comps.ToArray())
				Sync(c);
		}

		public static void Frame()
		{
			Time.Advance(frameTime);
			if (pendingLoad != null) {
				string n = pendingLoad;
				pendingLoad = null;
				LoadScene(n);
			}
			foreach (AsyncOperation op in loads.ToArray())
				op.Step();
			loads.RemoveAll(op => op.isDone);
			backDown = backPending;
			backPending = false;
			AndroidJavaObject.Deliver();

			Component[] snap = comps.ToArray();
			foreach (Component c in snap)
				if (c.enabledState && !c.started && !c.destroyed && !Doomed(c))
					RunStart(c);
			if (Time.timeScale > 0)
				Phase(snap, "FixedUpdate");
			Phase(snap, "Update");
			RunInvokes();
			Coroutine.RunAll();
			Phase(snap, "LateUpdate");
			Phase(snap, "OnGUI");

			foreach (var d in doomed.ToArray())
				if (d.Value <= Time.time) {
					doomed.Remove(d);
					Object.DestroyNow(d.Key);
				}
			backDown = false;
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++)
				Frame();
		}

		public static void RunSeconds(float s) { RunFrames((int)Math.Ceiling(s / frameTime - 1e-4)); }

		public static void PressBack() { backPending = true; }

		public static void Pause(bool paused)
		{
			foreach (Component c in comps.ToArray())
				if (c.enabledState && !c.destroyed)
					Call(c, "OnApplicationPause", paused);
		}

		// The app in the background for s seconds of real time (no frame runs there), then back.
		public static void Away(float s)
		{
			Pause(true);
			Time.Pass(s);
			Pause(false);
		}

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.m_Parent is null)
					Object.DestroyNow(go);
			objects.Clear();
			comps.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			loads.Clear();
			pendingLoad = null;
			building = 0;
			backDown = backPending = false;
			scene = new Scene("", -1);
			Time.Reset();
			Resources.cache.Clear();
			RenderSettings.skybox = null;
			AndroidJavaObject.Clear();
			log.Clear();
		}

		public static void MakeAsset(GameObject go)
		{
			if (!(go.transform.m_Parent is null))
				go.transform.SetParent(null, false);
			go.asset = true;
			SyncTree(go);
		}

		// ---- log ----
		internal static void Write(string line)
		{
			log.Add(line);
			if (echo)
				Console.WriteLine(line);
		}

		// An exception out of a script: logged as an error (play goes on) and shown on stderr.
		internal static void Report(Exception e, Object context, string where)
		{
			string s = e.GetType().Name + ": " + e.Message + " (in " + (context is null ? "?" : context.GetType().Name) + "." + where + ")";
			Debug.LogError(s);
			Console.Error.WriteLine(s + Environment.NewLine + e.StackTrace);
		}

		// ---- life cycle ----
		// Brings a component's Awake/OnEnable/OnDisable in line with its object's state. Deferred while a
		// scene is being built (the load wakes everything afterwards); assets never wake.
		internal static void Sync(Component c)
		{
			if (building > 0 || c.destroyed || c.dying)
				return;
			GameObject go = c.m_GameObject;
			bool live = !go.IsAsset && go.activeInHierarchy;
			if (live && !c.awake) {
				c.awake = true;
				Call(c, "Awake");
				live = !c.destroyed && !go.IsAsset && go.activeInHierarchy;
			}
			bool on = live && (!(c is Behaviour) || ((Behaviour)c).m_Enabled);
			if (on && !c.enabledState) {
				c.enabledState = true;
				Call(c, "OnEnable");
			} else if (!on && c.enabledState) {
				c.enabledState = false;
				Call(c, "OnDisable");
			}
			if (!live)
				foreach (Coroutine co in coroutines)
					if (ReferenceEquals(co.owner, c))
						co.done = true;
		}

		internal static void SyncTree(GameObject go)
		{
			if (building > 0)
				return;
			foreach (Component c in go.components.ToArray())
				Sync(c);
			foreach (Transform t in go.transform.children.ToArray())
				SyncTree(t.m_GameObject);
		}

		// Destroyed before its first frame (as in Awake): Unity never starts it.
		static bool Doomed(Component c)
		{
			foreach (var d in doomed)
				if (d.Value <= Time.time)
					for (Transform t = c.transform; t != null; t = t.parent)
						if (ReferenceEquals(d.Key, c) || ReferenceEquals(d.Key, t.gameObject))
							return true;
			return false;
		}

		static void RunStart(Component c)
		{
			c.started = true;
			MethodInfo m = Method(c.GetType(), "Start", 0);
			if (m == null)
				return;
			IEnumerator e = Invoke(c, m, new object[0]) as IEnumerator;
			if (e != null && c is MonoBehaviour && c.enabledState)
				((MonoBehaviour)c).StartCoroutine(e);
		}

		static void Phase(Component[] snap, string name)
		{
			foreach (Component c in snap) {
				if (!c.enabledState || c.destroyed)
					continue;
				MethodInfo m = Method(c.GetType(), name, 0);
				if (m == null)
					continue;
				if (!c.started) {
					if (Doomed(c))
						continue;
					RunStart(c);
					if (!c.enabledState || c.destroyed)
						continue;
				}
				Invoke(c, m, new object[0]);
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray()) {
				if (i.dead)
					continue;
				if (i.target.destroyed) {
					i.dead = true;
					continue;
				}
				if (Time.time < i.due)
					continue;
				i.dead = true;
				MethodInfo m = Method(i.target.GetType(), i.method, 0);
				if (m == null)
					Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				else
					Invoke(i.target, m, new object[0]);
			}
			invokes.RemoveAll(i => i.dead);
		}

		// ---- reflection ----
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// An instance method by name and parameter count, public or not, declared on the type or a base.
		internal static MethodInfo Method(Type type, string name, int argc)
		{
			var key = (type, name, argc);
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != null && t != typeof(Object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argc) {
						found = m;
						break;
					}
			methods[key] = found;
			return found;
		}

		internal static object Invoke(Component c, MethodInfo m, object[] args)
		{
			try {
				return m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Report(e.InnerException ?? e, c, m.Name);
			} catch (ArgumentException e) {
				Report(e, c, m.Name);
			}
			return null;
		}

		internal static bool Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), name, args.Length);
			if (m == null)
				return false;
			Invoke(c, m, args);
			return true;
		}

		// SendMessage (the object) and SendMessageUpwards (it and its parents): every MonoBehaviour of
		// the active objects reached that has the method gets it.
		internal static void Send(GameObject go, string name, object value, SendMessageOptions options, bool upwards)
		{
			var targets = new List<GameObject>();
			for (Transform t = go.transform; !(t is null); t = upwards ? t.m_Parent : null)
				targets.Add(t.m_GameObject);
			bool received = false;
			foreach (GameObject g in targets) {
				if (g.destroyed || !g.activeInHierarchy)
					continue;
				foreach (Component c in g.components.ToArray()) {
					if (!(c is MonoBehaviour) || c.destroyed)
						continue;
					MethodInfo m0 = Method(c.GetType(), name, 0), m1 = Method(c.GetType(), name, 1);
					MethodInfo m = value == null ? (m0 ?? m1) : (m1 ?? m0);
					if (m == null)
						continue;
					received = true;
					if (m.GetParameters().Length == 0)
						Invoke(c, m, new object[0]);
					else if (value == null && m.GetParameters()[0].ParameterType.IsValueType)
						Debug.LogError("Failed to call function " + name + " of class " + c.GetType().Name + ": it needs an argument.");
					else
						Invoke(c, m, new object[] { value });
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		// ---- scene loads asked for by the game ----
		internal static bool SceneExists(string name)
		{
			if (name != null && (builders.ContainsKey(name) || Array.IndexOf(buildList, name) >= 0))
				return true;
			Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			return false;
		}

		internal static string SceneName(int buildIndex)
		{
			if (buildIndex >= 0 && buildIndex < buildList.Length)
				return buildList[buildIndex];
			Debug.LogError("Scene with build index " + buildIndex + " couldn't be loaded: it is not in the build list.");
			return null;
		}
	}
}
