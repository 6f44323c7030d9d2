/*
 * Drives the main menu: shows the saved coins and score, swaps the free-coins panel with the menu
 * buttons, and slides four panels into view. Start finds its labels by scene object name and calls
 * potvrdi_odgovor.LOAD_DATA_Score before reading coins and score. Help_Panel, Rules_Panel,
 * Statistics_Panel and the delayed Highscore_Panel each set a flag. Update uses each flag to move
 * its panel from x = -800 to 0 at 1500 units per second. Statistics_Panel also fills the
 * statistics labels from the totals held in potvrdi_odgovor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Main_Menu : MonoBehaviour
{

    private Text coins_text;
    private Text score_text;

    public RectTransform _help_panel;
    private bool start = false;

    public RectTransform _rules_panel;
    private bool start_rules = false;

    public RectTransform _statistic_panel;
    private bool start_statistics = false;

    public RectTransform _highscore_panel;
    private bool start_highscore = false;

    public GameObject _panel_free_coins;

    public GameObject _dugme_play;
    public GameObject _dugme_highscore;
    public GameObject _dugme_game_rules;
    public GameObject _dugme_how_to_play;
    public GameObject _dugme_statistic_save;
    public GameObject _dugme_earn_coins;

    private Text Labela_Score;
    private Text Labela_procenat; 
    private Text Labela_Ukupno_Svih_Pogodaka;
    private Text Labela_Perfektnih_pogodaka;
    private Text Non_Perfekt_pogodci;
    private Text Labela_Errors;
    private Text Zaradjeni_novcici;
    private Text Potroseni_novcici;

    /// <summary>
    /// The speed is negative and is subtracted, so each step adds 1500 * deltaTime. The 800 units
    /// take about 0.53 s.
    /// </summary>
    private float Xbrzina = -1500.0f;
    private float desna_granica_X_ose = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

    private float _xbrzina_rules = -1500.0f;
    private float desna_granica_x_ose_rules = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

    private float _xbrzina_statistics = -1500.0f;
    private float desna_granica_x_ose_statistics = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

    private float _xbrzina_highscore = -1500.0f;
    private float desna_granica_x_ose_highscore = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800



    void Start()
    {

        // GameObject.Find only sees active objects. These labels, including those on the
        // statistics panel, must be active when Start runs, or GetComponent is called on null.
        coins_text = GameObject.Find("Coins_Label_Int").GetComponent<Text>();
        score_text = GameObject.Find("Score_Label_Int").GetComponent<Text>();

        // Loaded before the coin and score labels are read, so they show the values it sets.
        potvrdi_odgovor.LOAD_DATA_Score();

        coins_text.text = potvrdi_odgovor.coins.ToString();
        score_text.text = potvrdi_odgovor.score.ToString();


        Labela_Score = GameObject.Find("Score_int").GetComponent<Text>();
        Labela_procenat = GameObject.Find("Procenat_int").GetComponent<Text>();
        Labela_Perfektnih_pogodaka = GameObject.Find("Perfect_int").GetComponent<Text>();
        Labela_Ukupno_Svih_Pogodaka = GameObject.Find("All_Answer_int").GetComponent<Text>();
        Non_Perfekt_pogodci = GameObject.Find("Other_Answer_int").GetComponent<Text>();
        Labela_Errors = GameObject.Find("errors_int").GetComponent<Text>();
        Zaradjeni_novcici = GameObject.Find("earn_coins_int").GetComponent<Text>();
        Potroseni_novcici = GameObject.Find("lose_coins_int").GetComponent<Text>();


    }

    public void EARN_FREE_COINS()
    {
        // The free-coins panel and the six menu buttons are always in opposite states.
        // ZATVORI_EARN_FREE_COINS reverses every one of these.
        _panel_free_coins.SetActive(true);
        _dugme_play.SetActive(false);
        _dugme_highscore.SetActive(false);
        _dugme_game_rules.SetActive(false);
        _dugme_how_to_play.SetActive(false);
        _dugme_statistic_save.SetActive(false);
        _dugme_earn_coins.SetActive(false);

    }


    public void ZATVORI_EARN_FREE_COINS()
    {
        _panel_free_coins.SetActive(false);
        _dugme_play.SetActive(true);
        _dugme_highscore.SetActive(true);
        _dugme_game_rules.SetActive(true);
        _dugme_how_to_play.SetActive(true);
        _dugme_statistic_save.SetActive(true);
        _dugme_earn_coins.SetActive(true);

    }

    public void EXIT_GAME()
    {
        // Application.Quit has no effect inside the editor.
        Application.Quit();
    }


    void Update()
    {

        if (start == true)
        {

            // For example, at 60 fps (deltaTime about 0.0167) each frame adds about 25 units, so
            // the panel reaches 0 in about 32 frames.
            desna_granica_X_ose = desna_granica_X_ose - Xbrzina * Time.deltaTime;
            _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

            // Each panel stops exactly at 0 and sets back only its own start point, so a panel
            // still sliding in goes on.
            if (desna_granica_X_ose >= 0)
            {
                start = false;
                desna_granica_X_ose = 0;
                _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);
                desna_granica_X_ose = -800f;
            }

        }

        // The same slide as the help panel, with its own flag and position, so both can move at
        // once.
        if (start_rules == true)
        {

            desna_granica_x_ose_rules = desna_granica_x_ose_rules - _xbrzina_rules * Time.deltaTime;
            _rules_panel.anchoredPosition = new Vector2(desna_granica_x_ose_rules, 0);

            if (desna_granica_x_ose_rules >= 0)
            {
                start_rules = false;
                desna_granica_x_ose_rules = 0;
                _rules_panel.anchoredPosition = new Vector2(desna_granica_x_ose_rules, 0);
                desna_granica_x_ose_rules = -800f;
            }

        }

        if (start_statistics == true)
        {

            desna_granica_x_ose_statistics = desna_granica_x_ose_statistics - _xbrzina_statistics * Time.deltaTime;
            _statistic_panel.anchoredPosition = new Vector2(desna_granica_x_ose_statistics, 0);

            if (desna_granica_x_ose_statistics >= 0)
            {
                start_statistics = false;
                desna_granica_x_ose_statistics = 0;
                _statistic_panel.anchoredPosition = new Vector2(desna_granica_x_ose_statistics, 0);
                desna_granica_x_ose_statistics = -800f;
            }


        }

        // Started by Highscore_Panel, which HIghscore_PANEL_PAUZE invokes after 1.5 s.
        if (start_highscore == true)
        {

            desna_granica_x_ose_highscore = desna_granica_x_ose_highscore - _xbrzina_highscore * Time.deltaTime;
            _highscore_panel.anchoredPosition = new Vector2(desna_granica_x_ose_highscore, 0);

            if (desna_granica_x_ose_highscore >= 0)
            {
                start_highscore = false;
                desna_granica_x_ose_highscore = 0;
                _highscore_panel.anchoredPosition = new Vector2(desna_granica_x_ose_highscore, 0);
                desna_granica_x_ose_highscore = -800f;
            }


        }

    }


    /// <summary>
    /// Loads the scene by name, so menu_level must be in the build's scene list.
    /// </summary>
    public void Level_Chouser()
    {

        SceneManager.LoadScene("menu_level");


    }


    public void Help_Panel()
    {
        start = true;
    }


    public void Rules_Panel()
    {
        start_rules = true;
    }

    /// <summary>
    /// Private and reached only by name through Invoke. Renaming it breaks HIghscore_PANEL_PAUZE
    /// without a compile error.
    /// </summary>
    void Highscore_Panel()
    {
        start_highscore = true;
    }

    public void HIghscore_PANEL_PAUZE()
    {

        // Several clicks within 1.5 s schedule several calls. Each one only sets the same flag.
        Invoke("Highscore_Panel", 1.5f);


    }


    public void Statistics_Panel()
    {
        start_statistics = true;


        // Called before the labels below read potvrdi_odgovor.perfektni.
        potvrdi_odgovor.LOAD_NUMBER_OF_PERFEKT();


        // prikazuje se vrednost score u panelu na glavnom meniju u poljima

        Labela_Score.text = potvrdi_odgovor.score.ToString();
        Labela_Perfektnih_pogodaka.text = potvrdi_odgovor.perfektni.ToString();
        Labela_Ukupno_Svih_Pogodaka.text = (potvrdi_odgovor.lv1_score + potvrdi_odgovor.lv2_score + potvrdi_odgovor.lv3_score + potvrdi_odgovor.lv4_score + potvrdi_odgovor.lv5_score + potvrdi_odgovor.lv6_score + potvrdi_odgovor.lv7_score + potvrdi_odgovor.lv8_score +
                                            potvrdi_odgovor.lv9_score + potvrdi_odgovor.lv10_score).ToString();

        // The non-perfect count is the total of the ten level scores minus perfektni. For example,
        // 120 in total with 45 perfect shows 75.
        Non_Perfekt_pogodci.text = ((potvrdi_odgovor.lv1_score + potvrdi_odgovor.lv2_score + potvrdi_odgovor.lv3_score + potvrdi_odgovor.lv4_score + potvrdi_odgovor.lv5_score + potvrdi_odgovor.lv6_score + potvrdi_odgovor.lv7_score + potvrdi_odgovor.lv8_score +
                                            potvrdi_odgovor.lv9_score + potvrdi_odgovor.lv10_score) - potvrdi_odgovor.perfektni).ToString();



        decimal zbir = potvrdi_odgovor.lv1_score + potvrdi_odgovor.lv2_score + potvrdi_odgovor.lv3_score + potvrdi_odgovor.lv4_score + potvrdi_odgovor.lv5_score + potvrdi_odgovor.lv6_score + potvrdi_odgovor.lv7_score + potvrdi_odgovor.lv8_score +
                                            potvrdi_odgovor.lv9_score + potvrdi_odgovor.lv10_score;


        // decimal keeps the division exact, and the int cast below truncates. For example, 150
        // gives 50%, and 100 gives 33.33, shown as 33%.
        decimal posto = (zbir / 300) * 100;

        Labela_procenat.text = ((int)posto).ToString() + "%";

         Labela_Errors.text = potvrdi_odgovor.errors.ToString();

        Zaradjeni_novcici.text = potvrdi_odgovor.zaradjeni_novcici.ToString();

        Potroseni_novcici.text = potvrdi_odgovor.potroseni_novcici.ToString();

    }

    public void Close_Help_Panel()
    {


    }



    /// <summary>
    /// Resets all four slide states together.
    /// </summary>
    public void RESETUJ()
    {

        // Clearing the flags stops any panel mid-slide where it is. Every start point goes back to
        // -800, and the panels keep their current anchoredPosition until the next slide moves
        // them.
        start = false;
        Xbrzina = -1500.0f;
        desna_granica_X_ose = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800


        start_rules = false;
        _xbrzina_rules = -1500.0f;
        desna_granica_x_ose_rules = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

        start_statistics = false;
        _xbrzina_statistics = -1500.0f;
        desna_granica_x_ose_statistics = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

        start_highscore = false;
        _xbrzina_highscore = -1500.0f;
        desna_granica_x_ose_highscore = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

    }





}
