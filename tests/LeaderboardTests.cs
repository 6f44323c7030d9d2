/*
 * Drives the statistics screen's upload flow and the highscores screen through scripted clicks and
 * typing, and checks the board's answers against what the game shows. Each test starts from the
 * folder returned by Nova, with figures set through Sacuvaj before Pokreni. It then runs either
 * against the listener returned by Tabela, which is stopped at the end, or against a local port
 * that was opened and closed again, so every connection to it fails. Uploaded rows are read back
 * through the board's pipe URL and compared field by field.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Igra;

public class LeaderboardTests
{
    /// <summary>
    /// Saves the total score and three level scores before the game loads, then opens statistics.
    /// The level scores 22, 20 and 18 add up to 60 of the 300 listed clubs, which gives the 20 seen
    /// later as the percent field and in the "20%" column.
    /// </summary>
    static void Statistika(int score)
    {
        string folder = Nova();
        Sacuvaj(() => { potvrdi_odgovor.score = score; potvrdi_odgovor.lv1_score = 22; potvrdi_odgovor.lv2_score = 20; potvrdi_odgovor.lv3_score = 18; });
        Pokreni(folder);
        Igraj("click Button_Statistics");
    }

    /// <summary>
    /// Returns what Igraj returns after the last step, and the tests search that text for the
    /// outcome message.
    /// </summary>
    static string Posalji(string ime)
    {
        return Igraj("click Button_Upload", "type Input_Name " + ime, "click Button_Upload_Name");
    }

    /// <summary>
    /// Port 0 lets the system pick a free port. The listener is stopped before returning, so
    /// nothing listens there and connections are refused.
    /// </summary>
    static int ZatvorenPort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void Upload_refuses_a_short_name_and_uploads_the_typed_name_with_a_suffix()
    {
        TcpListener server = Tabela();
        Statistika(360);
        // A three-letter name is refused, and the name input stays hidden until OK on the message
        // brings it back.
        Assert.Contains("YOUR NAME MUST HAVE MINIMUM 5 CHARACTERS", Posalji("ana"));
        Assert.False(Aktivan("Input_Name"));
        Igraj("click Button_OK_Name");
        Assert.True(Aktivan("Input_Name"));
        Assert.Contains("YOUR SCORE IS SUCCESSFUL UPLOAD", Igraj("type Input_Name marko", "click Button_Upload_Name"));
        // The stored row is the typed name plus seven digits, then score 360, percent 20, an empty
        // field, a date and 0.
        Assert.Matches(new Regex(@"^marko\d{7}\|360\|20\|\|[^|]+\|0$"), new WWW("http://dreamlo.com/lb/x/pipe/").text.Trim());
        Igraj("click Button_OK_Upload");
        Assert.Equal(new[] { true, true, true, false }, new[] { "Button_Reset", "Button_Upload", "Button_Back_Statistics", "Panel_EnterName" }.Select(Aktivan));
        // The typed name is kept in score.dat and refills the input the next time Upload is
        // clicked.
        Assert.Contains("<name>marko</name>", File.ReadAllText(Path.Combine(Application.persistentDataPath, "score.dat")));
        Igraj("click Button_Upload");
        Assert.Equal("marko", Tekst("Input_Name_Text"));
        server.Stop();
    }

    [Fact]
    public void Upload_without_the_board_says_so()
    {
        // Nothing listens on this port, so the upload must fail.
        Proksi(ZatvorenPort());
        Statistika(360);
        Assert.Contains("AN ERROR HAS OCCURRED, YOUR SCORE IS NOT UPLOAD. CHECK YOUR INTERNET CONNECTION !", Posalji("marko"));
        Igraj("click Button_OK_Upload");
        // A failed upload leaves the upload button usable for another try.
        Assert.True(Aktivan("Button_Upload"));
    }

    [Fact]
    public void Highscores_list_one_row_an_entry_and_back_clears_the_made_rows()
    {
        TcpListener server = Tabela();
        Statistika(360);
        Posalji("marko");
        Igraj("click Button_OK_Upload");
        Statistika(500);
        Posalji("petar");
        Igraj("click Button_OK_Upload", "click Button_Back_Statistics");
        // Field 4 of the board's first row is its date, and the top row of the list must show that
        // date.
        string datum = new WWW("http://dreamlo.com/lb/x/pipe/").text.Split('\n')[0].Split('|')[4];
        // The list is opened twice to check that Back removes the rows it made; otherwise the
        // second pass would find four entries per column instead of two.
        for (int i = 0; i < 2; i++)
        {
            Igraj("click Button_Highscores", "wait 1");
            Assert.Equal(0f, X("Highscore_Panel"));
            string[] Kolona(string tag) => GameObject.FindGameObjectsWithTag(tag).Select(g => g.GetComponentInChildren<UnityEngine.UI.Text>().text).ToArray();
            Assert.Equal(new[] { "1", "2" }, Kolona("hs_id"));
            // Rows come sorted by score, highest first: petar's 500 comes before marko's 360.
            Assert.Equal(new[] { "petar", "marko" }, Kolona("hs_name"));
            Assert.Equal(new[] { "500", "360" }, Kolona("hs_score"));
            Assert.Equal(new[] { "20%", "20%" }, Kolona("hs_percent"));
            Assert.Equal(datum, Kolona("hs_date")[0]);
            Igraj("click Button_Back_Highscores");
            Assert.Equal(-800f, X("Highscore_Panel"));
            // After Back only one object tagged hslist remains.
            Assert.Single(GameObject.FindGameObjectsWithTag("hslist"));
        }
        server.Stop();
    }

    [Fact]
    public void Highscores_without_the_board_show_the_error_panel()
    {
        // With the board unreachable, highscores shows the error panel instead of rows, and Back
        // hides it.
        Proksi(ZatvorenPort());
        Pokreni(Nova());
        Igraj("click Button_Highscores");
        Assert.True(Aktivan("Panel_Error_Download"));
        Igraj("click Button_Back_Highscores");
        Assert.False(Aktivan("Panel_Error_Download"));
    }
}
