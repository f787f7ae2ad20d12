// Stand-in for Unity's engine (UnityEngine): objects, components and scripts, with Unity's null rules.
// Only the bookkeeping is done, for real; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		public virtual string name { get; set; }

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;

		/// <summary>
		/// Casts to GameObject, so passing a component throws here, unlike Unity, which clones the
		/// component's whole object and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);
		// Takes effect at the end of the frame; until then the object still works.
		public static void Destroy(Object obj)
		{
			// Only GameObjects are queued; destroying a component does nothing in this stub,
			// unlike Unity, which removes that component at the end of the frame.
			if (obj is GameObject go && go != null) Engine.pendingDestroy.Add(go);
		}
		// After t seconds of scaled time.
		public static void Destroy(Object obj, float t)
		{
			if (obj is GameObject go && go != null) Engine.destroyAt[go] = Time.now + t;
		}
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).Root().kept = true;
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf = true, inScene, awake, kept;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			inScene = true;
			Engine.scene.Add(this);
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.go = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public Animation animation => (Animation)GetComponent(typeof(Animation));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public Camera camera => (Camera)GetComponent(typeof(Camera));

		// Unity 3's own flag: a parent's flag does not hide its children.
		public bool active
		{
			get => activeSelf;
			set
			{
				if (activeSelf == value) return;
				activeSelf = value;
				if (!inScene || destroyed) return;
				if (value) Awaken();
				else if (awake) foreach (var c in components.ToArray()) c.OnDeactivate();
			}
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (var go in Hierarchy()) go.active = state;
		}

		internal void Awaken()
		{
			awake = true;
			foreach (var c in components.ToArray()) c.OnActivate();
		}

		internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();

		internal List<GameObject> Hierarchy()
		{
			var all = new List<GameObject> { this };
			for (int i = 0; i < all.Count; i++)
				foreach (var child in all[i].transform.children) all.Add(child.gameObject);
			return all;
		}

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, true);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, true);

		// Only active objects are found.
		public static GameObject Find(string name) => Engine.scene.Find(g => g.activeSelf && g.name == name);
		public static GameObject FindWithTag(string tag) => Engine.scene.Find(g => g.activeSelf && g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag => go.tag;
		public Component GetComponent(Type type) => go.GetComponent(type);
		public Rigidbody rigidbody => go.rigidbody;
		public Animation animation => go.animation;
		public AudioSource audio => go.audio;
		public Renderer renderer => go.renderer;
		public Camera camera => go.camera;

		internal virtual void OnActivate() { }
		internal virtual void OnDeactivate() { }
		// Gives a copy its own state where Unity does not share it between copies.
		internal virtual void AfterClone() { }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		// Children follow their parent's position and turn; scale is the object's own.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 keep = position;
				Quaternion keepRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = keep;
				rotation = keepRotation;
			}
		}

		internal void Attach(Transform p)
		{
			parentTransform = p;
			p.children.Add(this);
		}

		internal void Detach() => parentTransform?.children.Remove(this);

		public Vector3 position
		{
			// The local offset is added as it stands, not turned or scaled by the parent, unlike
			// Unity, which applies the parent's rotation and scale to it before adding.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		internal override void OnActivate() => Engine.Send(this, "OnEnable", null, false);
		internal override void OnDeactivate()
		{
			Engine.StopCoroutines(this);
			Engine.Send(this, "OnDisable", null, false);
		}
	}
}
