// The host: what Unity and its scenes would do. It builds the first scene (Scenes), runs frames and turns
// typed commands into touches, collisions and messages. The tests play through it too.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Game
{
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	// "vehicles" and "objects" build the scenes of the scripts that no screen of the game holds; else the game starts.
	public Game(string start = null)
	{
		EngineHost.Reset();
		if (start == "vehicles") Scenes.Vehicles();
		else if (start == "objects") Scenes.Objects();
		else Scenes.Build();
		EngineHost.Frame();
	}

	public void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string verb = words[0];
		GameObject target = null;
		if (verb != "wait" && verb != "tilt" && verb != "key" && verb != "pause" && verb != "prefs" && words.Length > 1)
		{
			target = GameObject.Find(words[1]);
			if (target == null)
			{
				Console.WriteLine("no object " + words[1]);
				return;
			}
		}
		switch (verb)
		{
			case "wait": EngineHost.Run(Number(words[1])); break;
			case "tap":
				Vector2 at = ScreenPoint(target.transform.position);
				EngineHost.FingerDown(at);
				EngineHost.FingerUp(at);
				EngineHost.Tap(at);
				break;
			case "hold": Hold(target, Number(words[2])); break;
			case "drag": Drag(target, Number(words[2])); break;
			case "hit": Hit(target, words[2]); break;
			case "tilt": EngineHost.Tilt(new Vector3(Number(words[1]), Number(words[2]), 0)); break;
			case "key":
				EngineHost.Key(KeyCode.Escape, true);
				EngineHost.Frame();
				EngineHost.Key(KeyCode.Escape, false);
				break;
			case "pause":
				EngineHost.Broadcast("OnApplicationFocus", false);
				EngineHost.Broadcast("OnApplicationPause", true);
				break;
			case "send":
				if (words.Length > 3) target.SendMessage(words[2], Value(target, words[2], words[3]));
				else target.SendMessage(words[2]);
				break;
			case "show": Console.WriteLine(Show(target)); break;
			case "prefs": Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1])); break;
			default: Console.WriteLine("unknown command " + verb); break;
		}
		EngineHost.Flush();
	}

	static float Number(string word) => float.Parse(word, Invariant);

	public static Vector2 ScreenPoint(Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		return new Vector2(p.x, p.y);
	}

	static void Hold(GameObject target, float seconds)
	{
		Vector2 at = ScreenPoint(target.transform.position);
		EngineHost.FingerDown(at);
		for (float held = 0; held < seconds && !EngineHost.QuitAsked; held += Time.deltaTime)
		{
			EngineHost.FingerStationary(at, held);
			EngineHost.Frame();
		}
		EngineHost.FingerUp(at);
	}

	// Down on the object, ten moves to world x, a quarter second held there, then up.
	static void Drag(GameObject target, float x)
	{
		Vector3 from = target.transform.position;
		Vector2 start = ScreenPoint(from), end = ScreenPoint(new Vector3(x, from.y, from.z));
		EngineHost.FingerDown(start);
		for (int step = 1; step <= 10; step++)
		{
			EngineHost.FingerMove(new Vector2(start.x + (end.x - start.x) * step / 10, start.y));
			EngineHost.Frame();
		}
		for (int step = 0; step < 12; step++)
		{
			EngineHost.FingerStationary(end, step * Time.deltaTime);
			EngineHost.Frame();
		}
		EngineHost.FingerUp(end);
	}

	// Two objects touch in a physics step, after the Starts that are due: where one of them is a trigger,
	// trigger enter and then stay, else a collision, to both.
	static void Hit(GameObject a, string otherName)
	{
		GameObject b = GameObject.Find(otherName);
		if (b == null)
		{
			Console.WriteLine("no object " + otherName);
			return;
		}
		EngineHost.Starts();
		var ca = (Collider)a.GetComponent(typeof(Collider));
		var cb = (Collider)b.GetComponent(typeof(Collider));
		if ((ca != null && ca.isTrigger) || (cb != null && cb.isTrigger))
		{
			foreach (string message in new[] { "OnTriggerEnter", "OnTriggerStay" })
			{
				if (cb != null) EngineHost.Message(a, message, cb);
				if (ca != null) EngineHost.Message(b, message, ca);
			}
		}
		else
		{
			EngineHost.Message(a, "OnCollisionEnter", new Collision { gameObject = b });
			EngineHost.Message(b, "OnCollisionEnter", new Collision { gameObject = a });
		}
	}

	// A value as an animation event gives it: of the type that the receiving method takes (x,y,z for a Vector3).
	static object Value(GameObject target, string message, string word)
	{
		Type type = EngineHost.Scripts(target)
			.SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(m => m.Name == message && m.GetParameters().Length == 1)
			.Select(m => m.GetParameters()[0].ParameterType).FirstOrDefault() ?? typeof(string);
		if (type != typeof(Vector3)) return Convert.ChangeType(word, type, Invariant);
		float[] v = word.Split(',').Select(Number).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	public static string Show(GameObject go)
	{
		string text = go.name + ": active " + go.active + ", position " + go.transform.position;
		if (go.rigidbody != null) text += ", velocity " + go.rigidbody.velocity;
		var mesh = (TextMesh)go.GetComponent(typeof(TextMesh));
		if (mesh != null) text += ", text \"" + mesh.text + "\"";
		if (go.renderer != null && go.renderer.material.mainTexture != null) text += ", texture " + go.renderer.material.mainTexture.name;
		if (EngineHost.Playing(go) != null) text += ", animation " + EngineHost.Playing(go);
		return text;
	}
}
