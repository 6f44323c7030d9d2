/*
 * Builds every scene of the game in code, so the scripts find by name, tag and field the same
 * objects a Unity scene would give them. Register maps the scene names menu, menu_level and level1
 * to level10 to builder methods. Each builder creates objects through the helpers Obj, Label,
 * Slika and Dugme, adds the scripts, fills their public fields and wires button clicks to their
 * handlers. Objects made inactive stay out of name lookups until something activates them. The
 * level builders take their club data from Klubovi, one row per level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene the scripts load, as the Unity scenes would hold it: only the objects that the
/// scripts look up by name or hold in public fields, buttons wired to their handlers, blank
/// placeholders for art and sound.
/// </summary>
public static class Scenes
{
    /// <summary>Three clubs a level: answer, country, Wikipedia article.</summary>
    public static readonly string[][] Klubovi =
    {
        new[] { "MANCHESTER UNITED", "ENGLAND", "Manchester_United_F.C.", "JUVENTUS", "ITALY", "Juventus_FC", "BAYERN MUNICH", "GERMANY", "FC_Bayern_Munich" },
        new[] { "REAL MADRID", "SPAIN", "Real_Madrid_CF", "PARIS SG", "FRANCE", "Paris_Saint-Germain_FC", "AJAX", "NETHERLANDS", "AFC_Ajax" },
        new[] { "BENFICA", "PORTUGAL", "S.L._Benfica", "CELTIC", "SCOTLAND", "Celtic_F.C.", "OLYMPIACOS", "GREECE", "Olympiacos_F.C." },
        new[] { "LIVERPOOL", "ENGLAND", "Liverpool_F.C.", "MILAN", "ITALY", "AC_Milan", "BARCELONA", "SPAIN", "FC_Barcelona" },
        new[] { "BORUSSIA DORTMUND", "GERMANY", "Borussia_Dortmund", "ZENIT", "RUSSIA", "FC_Zenit_Saint_Petersburg", "PORTO", "PORTUGAL", "FC_Porto" },
        new[] { "CHELSEA", "ENGLAND", "Chelsea_F.C.", "INTER", "ITALY", "Inter_Milan", "SCHALKE 04", "GERMANY", "FC_Schalke_04" },
        new[] { "ATLETICO MADRID", "SPAIN", "Atl%C3%A9tico_Madrid", "PSV", "NETHERLANDS", "PSV_Eindhoven", "ROMA", "ITALY", "AS_Roma" },
        new[] { "ANDERLECHT", "BELGIUM", "R.S.C._Anderlecht", "VALENCIA", "SPAIN", "Valencia_CF", "ARSENAL", "ENGLAND", "Arsenal_F.C." },
        new[] { "LYON", "FRANCE", "Olympique_Lyonnais", "SPORTING", "PORTUGAL", "Sporting_CP", "GALATASARAY", "TURKEY", "Galatasaray_S.K._(football)" },
        new[] { "WERDER BREMEN", "GERMANY", "SV_Werder_Bremen", "RANGERS", "SCOTLAND", "Rangers_F.C.", "MARSEILLE", "FRANCE", "Olympique_de_Marseille" },
    };

    /// <summary>
    /// The ten level keys, level1 to level10, match the ten rows of Klubovi, which Level reads at
    /// index n - 1.
    /// </summary>
    public static void Register()
    {
        SceneManager.builders["menu"] = Menu;
        SceneManager.builders["menu_level"] = MenuLevel;
        for (int n = 1; n <= 10; n++)
        {
            // The copy gives each lambda its own level. A for loop has a single n for all passes,
            // so capturing n directly would make every level builder see 11, its value after the
            // loop, and Klubovi[10] would throw.
            int nivo = n;
            SceneManager.builders["level" + n] = () => Level(nivo);
        }
    }

    /// <summary>
    /// Names the object, hangs it under parent when one is given, and places it at (x, 0);
    /// activation is set only after that. Callers that need another y, as AnswerPanel does, set
    /// anchoredPosition again afterwards.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.anchoredPosition = new Vector2(x, 0);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// With enabled false only the text is hidden; the object stays active and can still be found
    /// by name, as Answer and Country_Tip are.
    /// </summary>
    static Text Label(string name, GameObject parent = null, string text = "", bool enabled = true)
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        t.enabled = enabled;
        return t;
    }

    static Image Slika(string name, GameObject parent = null, bool enabled = true)
    {
        Image i = Obj(name, parent).AddComponent<Image>();
        i.sprite = new Sprite(name);
        i.enabled = enabled;
        return i;
    }

    /// <summary>
    /// Every button is an image with a Button on the same object. Handlers are added in the order
    /// given, so Button_Highscores calls HIghscore_PANEL_PAUZE before DownloadHighscores. With no
    /// handlers, the caller first puts the script it needs on the button's object and then adds the
    /// listener itself.
    /// </summary>
    static Button Dugme(string name, GameObject parent, params Action[] klik)
    {
        Button b = Slika(name, parent).gameObject.AddComponent<Button>();
        foreach (Action a in klik)
        {
            b.onClick.AddListener(a);
        }
        return b;
    }

    /// <summary>
    /// The sound controller gets an AudioSource beside audioSFX, blank named clips and two sprites.
    /// Its sound button is a separate root object whose click calls mutiraj_zvuk. Menu and Level
    /// each call this, so both scenes get their own controller.
    /// </summary>
    static audioSFX Zvuk()
    {
        GameObject g = Obj("Audio_SFX_CONTROLL");
        g.AddComponent<AudioSource>();
        audioSFX zvuk = g.AddComponent<audioSFX>();
        zvuk.sound_klick = new AudioClip("sound_klick");
        zvuk.wrong_answer = new AudioClip("wrong_answer");
        zvuk.correct_answer = new AudioClip("correct_answer");
        zvuk.zvuk_ulaz_panel = new AudioClip("zvuk_ulaz_panel");
        zvuk.zvuk_izlaz_panel = new AudioClip("zvuk_izlaz_panel");
        zvuk.sound_on = new Sprite("sound_on");
        zvuk.sound_off = new Sprite("sound_off");
        zvuk.sfx_on_off = Dugme("Button_Sound", null, zvuk.mutiraj_zvuk);
        return zvuk;
    }

    /// <summary>
    /// The coins label made first is passed on to FreeCoins, so the ad script writes to the same
    /// Text the menu shows.
    /// </summary>
    static void Menu()
    {
        Text coins = Label("Coins_Label_Int");
        Label("Score_Label_Int");
        Zvuk();
        Obj("Background").AddComponent<background_move>();
        Obj("Ball").AddComponent<ball_rotation>();
        Obj("Coin").AddComponent<coin_rotation>();

        Main_Menu meni = Obj("Main_Menu").AddComponent<Main_Menu>();
        Highscores rang = Obj("Highscores").AddComponent<Highscores>();
        // The four panels are children of Main_Menu, created active at x = -800. Main_Menu gets
        // their transforms, and Statistics, HighscoreList and Help fill their contents below.
        GameObject help = Obj("Help_Panel", meni.gameObject, x: -800);
        GameObject rules = Obj("Rules_Panel", meni.gameObject, x: -800);
        GameObject stat = Obj("Statistics_Panel", meni.gameObject, x: -800);
        GameObject lista = Obj("Highscore_Panel", meni.gameObject, x: -800);
        meni._help_panel = help.transform;
        meni._rules_panel = rules.transform;
        meni._statistic_panel = stat.transform;
        meni._highscore_panel = lista.transform;
        meni._dugme_play = Dugme("Button_Play", meni.gameObject, meni.Level_Chouser).gameObject;
        meni._dugme_highscore = Dugme("Button_Highscores", meni.gameObject, meni.HIghscore_PANEL_PAUZE, rang.DownloadHighscores).gameObject;
        meni._dugme_game_rules = Dugme("Button_Rules", meni.gameObject, meni.Rules_Panel).gameObject;
        meni._dugme_how_to_play = Dugme("Button_How_To_Play", meni.gameObject, meni.Help_Panel).gameObject;
        meni._dugme_statistic_save = Dugme("Button_Statistics", meni.gameObject, meni.Statistics_Panel).gameObject;
        meni._dugme_earn_coins = Dugme("Button_Earn_Coins", meni.gameObject, meni.EARN_FREE_COINS).gameObject;
        Dugme("Button_Exit", meni.gameObject, meni.EXIT_GAME);

        // Statistics and HighscoreList share one Highscores, so its fields point into both the
        // statistics panel and the list panel.
        Statistics(stat, rang);
        HighscoreList(lista, rang);
        Help(help);
        // Zatvori_panel_rules takes the panel it closes in _help_panel; HighscoreList puts a
        // second one on the list panel the same way.
        Zatvori_panel_rules zatvori = rules.AddComponent<Zatvori_panel_rules>();
        zatvori._help_panel = rules.transform;
        Dugme("Button_Back_Rules", rules, zatvori.Klik_Back_To_Menu);
        FreeCoins(meni, coins);
    }

    static void Statistics(GameObject stat, Highscores rang)
    {
        foreach (string ime in new[] { "Score_int", "Procenat_int", "Perfect_int", "All_Answer_int", "Other_Answer_int", "errors_int", "earn_coins_int", "lose_coins_int" })
        {
            Label(ime, stat);
        }
        Zatvori_Panel_statistics zatvori = stat.AddComponent<Zatvori_Panel_statistics>();
        zatvori._statistics_panel = stat.transform;
        Button back = Dugme("Button_Back_Statistics", stat, zatvori.Klik_Back_To_Menu);
        Button reset = Dugme("Button_Reset", stat, zatvori.Klik_Reset_Button);
        // The reset confirmation and done panels start inactive, each holding its own buttons.
        zatvori._reset_panel = Obj("Reset_Panel", stat, false);
        Dugme("Button_Yes", zatvori._reset_panel, zatvori.Klik_Yes_Button);
        Dugme("Button_No", zatvori._reset_panel, zatvori.Klik_No_Button);
        zatvori._uspeno_resetovan_panel = Obj("Reset_Done_Panel", stat, false);
        Dugme("Button_OK_Reset", zatvori._uspeno_resetovan_panel, zatvori.Klik_OK_uspesno);

        EnterName unos = stat.AddComponent<EnterName>();
        // Panel_EnterName is shared: EnterName holds it as panel_enterName and Highscores as
        // panel, and both scripts also hold the same input field and its Text.
        GameObject panel = Obj("Panel_EnterName", stat, false);
        InputField polje = Obj("Input_Name", panel).AddComponent<InputField>();
        polje.textComponent = Label("Input_Name_Text", polje.gameObject);
        unos.reset_button = reset.gameObject;
        unos.upload_button = Dugme("Button_Upload", stat, unos.UPLOAD).gameObject;
        unos.input_Field = polje.gameObject;
        unos.back_button = back.gameObject;
        unos.panel_enterName = panel;
        unos.input_field_text = polje.textComponent;

        rang.panel = panel;
        rang.input_field = polje.gameObject;
        rang.name = polje.textComponent;
        rang.dugme_upload = Dugme("Button_Upload_Name", panel, rang.UPLOAD).gameObject;
        rang.dugme_izlaz = Dugme("Button_Exit_Upload", panel, unos.EXIT_NO_UPLOAD).gameObject;
        rang.dugme_ok = Dugme("Button_OK_Name", panel, rang.OK).gameObject;
        // This button runs two handlers, first the Highscores one and then EnterName's
        // EXIT_NO_UPLOAD, which the exit button also calls.
        rang.dugme_ok2 = Dugme("Button_OK_Upload", panel, rang.OK_uspesno_neuspeno, unos.EXIT_NO_UPLOAD).gameObject;
        // Dugme has no active argument, so both OK buttons are switched off after they are made.
        rang.dugme_ok.SetActive(false);
        rang.dugme_ok2.SetActive(false);
        rang.labela_poruka_stanje = Obj("Panel_Poruka", panel, false);
        rang.labela_poruka = Label("Labela_Poruka", rang.labela_poruka_stanje);
    }

    /// <summary>
    /// The list gets one row tagged hslist, and each of its five labels carries a tag equal to its
    /// own name. Highscores keeps this row as objekat_za_kopiranje1 under Highscore_Rows, and
    /// ListaGO starts empty.
    /// </summary>
    static void HighscoreList(GameObject lista, Highscores rang)
    {
        rang.skrol_bar = Obj("Scrollbar", lista).AddComponent<Scrollbar>();
        rang.roditelj_objekat1 = Obj("Highscore_Rows", lista);
        rang.objekat_za_kopiranje1 = Obj("Highscore_Row", rang.roditelj_objekat1);
        rang.objekat_za_kopiranje1.tag = "hslist";
        foreach (string polje in new[] { "hs_id", "hs_name", "hs_score", "hs_percent", "hs_date" })
        {
            Label(polje, rang.objekat_za_kopiranje1).gameObject.tag = polje;
        }
        rang.ListaGO = new List<GameObject>();
        rang.panel_error_download = Obj("Panel_Error_Download", lista, false);
        Zatvori_panel_rules zatvori = lista.AddComponent<Zatvori_panel_rules>();
        zatvori._help_panel = lista.transform;
        // Back first lets Highscores run Klik_BACK, then closes the list panel.
        Dugme("Button_Back_Highscores", lista, rang.Klik_BACK, zatvori.Klik_Back_To_Menu);
    }

    /// <summary>
    /// Five page images with matching buttons, a back button, and three help areas, each a button
    /// with a hidden text child; only Help_Image1 stays active at the start.
    /// </summary>
    static void Help(GameObject help)
    {
        Help_Panel_Image_Change strane = help.AddComponent<Help_Panel_Image_Change>();
        strane._help_panel = help.transform;
        strane._labela_za_prikaz = Label("Help_Label", help);
        strane.slika1 = Slika("Help_Image1", help).gameObject;
        strane.slika2 = Slika("Help_Image2", help).gameObject;
        strane.slika3 = Slika("Help_Image3", help).gameObject;
        strane.slika4 = Slika("Help_Image4", help).gameObject;
        strane.slika5 = Slika("Help_Image5", help).gameObject;
        foreach (GameObject s in new[] { strane.slika2, strane.slika3, strane.slika4, strane.slika5 })
        {
            s.SetActive(false);
        }
        Dugme("Button_Help1", help, strane.klik_1);
        Dugme("Button_Help2", help, strane.klik_2);
        Dugme("Button_Help3", help, strane.klik_3);
        Dugme("Button_Help4", help, strane.klik_4);
        Dugme("Button_Help5", help, strane.klik_5);
        Dugme("Button_Back_Help", help, strane.Klik_Back_To_Menu);
        Label("Helop_Opsi_label", help);
        // Each row pairs an area's object name with its text. Row 0 gives the button
        // Help_Area_Badge with the hidden child label Help_Area_Badge_Text.
        string[,] oblasti =
        {
            { "Help_Area_Badge", "TOUCH A CLUB BADGE TO OPEN THE PANEL FOR YOUR ANSWER" },
            { "Help_Area_Hints", "HINTS SHOW A PART OF THE NAME FOR COINS" },
            { "Help_Area_List", "THE LIST OFFERS ALL CLUB NAMES; A PICK FILLS YOUR ANSWER" },
        };
        for (int i = 0; i < oblasti.GetLength(0); i++)
        {
            // The button is made with no handler, because help_description must first be added to
            // its object to supply Klik_Help_Area.
            Button oblast = Dugme(oblasti[i, 0], help);
            help_description opis = oblast.gameObject.AddComponent<help_description>();
            oblast.onClick.AddListener(opis.Klik_Help_Area);
            Label(oblasti[i, 0] + "_Text", oblast.gameObject, oblasti[i, 1], false);
        }
    }

    /// <summary>
    /// The free-coins panel is a root object created inactive and kept in Main_Menu's
    /// _panel_free_coins. Its ADS_CONTROLL writes to the menu's coins label, and its message panel
    /// also starts inactive.
    /// </summary>
    static void FreeCoins(Main_Menu meni, Text coins)
    {
        GameObject panel = Obj("Panel_Free_Coins", null, false);
        meni._panel_free_coins = panel;
        ADS_CONTROLL reklame = panel.AddComponent<ADS_CONTROLL>();
        reklame.Labela_coins = coins;
        Dugme("Button_Close_Free_Coins", panel, meni.ZATVORI_EARN_FREE_COINS);
        Dugme("Button_EarnCoins", panel, reklame.ShowRewardedAd).gameObject.AddComponent<WaitTimer>();
        Slika("Leva_ruka", panel);
        Slika("Desna_ruka", panel);
        reklame.panel_poruka = Obj("Panel_Poruka_Ads", panel, false);
        reklame.labela_poruka = Label("Labela_Poruka_Ads", reklame.panel_poruka);
        Dugme("Button_OK_Ads", reklame.panel_poruka, reklame.OK);
    }

    /// <summary>
    /// The level chooser has a 4000-wide scroll panel for PanelMove, arrow buttons, the two score
    /// labels and ten level slots.
    /// </summary>
    static void MenuLevel()
    {
        Menu_Level_Chouser izbor = Obj("Menu_Level_Chouser").AddComponent<Menu_Level_Chouser>();
        GameObject skrol = Obj("Panel_Skroll");
        skrol.transform.sizeDelta = new Vector2(4000, 0);
        PanelMove strane = skrol.AddComponent<PanelMove>();
        strane.Panel = skrol.transform;
        Dugme("Button_Left", null, strane.MoveLeft);
        Dugme("Button_Right", null, strane.MoveRight);
        Label("Coins_Label_Int");
        Label("Score_Label_Int");
        // Names mix two counts. For i = 0 the slot is lvlscore0, katanac0 and Button_Level0, but
        // its bar is Progres_Bar1, its text LEVEL 1, its field progresbarLevel1 and its handler
        // Level1.
        for (int i = 0; i < 10; i++)
        {
            // GetField(string) finds only public fields, so a missing or non-public
            // progresbarLevelN gives null here and SetValue throws.
            typeof(Menu_Level_Chouser).GetField("progresbarLevel" + (i + 1)).SetValue(izbor, Slika("Progres_Bar" + (i + 1), skrol).transform);
            Label("lvlscore" + i, skrol);
            Slika("katanac" + i, skrol);
            Button dugme = Dugme("Button_Level" + i, skrol);
            Label("Level_Label" + i, dugme.gameObject, "LEVEL " + (i + 1));
            dugme.onClick.AddListener(dugme.gameObject.AddComponent<button_level>().Save_Aktiv_LEvel);
            // Runs after button_level.Save_Aktiv_LEvel and binds izbor's method named LevelN.
            // CreateDelegate throws ArgumentException when no parameterless void method of that
            // name exists.
            dugme.onClick.AddListener((Action)Delegate.CreateDelegate(typeof(Action), izbor, "Level" + (i + 1)));
        }
        Dugme("Button_Main_Menu", null, izbor.Main_Menu);
    }

    /// <summary>
    /// Builds level nivo, from 1 to 10, with one icon button per club of Klubovi[nivo - 1].
    /// </summary>
    static void Level(int nivo)
    {
        Text naslov = Label("Naslov_Nivoa", null, "LEVEL " + nivo);
        Dugme("Button_Back_Level", null, naslov.gameObject.AddComponent<load_aktiv_level>().klik_button_back);
        foreach (string ime in new[] { "Score_INT_label", "Score_INT_LEVEL_label", "Level0Score_int", "Label_preostalo", "Bonus_Coin", "Bonus_Score", "brojac_netacnih_label", "Pomoc_labela" })
        {
            Label(ime);
        }
        Label("Answer", null, "", false);
        Label("Country_Tip", null, "", false);
        Obj("Maska_progresBar");
        Slika("Promenjiva_Slika");
        Slika("Maska_Promenjiva_Slika", null, false);
        Zvuk();

        potvrdi_odgovor provera = Obj("Potvrdi_Odgovor").AddComponent<potvrdi_odgovor>();
        provera.corect_obj = Obj("Correct", null, false);
        provera.incorect_obj = Obj("Incorrect", null, false);
        provera.incorect_obj.AddComponent<Animator>();
        provera.Panel_Congratulation = Obj("Panel_Congratulation", null, false);
        Dugme("Button_OK_Congratulation", provera.Panel_Congratulation, provera.Zatvori_Panel_Congratulation);

        // AnswerPanel needs provera.corect_obj and incorect_obj already set, because its back
        // button and hint script copy those references.
        AnswerPanel(provera);
        // SOLVED_PANEL is created active, and both it and its Resen_Klub label are handed to every
        // club's mask below.
        GameObject solved = Obj("SOLVED_PANEL");
        Text resen = Label("Resen_Klub", solved);
        Button ok = Dugme("Button_OK_Solved", solved);
        solved_panel_control kontrola = ok.gameObject.AddComponent<solved_panel_control>();
        ok.onClick.AddListener(kontrola.Klik_on_ok);
        Dugme("Button_Wikipedia", solved, kontrola.Klik_Wikipedia_link);

        GameObject ikone = Obj("Panel_Level01", null, true, 400);
        Move_Panel_with_icons pomeraj = Obj("Move_Panel_with_icons").AddComponent<Move_Panel_with_icons>();
        Dugme("Button_Forward", null, pomeraj.CLICK_FOWARD);
        Dugme("Button_Backward", null, pomeraj.CLICK_BACKWARD);
        // nivo 1 reads row 0, giving MANCHESTER UNITED, JUVENTUS and BAYERN MUNICH; a nivo outside
        // 1 to 10 throws IndexOutOfRangeException.
        string[] klubovi = Klubovi[nivo - 1];
        // Steps of three walk the triples. i is the answer, which also names the icon button, i +
        // 1 is the country and i + 2 the article title.
        for (int i = 0; i < klubovi.Length; i += 3)
        {
            Button klub = Dugme(klubovi[i], ikone);
            klub.onClick.AddListener(klub.gameObject.AddComponent<klik_icon>().Klik_ON_Image);
            // Each club button holds a mask button named Maska plus the club name, with its image
            // turned off.
            Button maska = Dugme("Maska" + klubovi[i], klub.gameObject);
            maska.image.enabled = false;
            klik_on_mask resenje = maska.gameObject.AddComponent<klik_on_mask>();
            resenje.resen_klub = resen;
            resenje.Solved_Panel = solved;
            maska.onClick.AddListener(resenje.KLIK_ON_MASK);
            // Both labels have empty text and keep their data in their object names: the mask
            // holds the article address built from the title, and the club button holds the
            // country.
            Label("https://en.wikipedia.org/wiki/" + klubovi[i + 2], maska.gameObject);
            Label(klubovi[i + 1], klub.gameObject);
        }
    }

    static void AnswerPanel(potvrdi_odgovor provera)
    {
        GameObject panel = Obj("Panel_Ukucaj");
        panel.transform.anchoredPosition = new Vector2(819, -70);
        InputField polje = Obj("Polje_za_unos_odgovora", panel).AddComponent<InputField>();
        polje.textComponent = Label("Polje_Text", polje.gameObject);
        VelikaSlova slova = polje.gameObject.AddComponent<VelikaSlova>();
        slova.inputField = polje;
        // The typed text is ignored; each change just calls PretvoriUVelikaslova on the InputField
        // held in slova.inputField.
        polje.onValueChanged.AddListener(tekst => slova.PretvoriUVelikaslova());
        Dugme("Button_Potvrdi", panel, provera.PROVERI_ODGOVOR_KLIK);
        Button nazad = Dugme("DUGME_BACK", panel);
        back_button povratak = nazad.gameObject.AddComponent<back_button>();
        povratak.corect_obj_disabled = provera.corect_obj;
        povratak.incorect_obj_disabled = provera.incorect_obj;
        nazad.onClick.AddListener(povratak.Klik_BACK);

        Button ponudjeni = Dugme("Button_PonudjeniOdgovori", panel);
        Scroll_Panel_Button lista = ponudjeni.gameObject.AddComponent<Scroll_Panel_Button>();
        ponudjeni.onClick.AddListener(lista.UKLJUCI_LISTU_ODGOVORA);
        lista.Panel_lista_odgovora = Obj("Panel_Lista_Odgovora", panel);
        lista.roditelj_objekat = Obj("Content", lista.Panel_lista_odgovora);
        // Panel_Close is one object known to three scripts: the close_panel on itself,
        // Scroll_Panel_Button and the offered-answer button's script.
        Button zatvori = Dugme("Panel_Close", panel);
        close_panel zatvaranje = zatvori.gameObject.AddComponent<close_panel>();
        zatvaranje.Close_Panel = zatvori.gameObject;
        zatvaranje.Panel_ponudjenih_odgovora = lista.Panel_lista_odgovora;
        zatvori.onClick.AddListener(zatvaranje.ZATVORI_PANEL_PONUDJENIH_ODGOVORA);
        lista.Panel_close_panel = zatvori.gameObject;
        Button odgovor = Dugme("Dugme_Odgovor", lista.roditelj_objekat);
        odgovor.gameObject.tag = "dugme";
        Label("Odgovor_Text", odgovor.gameObject);
        Skripta_Button_ponudjenOdgovor izbor = odgovor.gameObject.AddComponent<Skripta_Button_ponudjenOdgovor>();
        izbor.Scroll_Panel = lista.Panel_lista_odgovora;
        izbor.Close_panel = zatvori.gameObject;
        odgovor.onClick.AddListener(izbor.ON_BUTTON_KLIK);
        lista.dugme_za_kopiranje = odgovor.gameObject;

        // The hint script keeps the back button, the incorrect object and an inactive no-coins
        // panel. Its own panel starts inactive and holds six hint buttons and a close button.
        pomoc1 pomoc = Obj("Pomoc", panel).AddComponent<pomoc1>();
        Dugme("Button_Pomoc", panel, pomoc.UkljuciPanelHElp);
        pomoc.PanelHelp = Obj("Panel_Help", panel, false);
        Dugme("POMOC0", pomoc.PanelHelp, pomoc.POMOC0_broj_RECI);
        Dugme("POMOC1", pomoc.PanelHelp, pomoc.POMOC1);
        Dugme("POMOC2", pomoc.PanelHelp, pomoc.POMOC2);
        Dugme("POMOC3", pomoc.PanelHelp, pomoc.POMOC3);
        Dugme("POMOC4", pomoc.PanelHelp, pomoc.POMOC4);
        Dugme("POMOC5", pomoc.PanelHelp, pomoc.POMOC5);
        Dugme("Button_Close_Help", pomoc.PanelHelp, pomoc.IskljuciPanelHelp);
        pomoc._button_Back = nazad.gameObject;
        pomoc.inkorekt_sprajt = provera.incorect_obj;
        pomoc._panel_nemate_novcice = Obj("Panel_No_Coins", panel, false);
        Dugme("Button_OK_No_Coins", pomoc._panel_nemate_novcice, pomoc.OK);
    }
}
