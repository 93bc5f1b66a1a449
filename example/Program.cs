/*
 * Starts the game in the engine's stand-in: registers the scenes, loads scene 0 or the build index
 * given as the first argument, and reads the player's typed commands until input ends.
 */
using System;
using UnityEngine;

Scenes.Register();
Engine.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
string line;
while ((line = Console.ReadLine()) != null)
    Commands.Run(line);
