// Replacement of the online leaderboard service that Highscores uploads to (not that service): a
// small HTTP server on 127.0.0.1 that keeps its entries in memory. It serves
//   /lb/<code>/add/<name>/<score>/<seconds>  one entry per name, the higher score kept
//   /lb/<code>/pipe/                         name|score|seconds|text|date|index, best first
// Start: dotnet run --project stubs/dreamlo -- PORT; the game reaches it as its proxy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class Leaderboard
{
    class Unos
    {
        public string ime;
        public int score, seconds;
        public DateTime vreme;
    }

    public static void Main(string[] args)
    {
        TcpListener server = Start(int.Parse(args.Length > 0 ? args[0] : "8080"));
        Console.WriteLine("leaderboard on 127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Listens on 127.0.0.1 (port 0 takes a free one) until the listener is stopped; each server
    /// starts with an empty board.
    /// </summary>
    public static TcpListener Start(int port)
    {
        var unosi = new Dictionary<string, Unos>();
        var server = new TcpListener(IPAddress.Loopback, port);
        server.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient klijent;
                try
                {
                    klijent = await server.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                _ = Task.Run(() => Posluzi(klijent, unosi));
            }
        });
        return server;
    }

    static void Posluzi(TcpClient klijent, Dictionary<string, Unos> unosi)
    {
        using (klijent)
        using (NetworkStream tok = klijent.GetStream())
        {
            var citac = new StreamReader(tok, Encoding.ASCII);
            string[] zahtev = (citac.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(citac.ReadLine()))
            {
            }
            // Through a proxy the request names the whole address: http://host/lb/...
            string putanja = zahtev.Length > 1 ? zahtev[1] : "/";
            if (putanja.StartsWith("http://"))
            {
                int kosa = putanja.IndexOf('/', 7);
                putanja = kosa < 0 ? "/" : putanja.Substring(kosa);
            }
            string telo = Odgovori(unosi, putanja);
            string status = telo == null ? "404 Not Found" : "200 OK";
            byte[] bajtovi = Encoding.UTF8.GetBytes(telo ?? "Not found");
            byte[] zaglavlje = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                + bajtovi.Length + "\r\nConnection: close\r\n\r\n");
            tok.Write(zaglavlje, 0, zaglavlje.Length);
            tok.Write(bajtovi, 0, bajtovi.Length);
        }
    }

    /// <summary>The answer to a path, or null where nothing is served.</summary>
    static string Odgovori(Dictionary<string, Unos> unosi, string putanja)
    {
        string[] d = putanja.Trim('/').Split('/');
        lock (unosi)
        {
            if (d.Length == 6 && d[0] == "lb" && d[2] == "add" && int.TryParse(d[4], out int score) && int.TryParse(d[5], out int seconds))
            {
                string ime = WebUtility.UrlDecode(d[3]);
                if (!unosi.TryGetValue(ime, out Unos stari) || score > stari.score)
                {
                    unosi[ime] = new Unos { ime = ime, score = score, seconds = seconds, vreme = DateTime.Now };
                }
                return "OK";
            }
            if (d.Length == 3 && d[0] == "lb" && d[2] == "pipe")
            {
                var tekst = new StringBuilder();
                int indeks = 0;
                foreach (Unos u in unosi.Values.OrderByDescending(u => u.score).ThenBy(u => u.vreme))
                {
                    tekst.Append(u.ime + "|" + u.score + "|" + u.seconds + "||"
                        + u.vreme.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture) + "|" + indeks++ + "\n");
                }
                return tekst.ToString();
            }
        }
        return null;
    }
}
