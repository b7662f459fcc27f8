// The start: loads scene 0 of the build order and runs the commands read from standard input.
// Argument: the signed-in player's display name (default Player1).
using System;
using UnityEngine;
using GooglePlayGames;

PlayGamesPlatform.UserName = args.Length > 0 ? args[0] : "Player1";
PlayerPrefs.Load("playerprefs.txt");
Scenes.Register();
Engine.LoadScene(0);
Console.WriteLine(Commands.Help);
string line;
while (!Engine.Quitting && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    try
    {
        Commands.Run(line);
    }
    catch (Exception error)
    {
        Console.WriteLine(error);
    }
}
if (!Engine.Quitting)
    Application.Quit();
