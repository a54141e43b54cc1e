// The start: lays out level LEVEL, plays 0.5 s, then each NAME in turn and 5 s after it, printing
// the state each time. Usage: dotnet run --project example -- LEVEL [NAME ...]
using System;
using UnityEngine;

Level.Load (int.Parse (args[0]));
Engine.Run (0.5f);
Console.WriteLine (Level.State ());
foreach (string name in args[1..]) {
	Level.Play (name);
	Engine.Run (5);
	Console.WriteLine (name + ": " + Level.State ());
}
