// The start: does the host's part, builds the scenes and hands the one named on the command line to the engine's console.
using System;
using UnityEngine;

Scenes.Register();
Engine.Run(args.Length > 0 ? args[0] : "level001", Console.In, Console.Out);
