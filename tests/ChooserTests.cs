/*
 * Tests the level chooser through the Igra helpers. Izbor writes saved level scores into
 * potvrdi_odgovor's static fields under Sacuvaj, starts the game on a fresh folder and opens the
 * chooser. Otvoren counts a level as open when its button is enabled and its lock image is not.
 * The tests check scores, locks, bar widths, level loading and paging.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Igra;

public class ChooserTests
{
    /// <summary>
    /// Scores for levels 1 to 9, each exactly the one that opens the next level. With them all ten
    /// levels open; with each one lower, only level 1 stays open.
    /// </summary>
    static readonly int[] Pragovi = { 22, 20, 18, 16, 15, 14, 13, 12, 11 };

    static void Izbor(params int[] skorovi)
    {
        string folder = Nova();
        Sacuvaj(() =>
        {
            // i = 0 sets lv1_score; the fields are static, so the target object is null.
            for (int i = 0; i < skorovi.Length; i++) typeof(potvrdi_odgovor).GetField("lv" + (i + 1) + "_score").SetValue(null, skorovi[i]);
        });
        Pokreni(folder);
        Igraj("click Button_Play");
    }

    static bool Otvoren(int i)
    {
        return GameObject.Find("Button_Level" + i).GetComponent<Button>().enabled && !GameObject.Find("katanac" + i).GetComponent<Image>().enabled;
    }

    [Fact]
    public void Chooser_shows_scores_locks_and_bars_and_a_level_button_loads_its_level()
    {
        Izbor(22, 19);
        Assert.Equal("22", Tekst("lvlscore0"));
        Assert.Equal("19", Tekst("lvlscore1"));
        Assert.True(Otvoren(1));
        Assert.False(Otvoren(2));
        // Bars grow 8 per point: a score of 22 gives 176 and 19 gives 152.
        Assert.Equal(176f, GameObject.Find("Progres_Bar1").transform.sizeDelta.x, 2);
        Assert.Equal(152f, GameObject.Find("Progres_Bar2").transform.sizeDelta.x, 2);
        Igraj("click LEVEL 3");
        Assert.Equal("menu_level", SceneManager.activeScene);
        Igraj("click LEVEL 2");
        Assert.Equal("level2", SceneManager.activeScene);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "level.dat")));
        Igraj("click Button_Back_Level", "click Button_Main_Menu");
        Assert.Equal("menu", SceneManager.activeScene);
        Assert.Equal("", menu_chouser_level_scroll.aktivan_level);
    }

    [Fact]
    public void Each_level_opens_only_at_the_previous_level_threshold()
    {
        Izbor(Pragovi);
        Assert.True(Enumerable.Range(0, 10).All(Otvoren));
        Izbor(Pragovi.Select(p => p - 1).ToArray());
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 10).Where(Otvoren).ToArray());
    }

    [Fact]
    public void Chooser_pages_by_arrows_and_swipe_within_its_five_pages()
    {
        Pokreni(Nova());
        Igraj("click Button_Play");
        Assert.Equal(0f, X("Panel_Skroll"), 0);
        Igraj("click Button_Right", "click Button_Right", "click Button_Right", "click Button_Right", "click Button_Right");
        Assert.Equal(-3200f, X("Panel_Skroll"), 0);
        Igraj("click Button_Left");
        Assert.Equal(-2400f, X("Panel_Skroll"), 0);
        // Each tuple is press x, release x and expected panel x. A 20-pixel drag keeps the page, a
        // 100-pixel drag to the left moves on one page, and the same drag to the right moves back.
        foreach (var (od, _do, x) in new[] { (500f, 480f, -2400f), (500f, 400f, -3200f), (400f, 500f, -2400f) })
        {
            Input.mousePosition = new Vector3(od, 100, 0);
            Input.mouseDown = true;
            SceneManager.RunFrame();
            Input.mousePosition = new Vector3(_do, 300, 0);
            Input.mouseUp = true;
            Igraj("wait 0");
            Assert.Equal(x, X("Panel_Skroll"), 0);
        }
        Igraj("click Button_Left", "click Button_Left", "click Button_Left", "click Button_Left");
        Assert.Equal(0f, X("Panel_Skroll"), 0);
    }
}
