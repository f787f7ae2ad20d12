// The start: builds the first scene (or, given "vehicles" or "objects", that scene), then reads commands,
// one a line, until the input ends or the game quits.
using System;
using UnityEngine;

var game = new Game(args.Length > 0 ? args[0] : null);
string line;
while (!EngineHost.QuitAsked && (line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	game.Do(line);
}
