using System;
using System.Globalization;
using UnityEngine;

// Loads scene 0, then plays frames of 0.02 s from the commands typed on standard input.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Host.Begin(Scenes.BuildOrder);
string line;
while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
    Commands.Run(line, Console.Out);
if (Host.QuitRequested)
    Console.WriteLine("The game called Application.Quit; the example ends.");
