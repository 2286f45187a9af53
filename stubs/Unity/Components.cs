// Stands in for UnityEngine's built-in components and assets, state only (no sound, rendering or
// physics): AudioSource/AudioClip, Animation/AnimationState/AnimationClip, ParticleSystem,
// Renderer/Material/Texture, Camera, Rigidbody, Collider/CharacterController/SphereCollider, TextAsset.
// Sounds play on real time for the clip's length; animations on game time for clip.length/speed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, minDistance = 1f, maxDistance = 500f;
		public bool loop, playOnAwake = true;
		public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
		[NonSerialized] bool playing;
		[NonSerialized] float started;
		[NonSerialized] int startFrame = -1;

		// A source that plays on awake starts when it is enabled, as in Unity.
		void OnEnable()
		{
			if (playOnAwake && clip != null)
				Play();
		}

		public void Play()
		{
			if (clip == null)
				return;
			playing = true;
			started = Time.realtimeSinceStartup;
			startFrame = Time.frameCount;
		}

		public void Stop() { playing = false; }
		public void Pause() { playing = false; }

		// Playing in the frame of Play, then until the clip's length of real time passed (looping: until stopped).
		public bool isPlaying
		{
			get { return playing && (loop || Time.frameCount == startFrame || Time.realtimeSinceStartup - started < clip.length); }
		}
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
	}

	public sealed class AnimationState
	{
		public AnimationClip clip;
		public float speed = 1f;
		public WrapMode wrapMode;
		public bool enabled;
		internal float startTime;

		// Playing from Play until clip.length/speed of game time passed; looping ones until stopped.
		internal bool Playing
		{
			get {
				if (!enabled)
					return false;
				if (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || speed == 0f)
					return true;
				return (Time.time - startTime) * Math.Abs(speed) < clip.length;
			}
		}
	}

	public sealed class Animation : Behaviour
	{
		[NonSerialized] Dictionary<string, AnimationState> states;

		// States are made on demand by name, each with a clip of 1 s (its length can be set).
		public AnimationState this[string name]
		{
			get {
				if (states == null)
					states = new Dictionary<string, AnimationState>();
				AnimationState s;
				if (!states.TryGetValue(name, out s)) {
					s = new AnimationState { clip = new AnimationClip { name = name } };
					states[name] = s;
				}
				return s;
			}
		}

		public bool isPlaying
		{
			get {
				if (states != null)
					foreach (AnimationState s in states.Values)
						if (s.Playing)
							return true;
				return false;
			}
		}

		public bool IsPlaying(string name) { return states != null && states.ContainsKey(name) && states[name].Playing; }

		public bool Play(string animation)
		{
			Stop();
			AnimationState s = this[animation];
			s.enabled = true;
			s.startTime = Time.time;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public void Stop()
		{
			if (states != null)
				foreach (AnimationState s in states.Values)
					s.enabled = false;
		}
	}

	public sealed class ParticleSystem : Component
	{
		public void Play() { }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		[NonSerialized] Material instance;

		// As in Unity, this renderer's own material, made at first use.
		public Material material
		{
			get { return instance ?? (instance = new Material()); }
			set { instance = value; }
		}
	}

	public sealed class Camera : Behaviour { }

	public sealed class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	// Physics.Raycast takes every collider for a sphere of this radius around its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}
	public sealed class CharacterController : Collider { }
	public sealed class SphereCollider : Collider { }

	public class TextAsset : Object
	{
		readonly string m_Text;
		public TextAsset(string text) { m_Text = text; }
		public string text { get { return m_Text; } }
	}
}
