// Stands in for UnityEngine's built-in components and assets, state only (no sound, rendering or
// physics): AudioSource/AudioClip, Animation/AnimationState/AnimationClip, ParticleSystem,
// Renderer/Material/Texture, Camera, Rigidbody, Collider/CharacterController, TextAsset.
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
		public float volume = 1f, pitch = 1f, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true;
		public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
		[NonSerialized] bool playing, paused;
		[NonSerialized] float started, elapsed;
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
			paused = false;
			elapsed = 0f;
			started = Time.realtimeSinceStartup;
			startFrame = Time.frameCount;
		}

		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { playing = paused = false; }

		public void Pause()
		{
			if (!isPlaying)
				return;
			elapsed += Time.realtimeSinceStartup - started;
			paused = true;
		}

		public void UnPause()
		{
			if (!paused)
				return;
			paused = false;
			started = Time.realtimeSinceStartup;
		}

		public bool isPlaying
		{
			get {
				if (!playing || paused)
					return false;
				if (loop || Time.frameCount == startFrame)
					return true;
				return elapsed + Time.realtimeSinceStartup - started < clip.length / Math.Max(Math.Abs(pitch), 0.01f);
			}
		}
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float speed = 1f, weight = 1f;
		public WrapMode wrapMode;
		public bool enabled;
		internal float startTime;

		public float length { get { return clip.length; } }
		public float time { get { return enabled ? (Time.time - startTime) * speed : 0f; } }

		// Playing from Play until clip.length/speed of game time passed; looping ones until stopped.
		internal bool Playing(WrapMode animWrap)
		{
			if (!enabled)
				return false;
			WrapMode w = wrapMode == WrapMode.Default ? animWrap : wrapMode;
			if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || speed == 0f)
				return true;
			return (Time.time - startTime) * Math.Abs(speed) < clip.length;
		}
	}

	public sealed class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		List<string> clipNames = new List<string>();
		List<AnimationClip> clips = new List<AnimationClip>();
		[NonSerialized] Dictionary<string, AnimationState> states;

		public void AddClip(AnimationClip clip, string newName)
		{
			clipNames.Add(newName);
			clips.Add(clip);
			if (states != null)
				states.Remove(newName);
		}

		// States are made on demand by name, with the clip added under that name or else one of 1 s.
		public AnimationState this[string name]
		{
			get {
				if (states == null)
					states = new Dictionary<string, AnimationState>();
				AnimationState s;
				if (!states.TryGetValue(name, out s)) {
					int i = clipNames.LastIndexOf(name);
					s = new AnimationState { name = name, clip = i >= 0 ? clips[i] : new AnimationClip { name = name } };
					states[name] = s;
				}
				return s;
			}
		}

		public IEnumerator GetEnumerator() { return (states == null ? new List<AnimationState>() : new List<AnimationState>(states.Values)).GetEnumerator(); }

		public bool isPlaying
		{
			get {
				if (states != null)
					foreach (AnimationState s in states.Values)
						if (s.Playing(wrapMode))
							return true;
				return false;
			}
		}

		public bool IsPlaying(string name) { return states != null && states.ContainsKey(name) && states[name].Playing(wrapMode); }
		public bool Play() { return Play(clip != null ? clip.name : "default"); }

		public bool Play(string animation)
		{
			Stop();
			AnimationState s = this[animation];
			s.enabled = true;
			s.startTime = Time.time;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public void Stop()
		{
			if (states != null)
				foreach (AnimationState s in states.Values)
					s.enabled = false;
		}

		public void Stop(string name)
		{
			if (states != null && states.ContainsKey(name))
				states[name].enabled = false;
		}
	}

	public sealed class ParticleSystem : Component
	{
		[NonSerialized] bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Clear() { }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			mainTexture = source.mainTexture;
			color = source.color;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		[NonSerialized] Material instance;

		// As in Unity, material gives this renderer's own copy of the shared material.
		public Material material
		{
			get {
				if (instance == null) {
					instance = sharedMaterial == null ? new Material() : new Material(sharedMaterial);
					sharedMaterial = instance;
				}
				return instance;
			}
			set { instance = sharedMaterial = value; }
		}
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;

		public static Camera main
		{
			get {
				foreach (Component c in Host.comps)
					if (c is Camera && c.enabledState && c.CompareTag("MainCamera"))
						return (Camera)c;
				return null;
			}
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool freezeRotation, isKinematic, useGravity = true;
		public float mass = 1f;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}

	public sealed class CharacterController : Collider
	{
		public float height = 2f, radius = 0.5f;
		public bool isGrounded { get { return true; } }

		public CollisionFlags Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			return CollisionFlags.None;
		}

		public bool SimpleMove(Vector3 speed)
		{
			Move(speed * Time.deltaTime);
			return true;
		}
	}

	public class TextAsset : Object
	{
		readonly string m_Text;
		public TextAsset() : this("") { }
		public TextAsset(string text) { m_Text = text; }
		public string text { get { return m_Text; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(m_Text); } }
		public override string ToString() { return m_Text; }
	}
}
