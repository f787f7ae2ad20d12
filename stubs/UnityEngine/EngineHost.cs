// The host's part of the engine stand-in: what Unity itself and the phone do outside the scripts.
// Only the host (example/, the tests) calls it: running frames, making prefabs, registering resources,
// and giving touch, tilt and keys.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		static FingerGestures.Finger finger;

		public static void Reset()
		{
			Engine.Clear();
			Time.now = 0;
			Time.timeScale = 1;
			PlayerPrefs.ints.Clear();
			Resources.registered.Clear();
			Input.tilt = Vector3.zero;
			Input.held.Clear();
			Application.quit = false;
			Random.source = new System.Random(1);
			FingerGestures.Clear();
		}

		public static void Frame() => Engine.Frame();

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Time.frameLength); n > 0 && !Application.quit; n--) Engine.Frame();
		}

		// The Starts that are due run now, as they do before a physics step.
		public static void Starts() => Engine.Starts();

		// What was destroyed outside a frame goes now.
		public static void Flush() => Engine.Flush();

		public static bool QuitAsked => Application.quit;

		public static IEnumerable<GameObject> Objects => Engine.scene;

		// Takes the object and its children out of the scene, as a prefab asset that Instantiate copies.
		public static GameObject MakePrefab(GameObject root)
		{
			foreach (var go in root.Hierarchy())
			{
				go.inScene = false;
				Engine.scene.Remove(go);
			}
			return root;
		}

		public static void Register(string name, GameObject prefab) => Resources.registered[name] = MakePrefab(prefab);

		public static void Tilt(Vector3 acceleration) => Input.tilt = acceleration;

		public static void Key(KeyCode key, bool held)
		{
			if (held) Input.held.Add(key);
			else Input.held.Remove(key);
		}

		// The name of what an object's Animation was last asked to play.
		public static string Playing(GameObject go) => go.animation == null ? null : go.animation.lastPlayed;

		public static MonoBehaviour[] Scripts(GameObject go) => go.components.OfType<MonoBehaviour>().ToArray();

		// Unity's own messages (collisions, triggers, focus): to every script of the object, no receiver is no error.
		public static void Message(GameObject go, string message, object value) => Engine.Send(go, message, value, true, false);

		public static void Broadcast(string message, object value)
		{
			foreach (var go in Engine.scene.ToArray())
				if (go.inScene) Message(go, message, value);
		}

		// Touch, through the FingerGestures stand-in: messages to every active object and its static events.
		public static void FingerDown(Vector2 at)
		{
			finger = new FingerGestures.Finger();
			Broadcast("OnFingerDown", new FingerDownEvent { Finger = finger, Position = at });
		}

		public static void FingerMove(Vector2 at) => Broadcast("OnFingerMove", new FingerMotionEvent { Finger = finger, Position = at });

		public static void FingerStationary(Vector2 at, float elapsed)
		{
			Broadcast("OnFingerStationary", new FingerMotionEvent { Finger = finger, Position = at });
			FingerGestures.RaiseStationary(0, at, elapsed);
		}

		public static void FingerUp(Vector2 at) => Broadcast("OnFingerUp", new FingerUpEvent { Finger = finger, Position = at });

		public static void Tap(Vector2 at)
		{
			Broadcast("OnTap", new TapGesture { Position = at });
			FingerGestures.RaiseTap(at, 1);
		}
	}
}
