/*
 * Uploads the player's score to a web leaderboard and builds a scrolling list from the downloaded
 * entries. UPLOAD reads the saved level totals, checks the typed name and starts the
 * UploadHighScore coroutine, whose result swaps the input controls for a message and dugme_ok2.
 * DownloadHighscores fetches the line-per-entry list. FormatHighscore clones rows under
 * roditelj_objekat1, finds them by the hslist tag, fills them and sets startovan_skrol, so Update
 * animates the scrollbar. Klik_BACK waits 1.5 s, then destroys the cloned rows and resets the
 * scroll state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class Highscores : MonoBehaviour {

	const string _privateCode = "YOUR_DREAMLO_PRIVATE_CODE";
	const string _publicCode = "YOUR_DREAMLO_PUBLIC_CODE";
	const string _webURL = "http://dreamlo.com/lb/";
    /// <summary>
    /// Static, so every instance shares the last parsed list. Each FormatHighscore call replaces it
    /// with a new array.
    /// </summary>
    public static Highscore[] highscoreList;



    public Text labela_poruka;
    public GameObject labela_poruka_stanje;
    public GameObject input_field;
    public GameObject dugme_upload;
    
    public GameObject dugme_izlaz;
    public GameObject dugme_ok;
    public GameObject dugme_ok2;
    public GameObject panel;
    public GameObject panel_error_download;



    public Scrollbar skrol_bar;


    /// <summary>
    /// startovan_skrol starts the scroll animation. zavrsen_skrol stops it once the bar reaches 1,
    /// and stays set until RESETUJ_HIGHSCORRE clears it.
    /// </summary>
    private bool zavrsen_skrol;
    private bool startovan_skrol;


    public GameObject objekat_za_kopiranje1;
    public GameObject roditelj_objekat1;
    public GameObject[] paneli_za_highscore;

   
    public GameObject[] id_button;
    public GameObject[] name_button;
    public GameObject[] score_button;
    public GameObject[] percent_button;
    public GameObject[] vreme_button;
    public string[] enteris;
    /// <summary>
    /// Collects every row cloned by FormatHighscore, so RESETUJ_HIGHSCORRE can destroy them.
    /// </summary>
    public List<GameObject> ListaGO;
    public Text name;


    private void Update()
    {
        if(skrol_bar.value < 1 && zavrsen_skrol == false && startovan_skrol == true)
        {
            // The Scrollbar keeps its value within 0..1, so the last step lands on 1 and the inner
            // test ends the animation. From the 0.5 set by RESETUJ_HIGHSCORRE, that takes five
            // frames.
            skrol_bar.value = skrol_bar.value + 0.1f;

            if (skrol_bar.value == 1 && zavrsen_skrol == false)
            {
                zavrsen_skrol = true;
                startovan_skrol = false;
            }
        }

    }

    public void OK()
    {
        labela_poruka.text = string.Empty;
        labela_poruka_stanje.SetActive(false);
        input_field.SetActive(true);
        dugme_izlaz.SetActive(true);
        dugme_upload.SetActive(true);
        dugme_ok.SetActive(false);
    }


    public void OK_uspesno_neuspeno()
    {
        labela_poruka.text = string.Empty;
        labela_poruka_stanje.SetActive(false);
        input_field.SetActive(true);
        dugme_izlaz.SetActive(true);
        dugme_upload.SetActive(true);
        dugme_ok.SetActive(false);
        dugme_ok2.SetActive(false);
        panel.SetActive(false);
    }


    public void UPLOAD()
    {

        potvrdi_odgovor.LOAD_DATA_Score();
        // Sum of the ten level scores, divided by 300 below to give a percentage.
        float zbir = potvrdi_odgovor.lv1_score + potvrdi_odgovor.lv2_score + potvrdi_odgovor.lv3_score + potvrdi_odgovor.lv4_score + potvrdi_odgovor.lv5_score + potvrdi_odgovor.lv6_score + potvrdi_odgovor.lv7_score + potvrdi_odgovor.lv8_score +
                   potvrdi_odgovor.lv9_score + potvrdi_odgovor.lv10_score;


        // The typed name is what is checked, uploaded and saved. Names under 5 characters are
        // refused and only an OK button is shown, which returns through OK().
        if (name.text.Length < 5)
        {
            // prikazuje se labela poruka sa tekstom
            labela_poruka_stanje.SetActive(true);
            labela_poruka.text = "YOUR NAME MUST HAVE MINIMUM 5 CHARACTERS";
            input_field.SetActive(false);
            dugme_izlaz.SetActive(false);
            dugme_upload.SetActive(false);
            dugme_ok.SetActive(true);
            return;

        }


        // Range(int, int) excludes its top, so this is always 1000000 to 9999998, seven digits.
        // FormatHighscore relies on that fixed length when it strips the suffix.
        int random_broj = UnityEngine.Random.Range(1000000, 9999999);

        potvrdi_odgovor.ime_igraca = name.text;



        // For example, a total of 150 gives (150 / 300) * 100 = 50, sent as 50 after the int cast
        // truncates.
        float posto = (zbir / 300.0f) * 100;

        // The random suffix makes the same typed name produce a different username on each upload.
        AddNewHighScore(potvrdi_odgovor.ime_igraca + random_broj, potvrdi_odgovor.score, (int)posto);
        potvrdi_odgovor.SAVE_DATA_Score();
    }




    public void AddNewHighScore(string username, int score, int posto)
    {
        StartCoroutine(UploadHighScore(username, score, posto));
    }

    IEnumerator UploadHighScore(string username, int score, int posto)
    {

       

        WWW www = new WWW(_webURL + _privateCode + "/add/" + WWW.EscapeURL(username) + "/" + score + "/" + posto);

        
        

        // Resumes once the request finishes. An empty error picks the success message, anything
        // else the failure message.
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            labela_poruka_stanje.SetActive(true);
            labela_poruka.text = "YOUR SCORE IS SUCCESSFUL UPLOAD";
            input_field.SetActive(false);
            dugme_izlaz.SetActive(false);
            dugme_upload.SetActive(false);
            dugme_ok2.SetActive(true);
        }
        else
        {
            labela_poruka_stanje.SetActive(true);
            labela_poruka.text = "AN ERROR HAS OCCURRED, YOUR SCORE IS NOT UPLOAD. CHECK YOUR INTERNET CONNECTION !";
            input_field.SetActive(false);
            dugme_izlaz.SetActive(false);
            dugme_upload.SetActive(false);
            dugme_ok2.SetActive(true);
        }

    }






    public void DownloadHighscores()
    {
        StartCoroutine("DownloadHighScoreFromDB");
    }


    IEnumerator DownloadHighScoreFromDB()
	{
		WWW www = new WWW(_webURL + _publicCode + "/pipe/");
		yield return www;

		if (string.IsNullOrEmpty(www.error))
        {

            FormatHighscore(www.text);
        }
        else
        {

            panel_error_download.SetActive(true);

        }
    }




   public void FormatHighscore(string textStream)
    {



        // One entry per non-empty line. Each line is split on '|' below, and fields 0, 1, 2 and 4
        // are read as name, score, percentage and date.
        enteris = textStream.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);


        highscoreList = new Highscore[enteris.Length];

        // Odredjuje se broj aktivnih panela koji se mogu koristiti zbog taga-------------------------------------

        for (int k = 0; k < enteris.Length - 1; k++)
        {

            // This loop runs once fewer than there are entries, so 3 entries add 2 clones. The
            // filling loop needs one hslist-tagged row per entry, so one tagged row must already
            // exist in the scene.
            GameObject novi_element = GameObject.Instantiate(objekat_za_kopiranje1);
            ListaGO.Add(novi_element);
            // Setting transform.parent keeps the clone's world position rather than its local
            // layout values.
            novi_element.transform.parent = roditelj_objekat1.transform;



        }

        //----------------------------------------------------------------------------------------------------



        paneli_za_highscore =  GameObject.FindGameObjectsWithTag("hslist"); // setuju se aktivni panele
        // The tag lookup has no set order, so the rows are put in the order they stand in the
        // list, and each field is taken from its own row; every row must hold one object of each
        // tag.
        System.Array.Sort(paneli_za_highscore, (a, b) => a.transform.GetSiblingIndex().CompareTo(b.transform.GetSiblingIndex()));
        id_button = System.Array.ConvertAll(paneli_za_highscore, red => Polje(red, "hs_id"));
        name_button = System.Array.ConvertAll(paneli_za_highscore, red => Polje(red, "hs_name"));
        score_button = System.Array.ConvertAll(paneli_za_highscore, red => Polje(red, "hs_score"));
        percent_button = System.Array.ConvertAll(paneli_za_highscore, red => Polje(red, "hs_percent"));
        vreme_button = System.Array.ConvertAll(paneli_za_highscore, red => Polje(red, "hs_date"));

        //----------------------------------------------------------------------------------------------------



        for (int i = 0; i < enteris.Length; i++)
        {
            string[] entryInfo = enteris[i].Split(new char[] { '|' });
            string username = entryInfo[0];
            // Drops the last 7 characters, the random suffix added in UPLOAD. For example,
            // "Player1234567" becomes "Player". A name shorter than 7 characters makes Remove
            // throw.
            username =  username.Remove(username.Length - 7);//vraca nazad string bez 7 karaktera koji su dodati sa random brojem
            // int.Parse throws on a missing or non-numeric field, which ends the fill for all
            // later rows.
            int score = int.Parse(entryInfo[1]);
            int posto = int.Parse(entryInfo[2]);
            string vreme = entryInfo[4];

            highscoreList[i] = new Highscore(username, score, posto, vreme);

            int br_igraca = i + 1;

            paneli_za_highscore[i].transform.localScale = new Vector3(1, 1, 1);

            id_button[i].GetComponentInChildren<Text>().text = br_igraca.ToString();

            name_button[i].GetComponentInChildren<Text>().text = username;

            score_button[i].GetComponentInChildren<Text>().text = score.ToString();

            percent_button[i].GetComponentInChildren<Text>().text = posto.ToString() + "%";

            vreme_button[i].GetComponentInChildren<Text>().text = vreme;



        }


        // Set only after every row is filled, so the scroll animation starts on a complete list.
        startovan_skrol = true;
       

    }



    static GameObject Polje(GameObject red, string tag)
    {
        // Searches the row and its active descendants and returns the first one with the tag. If
        // none has it, Find yields null and reading .gameObject throws.
        return System.Array.Find(red.GetComponentsInChildren<Transform>(), t => t.gameObject.tag == tag).gameObject;
    }

    public void Klik_BACK()
    {

        // Invoke finds the method by its name string, so renaming RESETUJ_HIGHSCORRE breaks this
        // without a compile error.
        Invoke("RESETUJ_HIGHSCORRE", 1.5f);

    }


    void RESETUJ_HIGHSCORRE()
    {

        panel_error_download.SetActive(false);

        for (int k = 0; k < ListaGO.Count; k++)
        {

            Destroy(ListaGO[k]);

        }

        startovan_skrol = false;
        skrol_bar.value = 0.5f;
        zavrsen_skrol = false;


    }

}



/// <summary>
/// One parsed leaderboard entry: the name without its suffix, the score, the percentage and the
/// date text as received.
/// </summary>
public struct Highscore
{
	public string username;
	public int score;
    public int posto;
    public string vreme;


    public Highscore(string _username, int _score, int _posto, string _vreme)
	{
		username = _username;
		score = _score;
        posto = _posto;
        vreme = _vreme;


    }
}
