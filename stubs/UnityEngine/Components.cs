// Stand-in for Unity's engine (UnityEngine): the built-in components and assets that the scripts use.
// Plain: rigidbodies move by their velocity, cameras are orthographic, sounds and pictures are only named.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public float mass = 1, drag;
		[NonSerialized] Vector3 force, torque;

		public void AddForce(Vector3 f) => force += f;
		public void AddRelativeForce(Vector3 f) => force += transform.rotation * f;
		public void AddTorque(Vector3 t) => torque += t;
		public void AddExplosionForce(float power, Vector3 center, float radius)
		{
			Vector3 away = transform.position - center;
			if (away.magnitude <= radius) force += Vector3.Normalize(away) * power * (1 - away.magnitude / radius);
		}

		// One fixed step: the forces change the velocity, the velocity moves the object. No gravity.
		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity = (velocity + force / mass * dt) * Math.Max(0, 1 - drag * dt);
				angularVelocity += torque / mass * dt;
				transform.position += velocity * dt;
			}
			force = torque = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual float reach => 0;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float reach => radius;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent evt) => events.Add(evt);
		// A clip lasts until its last event.
		public float length => events.Count == 0 ? 0 : events.Max(e => e.time);
	}

	public class AnimationState
	{
		public float speed = 1;
		internal float time;
		internal AnimationClip clip;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		[NonSerialized] internal AnimationState playing;
		[NonSerialized] internal string lastPlayed;

		public void AddClip(AnimationClip newClip, string newName) => states[newName] = new AnimationState { clip = newClip };
		public AnimationState this[string stateName] => states.TryGetValue(stateName, out var s) ? s : null;

		public bool Play() => Play(clip == null ? "default" : clip.name);
		public bool Play(string animationName)
		{
			lastPlayed = animationName;
			if (this[animationName] == null && clip != null && clip.name == animationName) AddClip(clip, animationName);
			playing = this[animationName];
			if (playing != null) playing.time = 0;
			return playing != null;
		}
		public void Stop() => playing = null;

		// Plays its clip by scaled time; each event that comes due is sent as a message.
		internal void Step(float dt)
		{
			var state = playing;
			if (state == null) return;
			float from = state.time;
			state.time += dt * state.speed;
			foreach (var e in state.clip.events.ToArray())
				if (e.time > from && e.time <= state.time && go.activeSelf) Engine.Send(go, e.functionName, null, false, true);
			if (state.time >= state.clip.length && playing == state) playing = null;
		}

		internal override void OnActivate()
		{
			if (playAutomatically && clip != null) Play();
		}
		internal override void OnDeactivate() => playing = null;
		internal override void AfterClone()
		{
			var copy = new Dictionary<string, AnimationState>();
			foreach (var s in states) copy[s.Key] = new AnimationState { clip = s.Value.clip, speed = s.Value.speed };
			states = copy;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true until Pause, since no sound plays and no clip runs out; in Unity it
		/// turns false once the clip ends, and Play with no clip plays nothing.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	public class Texture2D : Object { }

	public class Mesh : Object { }

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class Material
	{
		public Texture2D mainTexture;
		internal readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Color color { get => colors.TryGetValue("_Color", out var c) ? c : new Color(1, 1, 1, 1); set => colors["_Color"] = value; }
		public void SetColor(string propertyName, Color value) => colors[propertyName] = value;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		internal override void AfterClone()
		{
			var copy = new Material { mainTexture = material.mainTexture };
			foreach (var c in material.colors) copy.colors[c.Key] = c.Value;
			material = copy;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour { }

	// Orthographic only, looking along z: a pixel maps to the world by orthographicSize and the screen's height.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5, nearClipPlane = 0.3f;

		public static Camera main
		{
			get
			{
				// An active object tagged MainCamera counts here even when its Camera component is
				// disabled; Unity's Camera.main takes only an enabled camera.
				var go = Engine.scene.Find(g => g.activeSelf && g.tag == "MainCamera" && g.camera != null);
				return go == null ? null : go.camera;
			}
		}

		float UnitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel, eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / UnitsPerPixel + Screen.width / 2f, (position.y - eye.y) / UnitsPerPixel + Screen.height / 2f, position.z - eye.z);
		}

		public Ray ScreenPointToRay(Vector3 position) => new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), Vector3.forward);
	}
}
