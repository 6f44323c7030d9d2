using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: loads the first scene, passes typed clicks and text to the buttons and
/// fields, runs frames and shows the screen as text.
/// </summary>
public static class Host
{
    public static void Start(string dataFolder)
    {
        Directory.CreateDirectory(dataFolder);
        Application.persistentDataPath = dataFolder;
        Application.quitRequested = false;
        Scenes.Register();
        SceneManager.LoadScene("menu");
        SceneManager.RunFrame();
    }

    /// <summary>Runs one command, then two simulated seconds of frames, and returns the screen.</summary>
    public static string Command(string line)
    {
        string[] delovi = line.Trim().Split(' ', 2);
        string ostatak = delovi.Length > 1 ? delovi[1] : "";
        switch (delovi[0])
        {
            case "click":
                if (!Click(ostatak)) Console.WriteLine("(nothing answers to click " + ostatak + ")");
                break;
            case "type":
                string[] polje = ostatak.Split(' ', 2);
                if (!Type(polje[0], polje.Length > 1 ? polje[1] : "")) Console.WriteLine("(no field " + polje[0] + ")");
                break;
            case "wait":
                Wait(float.Parse(ostatak, CultureInfo.InvariantCulture));
                break;
            case "quit":
                Application.Quit();
                return "";
            default:
                return "commands: click NAME, type NAME TEXT, wait SECONDS, quit";
        }
        Wait(2);
        return Screen();
    }

    /// <summary>A button by the text of its label, else by its object name.</summary>
    public static bool Click(string name)
    {
        Button[] dugmici = UnityEngine.Object.FindObjectsOfType<Button>();
        Button dugme = dugmici.FirstOrDefault(b => b.GetComponentInChildren<Text>()?.text == name)
            ?? dugmici.FirstOrDefault(b => b.name == name);
        return dugme != null && dugme.Click();
    }

    public static bool Type(string name, string text)
    {
        InputField polje = UnityEngine.Object.FindObjectsOfType<InputField>().FirstOrDefault(f => f.name == name);
        polje?.Type(text);
        return polje != null;
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !Application.quitRequested; i++)
        {
            SceneManager.RunFrame();
        }
    }

    /// <summary>The scene's name and every enabled Text on an active object that has text.</summary>
    public static string Screen()
    {
        var ekran = new StringBuilder("== " + SceneManager.activeScene + " ==\n");
        foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.text.Length > 0))
        {
            ekran.Append("  " + t.name + ": " + t.text + "\n");
        }
        return ekran.ToString();
    }
}
