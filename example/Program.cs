// The start: runs the game's scenes as Unity would, from SCENE (default Splash), then reads the host's
// commands (see Host.cs) from standard input, one a line, until EOF or quit. PlayerPrefs are kept in
// the user's local data folder under cargame.
using System;
using System.IO;
using UnityEngine;

string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cargame");
Host.Start(data, args.Length > 0 ? args[0] : Scenes.Splash);
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
    if (line.Trim().Length > 0) Host.Execute(line);
PlayerPrefs.Save();
