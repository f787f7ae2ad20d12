// Stand-in for Unity's engine (UnityEngine): time, input, screen, application, saved values, resources and
// plain physics queries. The host sets what a phone would give (EngineHost).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		internal static float frameLength = 0.02f;
		public static float timeScale = 1;
		/// <summary>
		/// Each frame counts a fixed 0.02 seconds times timeScale, unlike Unity, which measures the
		/// real time between frames.
		/// </summary>
		public static float deltaTime => frameLength * timeScale;
		public static float time => (float)now;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static Vector3 tilt;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Vector3 acceleration => tilt;
		public static bool GetKey(KeyCode key) => held.Contains(key);
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
	}

	public static class Application
	{
		internal static bool quit;
		public static bool isLoadingLevel { get; internal set; }

		// The scenes are not written: loading one destroys what is not kept and brings nothing.
		public static void LoadLevel(int index)
		{
			isLoadingLevel = true;
			foreach (var go in Engine.scene.ToArray())
				if (!go.Root().kept) Object.Destroy(go);
		}

		/// <summary>
		/// Only prints the address, unlike Unity, which opens it in a browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quit = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory for the run, unlike Unity, which saves these values on the device
		/// between runs.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		public static Object Load(string path) => registered.TryGetValue(path, out var o) ? o : null;
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders() =>
			Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>());

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Colliders())
			{
				Vector3 toCenter = c.transform.position - ray.origin;
				float along = Vector3.Dot(toCenter, ray.direction);
				float missBy2 = Vector3.Dot(toCenter, toCenter) - along * along, r = c.reach;
				if (missBy2 > r * r) continue;
				float inside = (float)Math.Sqrt(r * r - missBy2), distance = Math.Max(0, along - inside);
				if (along + inside >= 0 && distance < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Colliders().Where(c => (c.transform.position - position).magnitude <= radius + c.reach).ToArray();
	}
}
