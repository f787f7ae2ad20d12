// Stand-in for Unity's engine (UnityEngine): the player loop. Messages, Start/FixedUpdate/Update,
// coroutines on scaled time, plain physics steps, animation events, Instantiate, and Destroy at the end of the frame
// or after its delay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<GameObject> pendingDestroy = new HashSet<GameObject>();
		internal static readonly Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static long frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wakeAt;
			public long frame;
			public bool stopped;
		}

		internal static void Clear()
		{
			scene.Clear();
			pendingDestroy.Clear();
			destroyAt.Clear();
			routines.Clear();
			frameCount = 0;
		}

		// Every script of an active object that has a method of that name gets it; a method that
		// takes no value is called without it, one that returns IEnumerator runs as a coroutine.
		internal static void Send(GameObject go, string name, object value, bool hasValue, bool report)
		{
			bool received = false;
			if (go.activeSelf && !go.destroyed)
				foreach (var b in go.components.OfType<MonoBehaviour>().ToArray())
					received |= Send(b, name, value, hasValue);
			if (!received && report) Console.WriteLine("SendMessage " + name + " has no receiver!");
		}

		internal static bool Send(MonoBehaviour b, string name, object value, bool hasValue)
		{
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var found))
				methods[key] = found = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
			if (found.Length == 0) return false;
			var method = found.FirstOrDefault(m => m.GetParameters().Length == (hasValue ? 1 : 0)) ?? found[0];
			try
			{
				if (method.Invoke(b, method.GetParameters().Length == 0 ? new object[0] : new[] { value }) is IEnumerator steps)
					StartCoroutine(b, steps);
			}
			catch (TargetInvocationException e) { Report(b.GetType().Name + "." + name, e.InnerException); }
			catch (ArgumentException e) { Report(b.GetType().Name + "." + name, e); }
			return true;
		}

		// As in Unity, a script's exception is printed and the game goes on.
		internal static void Report(string where, Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + where + ")");

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (var r in routines.Where(r => r.owner == (object)owner).ToArray())
			{
				r.stopped = true;
				routines.Remove(r);
			}
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.steps.MoveNext(); }
			catch (Exception e) { Report(r.owner.GetType().Name + " coroutine", e); more = false; }
			if (r.stopped) return;
			if (!more) { r.stopped = true; routines.Remove(r); return; }
			r.frame = frameCount;
			r.wakeAt = Time.now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		}

		static IEnumerable<T> Active<T>() where T : Component
		{
			foreach (var go in scene.ToArray())
				foreach (var c in go.components.ToArray())
					if (c is T t && go.activeSelf && go.inScene) yield return t;
		}

		internal static void Frame()
		{
			frameCount++;
			Time.now += Time.frameLength * (double)Time.timeScale;
			Starts();
			if (Time.timeScale > 0)
			{
				// Unity runs FixedUpdate zero or more times a frame on its own fixed timestep.
				// This stub runs it, and one physics step per body, exactly once in each frame
				// whose time scale is above zero.
				foreach (var b in Active<MonoBehaviour>()) if (b.started) Send(b, "FixedUpdate", null, false);
				foreach (var body in Active<Rigidbody>()) body.Step(Time.deltaTime);
			}
			foreach (var b in Active<MonoBehaviour>()) if (b.started) Send(b, "Update", null, false);
			foreach (var r in routines.ToArray())
				if (!r.stopped && r.frame < frameCount && Time.now + 1e-6 >= r.wakeAt) Step(r);
			foreach (var a in Active<Animation>()) a.Step(Time.deltaTime);
			foreach (var due in destroyAt.Where(d => Time.now + 1e-6 >= d.Value).ToArray())
			{
				destroyAt.Remove(due.Key);
				Object.Destroy(due.Key);
			}
			Flush();
			Application.isLoadingLevel = false;
		}

		// New objects wake, and scripts that have not started get Start.
		internal static void Starts()
		{
			foreach (var go in scene.ToArray())
				if (go.activeSelf && !go.awake && go.inScene) go.Awaken();
			foreach (var b in Active<MonoBehaviour>())
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start", null, false);
				}
		}

		// Destroy takes effect here: the object and its children go, their scripts get OnDisable.
		internal static void Flush()
		{
			while (pendingDestroy.Count > 0)
			{
				var batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (var root in batch)
				{
					foreach (var go in root.Hierarchy())
					{
						if (go.destroyed) continue;
						if (go.activeSelf && go.awake) foreach (var c in go.components.ToArray()) c.OnDeactivate();
						go.destroyed = true;
						go.inScene = false;
						scene.Remove(go);
					}
					root.transform.Detach();
				}
			}
		}

		// Copies the whole hierarchy with its components' values; references inside it point at the copies.
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<Object, Object>();
			var originals = original.Hierarchy();
			foreach (var o in originals)
			{
				var copy = new GameObject(o == original ? o.name + "(Clone)" : o.name, false) { tag = o.tag, activeSelf = o.activeSelf };
				map[o] = copy;
				map[o.transform] = copy.transform;
				foreach (var c in o.components.Where(c => !(c is Transform)))
				{
					var cc = (Component)Activator.CreateInstance(c.GetType());
					cc.go = copy;
					copy.components.Add(cc);
					map[c] = cc;
				}
			}
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
			foreach (var o in originals)
				if (o != original) ((GameObject)map[o]).transform.Attach((Transform)map[o.transform.parent]);
			var root = (GameObject)map[original];
			root.transform.position = position ?? original.transform.position;
			root.transform.rotation = rotation ?? original.transform.rotation;
			var copies = originals.Select(o => (GameObject)map[o]).ToList();
			foreach (var c in copies)
			{
				c.inScene = true;
				scene.Add(c);
			}
			foreach (var c in copies) if (c.activeSelf && !c.destroyed) c.Awaken();
			return root;
		}

		// Unity copies what it serializes: a script's public fields, and the built-in components' state.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || t.Assembly == typeof(Object).Assembly))
						f.SetValue(to, Remap(f.GetValue(from), map));
			to.AfterClone();
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var copy)) return copy;
			if (!(value is Array array)) return value;
			var copied = (Array)array.Clone();
			for (int i = 0; i < copied.Length; i++) copied.SetValue(Remap(array.GetValue(i), map), i);
			return copied;
		}
	}
}
