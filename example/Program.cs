// The start: builds the first scene, then reads commands, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

var game = new Game();
string line;
while (!EngineHost.QuitAsked && (line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	game.Do(line);
}
