using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on the "menu" scene and reads click, type, wait and quit commands from standard
/// input. The save files go to the folder given as the argument, else to the user's data folder.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "football-logo-quiz");
        Host.Start(folder);
        Host.Wait(2);
        Console.WriteLine(Host.Screen());
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Console.WriteLine(Host.Command(line));
        }
    }
}
