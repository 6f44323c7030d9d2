/*
 * Plays the logo levels through scripted input and checks scoring, coins, hints, the answer list,
 * the saved files, sounds and panel positions. Most tests open level 1 from the chooser with a
 * chosen coin count, open a club by clicking its name, type into Polje_za_unos_odgovora and
 * confirm with Button_Potvrdi. Dobitak measures how many points one right answer adds. Figures are
 * read from the static fields of potvrdi_odgovor and from files under the persistent data path, so
 * each test starts from a fresh folder and sets its starting figures through Sacuvaj before
 * Pokreni.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Igra;

public class LevelTests
{
    /// <summary>Level 1 from the chooser, with coins to spend.</summary>
    static void Nivo1(int coins = 0)
    {
        string folder = Nova();
        // Coins are saved before start so the level reads them as the balance that hints are paid
        // from.
        Sacuvaj(() => potvrdi_odgovor.coins = coins);
        Pokreni(folder);
        Igraj("click Button_Play", "click LEVEL 1");
    }

    static void Odgovori(string klub, params string[] pokusaji)
    {
        Igraj("click " + klub);
        foreach (string p in pokusaji)
        {
            Igraj("type Polje_za_unos_odgovora " + p, "click Button_Potvrdi");
        }
    }

    static int Dobitak(Action pre, string odgovor = "juventus")
    {
        // The score is read before the setup action runs, so hints bought there fall inside the
        // same measurement. The one-second wait comes before the second read, as the right-answer
        // test also waits before it checks the score.
        int score = potvrdi_odgovor.score;
        pre();
        Igraj("type Polje_za_unos_odgovora " + odgovor, "click Button_Potvrdi", "wait 1");
        return potvrdi_odgovor.score - score;
    }

    [Fact]
    public void Level_screen_shows_title_progress_and_goes_back_to_its_chooser_page()
    {
        string folder = Nova();
        // The earlier levels' scores unlock level 5. Its own 9 solved logos leave 6 to a threshold
        // of 15, and the bar's 480 is 800 × 9 / 15.
        Sacuvaj(() => { potvrdi_odgovor.lv1_score = 22; potvrdi_odgovor.lv2_score = 20; potvrdi_odgovor.lv3_score = 18; potvrdi_odgovor.lv4_score = 16; potvrdi_odgovor.lv5_score = 9; });
        Pokreni(folder);
        Igraj("click Button_Play", "click LEVEL 5");
        Assert.Equal("level5", SceneManager.activeScene);
        Assert.Equal("LEVEL 5", Tekst("Naslov_Nivoa"));
        Assert.Equal("YOU NEED ONLY 6 SOLVED LOGOS TO UNLOCK LEVEL 6", Tekst("Label_preostalo"));
        Assert.Equal(480f, GameObject.Find("Maska_progresBar").transform.sizeDelta.x, 2);
        Igraj("click Button_Back_Level");
        Assert.Equal("menu_level", SceneManager.activeScene);
        // Back lands the chooser at -1600, the page that holds level 5, rather than at its first
        // page.
        Assert.Equal(-1600f, X("Panel_Skroll"), 0);
    }

    [Fact]
    public void Progress_of_level_one_is_800_over_22_a_logo()
    {
        string folder = Nova();
        Sacuvaj(() => potvrdi_odgovor.lv1_score = 11);
        Pokreni(folder);
        Igraj("click Button_Play", "click LEVEL 1");
        Assert.Equal("YOU NEED ONLY 11 SOLVED LOGOS TO UNLOCK LEVEL 2", Tekst("Label_preostalo"));
        // With 11 of 22 solved the label asks for 11 more, and the bar is 11 × 800 / 22 = 400.
        Assert.Equal(400f, GameObject.Find("Maska_progresBar").transform.sizeDelta.x, 2);
    }

    [Fact]
    public void Opening_a_club_slides_in_its_badge_and_earlier_wrong_tries()
    {
        Nivo1();
        Odgovori("JUVENTUS", "milan");
        Igraj("click DUGME_BACK");
        // Back slides the answer panel out to 819; reopening brings it to 0 with the club's badge
        // and the one wrong try remembered.
        Assert.Equal(819f, X("Panel_Ukucaj"));
        Igraj("click JUVENTUS");
        Assert.Equal(0f, X("Panel_Ukucaj"));
        Assert.Equal("JUVENTUS", GameObject.Find("Promenjiva_Slika").GetComponent<Image>().sprite.name);
        Assert.Equal("YOU HAVE:  1  INCORECT ANSWER FOR THIS CLUB", Tekst("brojac_netacnih_label"));
    }

    [Fact]
    public void A_solved_club_does_not_open()
    {
        Nivo1();
        Odgovori("JUVENTUS", "juventus");
        Igraj("wait 1", "click JUVENTUS");
        // A solved club no longer opens, so the panel stays out at 819.
        Assert.Equal(819f, X("Panel_Ukucaj"));
    }

    [Fact]
    public void Wrong_tries_left_behind_in_a_level_do_not_count_for_the_next_club()
    {
        Nivo1();
        Odgovori("JUVENTUS", "milan", "inter");
        // After leaving the level and coming back, another club starts with no wrong tries, so a
        // right first answer earns the full 120.
        Igraj("click Button_Back_Level", "click LEVEL 1", "click BAYERN MUNICH");
        Assert.Equal("YOU DO NOT HAVE INCORECT ANSWERS FOR THIS CLUB", Tekst("brojac_netacnih_label"));
        Assert.Equal(120, Dobitak(() => { }, "bayern munich"));
    }

    [Fact]
    public void A_right_answer_scores_saves_masks_the_club_and_closes_the_panel()
    {
        Nivo1();
        Odgovori("JUVENTUS", "juventus");
        // The field shows the name in capitals at once; the remaining figures are checked after
        // the wait.
        Assert.Equal("JUVENTUS", Tekst("Polje_Text"));
        Igraj("wait 1");
        Assert.Equal(120, potvrdi_odgovor.score);
        Assert.Equal(1, potvrdi_odgovor.perfektni);
        // A first-try right answer at level 1 gives 120 points, one perfect answer and one coin.
        Assert.Equal(1, potvrdi_odgovor.coins);
        Assert.Equal("1", Tekst("Level0Score_int"));
        Assert.Contains("JUVENTUS", File.ReadAllText(Application.persistentDataPath + "/status.xml"));
        Assert.Contains("<score>120</score>", File.ReadAllText(Application.persistentDataPath + "/score.dat"));
        Assert.True(GameObject.Find("MaskaJUVENTUS").GetComponent<Image>().enabled);
        Assert.Equal(819f, X("Panel_Ukucaj"));
        Assert.False(GameObject.Find("Polje_za_unos_odgovora").GetComponent<InputField>().readOnly);
        Assert.True(GameObject.Find("Button_Potvrdi").GetComponent<Button>().enabled);
    }

    [Fact]
    public void Score_of_a_right_answer_follows_wrong_tries_and_help()
    {
        Nivo1(coins: 10);
        Igraj("click JUVENTUS", "type Polje_za_unos_odgovora milan", "click Button_Potvrdi");
        Igraj("type Polje_za_unos_odgovora roma", "click Button_Potvrdi", "type Polje_za_unos_odgovora inter", "click Button_Potvrdi");
        // Three wrong tries before the right one give 106 instead of 120.
        Assert.Equal(106, Dobitak(() => { }));

        Igraj("click MANCHESTER UNITED");
        for (int i = 0; i < 3; i++) Igraj("type Polje_za_unos_odgovora milan", "click Button_Potvrdi");
        // Three wrong tries plus the POMOC5 hint give 94, which is 12 less than the same tries
        // without the hint.
        Assert.Equal(94, Dobitak(() => Igraj("click Button_Pomoc", "click POMOC5"), "manchester united"));
    }

    [Fact]
    public void Help_on_a_first_try_gives_100_also_with_a_hint_and_the_list()
    {
        Nivo1(coins: 10);
        // The list and a hint are used and the club is left. This does not spend the first try, so
        // the reopened club still pays 100.
        Igraj("click MANCHESTER UNITED", "click Button_PonudjeniOdgovori", "click Panel_Close", "click Button_Pomoc", "click POMOC5", "click DUGME_BACK");
        Igraj("click MANCHESTER UNITED");
        Assert.Equal(100, Dobitak(() => Igraj("click Button_PonudjeniOdgovori", "click MANCHESTER UNITED", "click Button_Pomoc", "click POMOC5"), "MANCHESTER UNITED"));
        Assert.Equal("+100", Tekst("Bonus_Score"));
        Igraj("click JUVENTUS");
        Assert.Equal(100, Dobitak(() => Igraj("click Button_PonudjeniOdgovori", "click JUVENTUS", "click Button_Pomoc", "click POMOC5")));
        Igraj("click BAYERN MUNICH");
        // A hint on its own, here POMOC0, also lowers a first-try answer to 100.
        Assert.Equal(100, Dobitak(() => Igraj("click Button_Pomoc", "click POMOC0"), "bayern munich"));
    }

    [Fact]
    public void Help_saved_for_a_club_counts_wherever_it_stands_in_the_list()
    {
        Nivo1(coins: 2);
        // The list costs no coins, and it is used on JUVENTUS and then on BAYERN MUNICH. So
        // JUVENTUS is not the last club recorded, yet it still gets 100.
        Igraj("click JUVENTUS", "click Button_PonudjeniOdgovori", "click Panel_Close", "click DUGME_BACK");
        Igraj("click BAYERN MUNICH", "click Button_PonudjeniOdgovori", "click Panel_Close", "click DUGME_BACK");
        Igraj("click JUVENTUS");
        Assert.Equal(100, Dobitak(() => { }));
        // The same holds for hints; the two saved coins pay for POMOC5 once on each of two clubs.
        Igraj("click MANCHESTER UNITED", "click Button_Pomoc", "click POMOC5", "click DUGME_BACK");
        Igraj("click BAYERN MUNICH", "click Button_Pomoc", "click POMOC5", "click DUGME_BACK");
        Igraj("click MANCHESTER UNITED");
        Assert.Equal(100, Dobitak(() => { }, "manchester united"));
    }

    [Fact]
    public void Coins_per_right_answer_rise_with_the_level_and_the_threshold_congratulates()
    {
        string folder = Nova();
        Sacuvaj(() => potvrdi_odgovor.lv5_score = 14);
        Pokreni(folder);
        foreach (var (nivo, klub, coins) in new[] { (4, "liverpool", 1), (5, "porto", 2), (9, "lyon", 3) })
        {
            // Levels are loaded directly by scene name, and the short wait lets the scene start
            // before clicking.
            SceneManager.LoadScene("level" + nivo);
            Host.Wait(0.1f);
            int pre = potvrdi_odgovor.coins;
            Igraj("click " + klub.ToUpper(), "type Polje_za_unos_odgovora " + klub, "click Button_Potvrdi");
            // A right answer pays 1 coin at level 4, 2 at level 5 and 3 at level 9.
            Assert.Equal(coins, potvrdi_odgovor.coins - pre);
            // Only level 5 reaches its threshold, because its saved 14 become 15 with this answer.
            Assert.Equal(nivo == 5, Aktivan("Panel_Congratulation"));
        }
        Igraj("click Button_OK_Congratulation");
        Assert.Equal(15, potvrdi_odgovor.lv5_score);
    }

    [Fact]
    public void A_wrong_answer_counts_an_error_and_an_empty_one_is_ignored()
    {
        Nivo1();
        Odgovori("JUVENTUS", "");
        // An empty answer is ignored: no error is counted and the wrong-answer file is not
        // created.
        Assert.Equal(0, potvrdi_odgovor.errors);
        Assert.False(File.Exists(Application.persistentDataPath + "/statusNetacnih.xml"));
        Igraj("type Polje_za_unos_odgovora milan", "click Button_Potvrdi");
        Assert.Equal(1, potvrdi_odgovor.errors);
        // A wrong answer counts one error, plays the Incorrect animation, clears the field and
        // updates the per-club counter.
        Assert.True(Aktivan("Incorrect"));
        Assert.Equal("Incorrect", GameObject.Find("Incorrect").GetComponent<Animator>().lastState);
        Assert.Equal("", Tekst("Polje_Text"));
        Assert.Equal("YOU HAVE:  1  INCORECT ANSWER FOR THIS CLUB", Tekst("brojac_netacnih_label"));
    }

    [Fact]
    public void Each_hint_shows_its_part_of_the_name_at_its_price()
    {
        Nivo1(coins: 14);
        Igraj("click JUVENTUS");
        // Each tuple gives a hint, the text it shows for JUVENTUS and the balance left after
        // buying it. From 14 coins the prices are 1, 2, 3, 2, 5 and 1, which add up to the 14
        // spent.
        var cene = new[] { ("POMOC0", " Club name has only one word", 13), ("POMOC1", "J_ _ _ _ _ _ S", 11), ("POMOC2", "JUV_ _ _ _ _ ", 8),
            ("POMOC3", "_ _ _ _ _ TUS", 6), ("POMOC4", "JUVENTUS", 1), ("POMOC5", "CLUB COMES FROM ITALY", 0) };
        foreach (var (pomoc, tekst, coins) in cene)
        {
            Igraj("click Button_Pomoc", "click " + pomoc);
            Assert.Equal(tekst, Tekst("Pomoc_labela"));
            Assert.Equal(coins, potvrdi_odgovor.coins);
            // Buying a hint closes the help panel.
            Assert.False(Aktivan("Panel_Help"));
        }
        Assert.Equal(14, potvrdi_odgovor.potroseni_novcici);
        Igraj("click Button_Pomoc", "click POMOC5");
        // With no coins left, POMOC5 opens the no-coins panel and takes nothing.
        Assert.True(Aktivan("Panel_No_Coins"));
        Assert.Equal(0, potvrdi_odgovor.coins);
        Igraj("click Button_OK_No_Coins");
        Assert.False(Aktivan("Panel_No_Coins"));
    }

    [Fact]
    public void Word_count_hint_counts_the_words()
    {
        Nivo1(coins: 1);
        Igraj("click MANCHESTER UNITED", "click Button_Pomoc", "click POMOC0");
        // MANCHESTER UNITED has two words, so this count replaces the one-word text seen for
        // JUVENTUS.
        Assert.Equal(" Club name has 2 words", Tekst("Pomoc_labela"));
    }

    [Fact]
    public void The_answer_list_offers_sorted_names_and_a_pick_fills_the_field()
    {
        Nivo1();
        Igraj("click JUVENTUS", "click Button_PonudjeniOdgovori");
        string[] imena = GameObject.FindGameObjectsWithTag("dugme").Select(d => d.GetComponentInChildren<Text>().text).ToArray();
        Assert.Equal(300, imena.Length);
        // Every answer button carries the tag dugme, and the 300 names must already be in the
        // order OrderBy gives.
        Assert.Equal(imena.OrderBy(i => i).ToArray(), imena);
        // Opening the list records the club in statuskoriscenpanel.xml.
        Assert.Contains("JUVENTUS", File.ReadAllText(Application.persistentDataPath + "/statuskoriscenpanel.xml"));
        Igraj("click JUVENTUS");
        // Picking a name in the list fills the field and closes both the list and its close layer.
        Assert.Equal("JUVENTUS", Tekst("Polje_Text"));
        Assert.False(Aktivan("Panel_Lista_Odgovora"));
        Assert.False(Aktivan("Panel_Close"));
        Igraj("click Button_PonudjeniOdgovori", "click Panel_Close");
        Assert.False(Aktivan("Panel_Lista_Odgovora"));
    }

    [Fact]
    public void Back_slides_the_panel_out_and_clears_it()
    {
        Nivo1(coins: 1);
        Odgovori("JUVENTUS", "milan");
        Igraj("click Button_Pomoc", "click POMOC5", "click DUGME_BACK");
        Assert.Equal(819f, X("Panel_Ukucaj"));
        // Back after a wrong try and a hint clears the hint text, hides the Incorrect mark and
        // sets the per-club wrong count to zero.
        Assert.Equal("", Tekst("Pomoc_labela"));
        Assert.False(Aktivan("Incorrect"));
        Assert.Equal(0, potvrdi_odgovor.brojac_netacnih);
    }

    [Fact]
    public void A_solved_club_shows_its_panel_and_its_article()
    {
        Nivo1();
        Odgovori("JUVENTUS", "juventus");
        // Clicking the mask of a solved club opens its solved panel.
        Igraj("wait 1", "click MaskaJUVENTUS");
        Assert.Equal("JUVENTUS", Tekst("Resen_Klub"));
        Igraj("click Button_OK_Solved");
        Assert.False(Aktivan("SOLVED_PANEL"));
        var izlaz = new StringWriter();
        TextWriter stari = Console.Out;
        // The opened link is checked as a console line, so Console.Out is redirected around the
        // click and restored before the asserts.
        Console.SetOut(izlaz);
        Igraj("click MaskaJUVENTUS", "click Button_Wikipedia");
        Console.SetOut(stari);
        Assert.Contains("OpenURL: https://en.wikipedia.org/wiki/Juventus_FC", izlaz.ToString());
        Assert.False(Aktivan("SOLVED_PANEL"));
    }

    [Fact]
    public void Each_action_plays_its_sound_and_the_sound_button_mutes()
    {
        Nivo1();
        AudioSource izvor = GameObject.Find("Audio_SFX_CONTROLL").GetComponent<AudioSource>();
        // Each command is paired with the clip it must play at full volume.
        foreach (var (komanda, zvuk) in new[] { ("click JUVENTUS", "zvuk_ulaz_panel"), ("type Polje_za_unos_odgovora milan", "zvuk_ulaz_panel"),
            ("click Button_Potvrdi", "wrong_answer"), ("click DUGME_BACK", "zvuk_izlaz_panel") })
        {
            Igraj(komanda);
            Assert.Equal(zvuk, izvor.lastClip.name);
            Assert.Equal(1f, izvor.lastVolume);
        }
        Igraj("click Button_Sound", "click JUVENTUS", "type Polje_za_unos_odgovora juventus");
        // When muted, the correct-answer clip still plays, but at volume 0.
        Host.Click("Button_Potvrdi");
        Assert.Equal("correct_answer", izvor.lastClip.name);
        Assert.Equal(0f, izvor.lastVolume);
        Assert.Equal("sound_off", GameObject.Find("Button_Sound").GetComponent<Image>().sprite.name);
        Igraj("click Button_Sound");
        Assert.Equal("sound_on", GameObject.Find("Button_Sound").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Badge_panel_pages_forward_and_back()
    {
        Nivo1();
        // Pages sit at 400 and -400. On the last page Forward is disabled, so the extra Forward
        // does nothing and Backward returns to 400 instead of -400.
        Igraj("click Button_Backward");
        Assert.Equal(400f, X("Panel_Level01"));
        Igraj("click Button_Forward");
        Assert.Equal(-400f, X("Panel_Level01"));
        Assert.False(GameObject.Find("Button_Forward").GetComponent<Button>().enabled);
        Igraj("click Button_Forward", "click Button_Backward");
        Assert.Equal(400f, X("Panel_Level01"));
        Assert.True(GameObject.Find("Button_Forward").GetComponent<Button>().enabled);
    }
}
