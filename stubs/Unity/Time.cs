// Stands in for UnityEngine.Time and the coroutine machinery: Coroutine, YieldInstruction,
// CustomYieldInstruction, WaitForSecondsRealtime (a coroutine also waits on yield null, an
// AsyncOperation, another Coroutine, or runs a nested IEnumerator).
// Time moves only when Host runs a frame: Host.frameTime of real time per frame, scaled by timeScale.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Time
	{
		static double s_Time, s_Real;
		static float s_Scale = 1f;

		public static float time { get { return (float)s_Time; } }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get { return (float)s_Real; } }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return s_Scale; } set { s_Scale = value < 0 ? 0 : value; } }

		internal static void Advance(float dt)
		{
			frameCount++;
			deltaTime = dt * s_Scale;
			s_Real += dt;
			s_Time += deltaTime;
		}

		// Real time that passes with no frame run (the app in the background).
		internal static void Pass(float dt) { s_Real += dt; }

		internal static void Reset()
		{
			s_Time = s_Real = 0;
			s_Scale = 1f;
			deltaTime = 0;
			frameCount = 0;
		}
	}

	public class YieldInstruction { }

	// As in Unity, an IEnumerator whose MoveNext is keepWaiting: the coroutine runs it like a nested one.
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float until = -1f;
		public float waitTime;

		public WaitForSecondsRealtime(float time) { waitTime = time; }

		public override bool keepWaiting
		{
			get {
				if (until < 0)
					until = Time.realtimeSinceStartup + waitTime;
				bool wait = Time.realtimeSinceStartup < until;
				if (!wait)
					until = -1f;
				return wait;
			}
		}
	}

	// A running coroutine: a stack of enumerators (nested IEnumerators run inside it) and what it waits on.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string method;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object wait;
		int stepFrame = -1;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			this.owner = owner;
			this.method = method;
			stack.Push(routine);
		}

		// Runs until the next yield that waits (or the end).
		internal void Step()
		{
			stepFrame = Time.frameCount;
			while (!done) {
				if (stack.Count == 0) {
					done = true;
					break;
				}
				IEnumerator top = stack.Peek();
				bool more;
				try {
					more = top.MoveNext();
				} catch (Exception e) {
					Host.Report(e, owner, method ?? "coroutine");
					done = true;
					break;
				}
				if (done)
					break;
				if (!more) {
					stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) {
					stack.Push((IEnumerator)y);
					continue;
				}
				wait = y;
				break;
			}
		}

		bool Ready
		{
			get {
				if (wait is AsyncOperation)
					return ((AsyncOperation)wait).isDone;
				if (wait is Coroutine)
					return ((Coroutine)wait).done;
				return true;
			}
		}

		// One pass per frame, after Update: resume the coroutines whose wait is over.
		internal static void RunAll()
		{
			foreach (Coroutine co in Host.coroutines.ToArray()) {
				if (co.done)
					continue;
				if (co.owner.destroyed || !co.owner.m_GameObject.activeInHierarchy) {
					co.done = true;
					continue;
				}
				if (co.stepFrame != Time.frameCount && co.Ready)
					co.Step();
			}
			Host.coroutines.RemoveAll(c => c.done);
		}
	}
}
