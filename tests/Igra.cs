using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, as in Unity: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host, on a fresh data folder and fresh static state.</summary>
public static class Igra
{
    static Dictionary<FieldInfo, object> pocetne;

    /// <summary>A new data folder and the scripts' static fields as at a new start.</summary>
    public static string Nova()
    {
        pocetne ??= typeof(potvrdi_odgovor).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var (polje, vrednost) in pocetne)
        {
            polje.SetValue(null, vrednost is IList ? Activator.CreateInstance(polje.FieldType) : vrednost);
        }
        Advertisement.result = ShowResult.Finished;
        string folder = Path.Combine(Path.GetTempPath(), "logo-quiz-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Application.persistentDataPath = folder;
        return folder;
    }

    /// <summary>Writes score.dat through the game's own save call.</summary>
    public static void Sacuvaj(Action postavi)
    {
        postavi();
        potvrdi_odgovor.SAVE_DATA_Score();
    }

    public static void Pokreni(string folder)
    {
        Host.Start(folder);
        Host.Wait(0.1f);
    }

    /// <summary>Plays the commands, each followed by two seconds of frames; returns the last screen.</summary>
    public static string Igraj(params string[] komande)
    {
        string ekran = "";
        foreach (string k in komande)
        {
            ekran = Host.Command(k);
        }
        return ekran;
    }

    public static string Tekst(string ime)
    {
        return GameObject.Find(ime).GetComponent<Text>().text;
    }

    public static float X(string ime)
    {
        return GameObject.Find(ime).transform.anchoredPosition.x;
    }

    public static bool Aktivan(string ime)
    {
        return GameObject.Find(ime) != null;
    }

    /// <summary>The leaderboard replacement on a free loopback port, set as the proxy.</summary>
    public static TcpListener Tabela()
    {
        TcpListener server = Leaderboard.Start(0);
        Proksi(((IPEndPoint)server.LocalEndpoint).Port);
        return server;
    }

    public static void Proksi(int port)
    {
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
    }
}
