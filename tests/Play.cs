using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's host, as a player types it, and reads what it printed.
public abstract class Play
{
	readonly StringWriter printed = new StringWriter();
	protected readonly Game game;

	protected Play(string start = null)
	{
		// Output is redirected before the game is built, so start-up prints reach Output as well.
		// Because every test shares the console, parallel runs are disabled.
		Console.SetOut(printed);
		game = new Game(start);
	}

	protected string Output => printed.ToString();

	protected void Do(params string[] commands)
	{
		foreach (string command in commands) game.Do(command);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static string Text(string name) => ((TextMesh)Find(name).GetComponent(typeof(TextMesh))).text;
	protected static string Picture(string name) => Find(name).renderer.material.mainTexture.name;
	/// <summary>
	/// Takes the last match, so when several clones share a name the newest one is returned.
	/// </summary>
	protected static GameObject Newest(string name) => EngineHost.Objects.Last(g => g.name == name);
	protected static string Playing(string name) => EngineHost.Playing(Find(name));
	protected static gameManager Manager => (gameManager)Find("GameManager").GetComponent(typeof(gameManager));

	// From the title screen into the game scene; from the 4th play on the help is skipped.
	protected void ToGameScene(int plays = 4)
	{
		Do("wait 3.2");
		// plays is set after the title has loaded and before start is tapped.
		PlayerPrefs.SetInt("plays", plays);
		Do("tap start", "wait 1.2");
	}

	// Past the countdown: the first baby has jumped out of the house.
	protected void ToPlaying()
	{
		ToGameScene();
		Do("wait 8.2");
	}
}
