// Does the engine's part: sets the game's data folder (the one argument), runs the checks and prints their answers.
using System;

UnityEngine.Application.dataPath=args[0];
Console.WriteLine(JackSparrow.checkMD5(args[0]+"/../steam_api.dll"));
Console.WriteLine(JackSparrow.checkMD5(args[0]+"/steam_api.dll"));
Console.WriteLine(JackSparrow.isPirate());
Console.WriteLine(JackSparrow.isGoodGuy());
Console.WriteLine(GuybrushThreepwood.isPirate());
Console.WriteLine(GuybrushThreepwood.isGoodGuy());
