/*
 * Exercises the main menu scene: saved figures on the labels, statistics, reset, the help and
 * rules panels, the rewarded ad and the moving background. Each test builds a save in a fresh
 * folder through Sacuvaj, starts the game on it with Pokreni, then drives clicks and waits. It
 * reads labels through Tekst and visibility through Aktivan, and uses screen text from Host.Screen
 * or Igraj. The ad tests set Advertisement.result to choose the outcome, and they pass time with
 * waits to cross the one-hour lock on the ad button.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Igra;

public class MenuTests
{
    /// <summary>
    /// These are the main menu buttons. The free-coins screen hides all of them, and closing it
    /// must bring all six back.
    /// </summary>
    static readonly string[] GlavnaDugmad = { "Button_Play", "Button_Highscores", "Button_Rules", "Button_How_To_Play", "Button_Statistics", "Button_Earn_Coins" };

    /// <summary>
    /// Saves the figures set by the action, starts the menu and opens the free-coins screen.
    /// </summary>
    static void SlobodniNovcici(Action postavi)
    {
        string folder = Nova();
        Sacuvaj(postavi);
        Pokreni(folder);
        Igraj("click Button_Earn_Coins");
    }

    [Fact]
    public void Main_menu_shows_saved_coins_and_score_and_exit_ends_the_game()
    {
        string folder = Nova();
        Sacuvaj(() => { potvrdi_odgovor.coins = 7; potvrdi_odgovor.score = 250; });
        // Setting the fields to zero after saving makes the labels prove the values came from the
        // save file and not from memory.
        potvrdi_odgovor.coins = 0;
        potvrdi_odgovor.score = 0;
        Pokreni(folder);
        string ekran = Host.Screen();
        Assert.Contains("Coins_Label_Int: 7", ekran);
        Assert.Contains("Score_Label_Int: 250", ekran);
        Igraj("click Button_Exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void Statistics_slide_in_with_the_saved_figures_and_slide_out()
    {
        string folder = Nova();
        Sacuvaj(() =>
        {
            potvrdi_odgovor.score = 9000; potvrdi_odgovor.perfektni = 150; potvrdi_odgovor.errors = 4;
            potvrdi_odgovor.zaradjeni_novcici = 9; potvrdi_odgovor.potroseni_novcici = 5;
            potvrdi_odgovor.lv1_score = 22; potvrdi_odgovor.lv2_score = 20; potvrdi_odgovor.lv3_score = 18; potvrdi_odgovor.lv4_score = 16; potvrdi_odgovor.lv5_score = 15;
            potvrdi_odgovor.lv6_score = 14; potvrdi_odgovor.lv7_score = 13; potvrdi_odgovor.lv8_score = 12; potvrdi_odgovor.lv9_score = 11; potvrdi_odgovor.lv10_score = 59;
        });
        Pokreni(folder);
        Igraj("click Button_Statistics");
        Assert.Equal(0f, X("Statistics_Panel"));
        // The level scores add up to 200 answers, which is 66% of the 300 clubs after rounding
        // down; 150 of them are perfect, leaving 50 others.
        string[] ocekivano = { "9000", "66%", "150", "200", "50", "4", "9", "5" };
        string[] labele = { "Score_int", "Procenat_int", "Perfect_int", "All_Answer_int", "Other_Answer_int", "errors_int", "earn_coins_int", "lose_coins_int" };
        Assert.Equal(ocekivano, labele.Select(Tekst).ToArray());
        Igraj("click Button_Back_Statistics");
        Assert.Equal(-800f, X("Statistics_Panel"));
    }

    [Fact]
    public void Reset_asks_deletes_the_saves_zeroes_the_figures_and_reloads_the_menu()
    {
        string folder = Nova();
        Sacuvaj(() => { potvrdi_odgovor.coins = 7; potvrdi_odgovor.score = 250; potvrdi_odgovor.lv1_score = 3; });
        // Six save files are written with placeholder contents and a wrong-answer entry is added
        // in memory, so the reset has files to delete and a list to clear.
        string[] fajlovi = { "status.xml", "statusNetacnih.xml", "statuskoriscenpanel.xml", "level.dat", "perfectnumber.xml", "usingTips.xml" };
        foreach (string f in fajlovi) File.WriteAllText(Path.Combine(folder, f), "<ArrayOfClass_Of_perfect />");
        potvrdi_odgovor.niz_snimanje_netacni.Add(new Data_Save_Netacni());
        Pokreni(folder);
        Igraj("click Button_Statistics", "click Button_Reset");
        Assert.True(Aktivan("Reset_Panel"));
        Igraj("click Button_No");
        // No only closes the question; the files stay until Yes is clicked.
        Assert.False(Aktivan("Reset_Panel"));
        Igraj("click Button_Reset", "click Button_Yes");
        // Yes leaves the save folder with no files at all.
        Assert.Empty(Directory.GetFiles(folder));
        Assert.True(Aktivan("Reset_Done_Panel"));
        // OK reloads the menu, and its labels and the static figures are all back to zero.
        string ekran = Igraj("click Button_OK_Reset");
        Assert.Equal("menu", SceneManager.activeScene);
        Assert.Contains("Coins_Label_Int: 0", ekran);
        Assert.Contains("Score_Label_Int: 0", ekran);
        Assert.Equal(0, potvrdi_odgovor.lv1_score);
        Assert.Empty(potvrdi_odgovor.niz_snimanje_netacni);
    }

    [Fact]
    public void Help_slides_in_shows_five_pages_and_descriptions_and_rules_slide_in_and_out()
    {
        Pokreni(Nova());
        Igraj("click Button_How_To_Play");
        Assert.Equal(0f, X("Help_Panel"));
        // Button numbers map to pages out of order: button 2 shows page 5 and buttons 3 to 5 show
        // pages 2 to 4. Exactly one image is active after each click.
        foreach (var (dugme, strana) in new[] { (1, 1), (2, 5), (3, 2), (4, 3), (5, 4) })
        {
            Igraj("click Button_Help" + dugme);
            Assert.Equal(new[] { "Help_Image" + strana }, Enumerable.Range(1, 5).Select(i => "Help_Image" + i).Where(Aktivan).ToArray());
        }
        Igraj("click Help_Area_Hints");
        Assert.Equal("HINTS SHOW A PART OF THE NAME FOR COINS", Tekst("Helop_Opsi_label"));
        Igraj("click Button_Back_Help");
        Assert.Equal(-800f, X("Help_Panel"));
        // Back also resets the help to page 1.
        Assert.True(Aktivan("Help_Image1"));
        Assert.False(Aktivan("Help_Image4"));

        Igraj("click Button_Rules");
        Assert.Equal(0f, X("Rules_Panel"));
        Igraj("click Button_Back_Rules");
        Assert.Equal(-800f, X("Rules_Panel"));

        // Rules are opened 0.2 seconds after help was clicked and must still slide fully to 0.
        Host.Click("Button_How_To_Play");
        Host.Wait(0.2f);
        Igraj("click Button_Rules");
        Assert.Equal(0f, X("Rules_Panel"));
    }

    [Fact]
    public void A_finished_ad_gives_five_coins_and_locks_the_ad_button_for_an_hour()
    {
        SlobodniNovcici(() => potvrdi_odgovor.coins = 12);
        Assert.Empty(GlavnaDugmad.Where(Aktivan));
        Igraj("click Button_EarnCoins");
        // A finished ad adds 5 coins to 12, giving 17, and saves the coins together with the time
        // of the ad.
        Assert.Equal("17", Tekst("Coins_Label_Int"));
        Assert.Equal("CONGRATULATION, YOU EARNED 5 COINS", Tekst("Labela_Poruka_Ads"));
        string sacuvano = File.ReadAllText(Path.Combine(Application.persistentDataPath, "score.dat"));
        Assert.Contains("<coins>17</coins>", sacuvano);
        // Only the date part of the saved time is compared, so the check does not depend on the
        // clock's time of day.
        Assert.Contains("<_vreme_snimanja>" + DateTime.Now.ToString("yyyy-MM-dd"), sacuvano);
        Igraj("click Button_OK_Ads");
        Assert.False(Aktivan("Panel_Poruka_Ads"));
        Assert.False(GameObject.Find("Leva_ruka").GetComponent<Image>().enabled);
        // While the lock lasts, the ad button refuses clicks and the left hand is hidden.
        Assert.False(Host.Click("Button_EarnCoins"));
        // At 3590 seconds the button is still locked. Ten more seconds reach 3600, a full hour,
        // which unlocks it and shows the right hand.
        Igraj("wait 3590");
        Assert.False(GameObject.Find("Button_EarnCoins").GetComponent<Button>().interactable);
        Igraj("wait 10");
        Assert.True(GameObject.Find("Desna_ruka").GetComponent<Image>().enabled);
        Assert.True(Host.Click("Button_EarnCoins"));
        Igraj("click Button_OK_Ads", "click Button_Close_Free_Coins");
        Assert.Equal(GlavnaDugmad, GlavnaDugmad.Where(Aktivan).ToArray());
    }

    [Fact]
    public void A_skipped_or_failed_ad_only_says_so()
    {
        SlobodniNovcici(() => potvrdi_odgovor.coins = 12);
        foreach (var (rezultat, poruka) in new[] { (ShowResult.Skipped, "SORRY, YOU MUST WATCH FULL VIDEO TO EARN 5 COINS"),
            (ShowResult.Failed, "SORRY, VIDEO FAILD, CHECK INTERNET CONNECTION OR TRY AGAIN") })
        {
            // Neither a skipped nor a failed ad changes the 12 coins or locks the button; only the
            // message differs.
            Advertisement.result = rezultat;
            Igraj("click Button_EarnCoins");
            Assert.Equal(poruka, Tekst("Labela_Poruka_Ads"));
            Assert.Equal(12, potvrdi_odgovor.coins);
            Assert.True(GameObject.Find("Button_EarnCoins").GetComponent<Button>().interactable);
        }
    }

    [Fact]
    public void An_ad_saved_under_an_hour_ago_keeps_the_button_locked_at_start()
    {
        // A save made 10 minutes ago leaves 50 minutes of lock, so the button accepts a click 3000
        // seconds later.
        SlobodniNovcici(() => potvrdi_odgovor._vreme_snimanja = DateTime.Now.AddMinutes(-10));
        Assert.False(Host.Click("Button_EarnCoins"));
        Assert.False(GameObject.Find("Leva_ruka").GetComponent<Image>().enabled);
        Igraj("wait 3000");
        Assert.True(Host.Click("Button_EarnCoins"));
    }

    [Fact]
    public void Background_ball_and_coin_move()
    {
        Pokreni(Nova());
        Transform lopta = GameObject.Find("Ball").transform, novcic = GameObject.Find("Coin").transform;
        float y = lopta.eulerAngles.y, z = novcic.eulerAngles.z;
        Host.Wait(2);
        // In 2 seconds the ball turns 30 degrees around y and the coin 240 degrees around z, which
        // is 15 and 120 degrees per second.
        Assert.Equal(30f, lopta.eulerAngles.y - y, 2);
        Assert.Equal(240f, novcic.eulerAngles.z - z, 1);
        // Sampling every 0.5 seconds for 60 seconds records the extremes of the background's x,
        // which must reach about -6 and 6.
        float min = 0, max = 0;
        for (int i = 0; i < 120; i++)
        {
            Host.Wait(0.5f);
            float x = GameObject.Find("Background").transform.position.x;
            min = Math.Min(min, x);
            max = Math.Max(max, x);
        }
        Assert.Equal(-6f, min, 1);
        Assert.Equal(6f, max, 1);
    }
}
