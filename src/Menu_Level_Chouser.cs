/*
 * Builds the level-select screen: it scrolls the level panel to the page holding the last active
 * level, loads saved scores and fills ten level rows with score labels, lock icons, buttons and
 * progress bars. Start first greys and disables every button. It then unlocks level 1 and each
 * later level whose predecessor's score meets a threshold, and sizes that level's progress bar
 * from its score. UI elements are found by name with suffixes 0 to 9, so list index i matches the
 * scene objects numbered i. The public methods, bound to buttons, load the main menu or a level
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class Menu_Level_Chouser : MonoBehaviour {

    Text coins_text, score_text;
                 
    /// <summary>
    /// Progress bar for each level, set in the Inspector; Start changes only its width, from that
    /// level's score.
    /// </summary>
    public RectTransform progresbarLevel1;
    public RectTransform progresbarLevel2;
    public RectTransform progresbarLevel3;
    public RectTransform progresbarLevel4;
    public RectTransform progresbarLevel5;
    public RectTransform progresbarLevel6;
    public RectTransform progresbarLevel7;
    public RectTransform progresbarLevel8;
    public RectTransform progresbarLevel9;
    public RectTransform progresbarLevel10;

    /// <summary>
    /// Each level's score as a percent of 30; Start writes it only for levels it unlocks.
    /// </summary>
    float procenat_pogodjenih_na_nivou1, procenat_pogodjenih_na_nivou2, procenat_pogodjenih_na_nivou3, procenat_pogodjenih_na_nivou4, procenat_pogodjenih_na_nivou5, procenat_pogodjenih_na_nivou6, 
            procenat_pogodjenih_na_nivou7, procenat_pogodjenih_na_nivou8, procenat_pogodjenih_na_nivou9, procenat_pogodjenih_na_nivou10;

    RectTransform move_to_last_level_chouse;
    PanelMove move_to_last_level;

    /// <summary>
    /// Parallel lists indexed 0 to 9, one entry per level, where index i holds the objects whose
    /// names end in i.
    /// </summary>
    List<Button> niz_dugmica = new List<Button>();
    List<Text> niz_rezultata_levela = new List<Text>();
    List<Image> niz_katanaca = new List<Image>();

    /// <summary>
    /// Tint for unlocked buttons; locked ones are set to mid grey (0.5, 0.5, 0.5) in Start.
    /// </summary>
    Color upaljena_ikona = new Color(0.72f, 1f, 0.53f);

    /// <summary>
    /// Pixels of bar width per percent, so 100 percent gives a bar 2.4 * 100 = 240 wide.
    /// </summary>
    float progresbar_jedanPosto = 2.4f;   

    void Start () 
    {
        // The offset steps by 800 for each pair of levels, so LEVEL 5 or LEVEL 6 gives -1600, the
        // third page. An empty value, set when returning to the main menu, shows the first page,
        // and any other string leaves the position as it was.
        move_to_last_level_chouse = GameObject.Find("Panel_Skroll").GetComponent<RectTransform>();
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 1" || menu_chouser_level_scroll.aktivan_level == "LEVEL 2" || menu_chouser_level_scroll.aktivan_level == string.Empty)
        {
            move_to_last_level_chouse.anchoredPosition = new Vector2(0, 0); 
        }

        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 3" || menu_chouser_level_scroll.aktivan_level == "LEVEL 4")
        {
            move_to_last_level_chouse.anchoredPosition = new Vector2(-800, 0);
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 5" || menu_chouser_level_scroll.aktivan_level == "LEVEL 6")
        {
            move_to_last_level_chouse.anchoredPosition = new Vector2(-1600, 0);
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 7" || menu_chouser_level_scroll.aktivan_level == "LEVEL 8")
        {
            move_to_last_level_chouse.anchoredPosition = new Vector2(-2400, 0);
        }
        if (menu_chouser_level_scroll.aktivan_level == "LEVEL 9" || menu_chouser_level_scroll.aktivan_level == "LEVEL 10")
        {
            move_to_last_level_chouse.anchoredPosition = new Vector2(-3200, 0);
        }

      

      


		// Scores must be loaded before the labels below read the static score fields.
		potvrdi_odgovor.LOAD_DATA_Score();
        coins_text = GameObject.Find("Coins_Label_Int").GetComponent<Text>();
        score_text = GameObject.Find("Score_Label_Int").GetComponent<Text>();
        // GameObject.Find returns only active objects, so all thirty named objects must be active
        // when this runs, or GetComponent is called on null.
        for (int i = 0; i < 10; i++)
        {
            niz_rezultata_levela.Add(GameObject.Find("lvlscore" + i).GetComponent<Text>());
            niz_katanaca.Add(GameObject.Find("katanac" + i).GetComponent<Image>());
            niz_dugmica.Add(GameObject.Find("Button_Level" + i).GetComponent<Button>());
            // Every level starts locked with its button disabled and greyed; the checks below
            // re-enable only the levels that have been earned.
            niz_dugmica[i].enabled = false;
            niz_dugmica[i].image.color = new Color(0.5f, 0.5f, 0.5f);
        }

        
        
        coins_text.text = potvrdi_odgovor.coins.ToString();
        score_text.text = potvrdi_odgovor.score.ToString();

        // Index 0 maps to lv1_score: the lists are zero-based while level names are one-based.
        niz_rezultata_levela[0].text = potvrdi_odgovor.lv1_score.ToString();
        niz_rezultata_levela[1].text = potvrdi_odgovor.lv2_score.ToString();
        niz_rezultata_levela[2].text = potvrdi_odgovor.lv3_score.ToString();
        niz_rezultata_levela[3].text = potvrdi_odgovor.lv4_score.ToString();
        niz_rezultata_levela[4].text = potvrdi_odgovor.lv5_score.ToString();
        niz_rezultata_levela[5].text = potvrdi_odgovor.lv6_score.ToString();
        niz_rezultata_levela[6].text = potvrdi_odgovor.lv7_score.ToString();
        niz_rezultata_levela[7].text = potvrdi_odgovor.lv8_score.ToString();
        niz_rezultata_levela[8].text = potvrdi_odgovor.lv9_score.ToString();
        niz_rezultata_levela[9].text = potvrdi_odgovor.lv10_score.ToString();
     
        
        // Level 1 is always open, so its lock is hidden and its bar is drawn unconditionally.
        niz_katanaca[0].enabled = false;
        niz_dugmica[0].enabled = true;
        niz_dugmica[0].image.color = upaljena_ikona;
        
        // The percent is score / 30 * 100 and the bar width is 2.4 times that, which is 8 pixels
        // per point. A score of 15 gives 50 percent and a bar 120 wide and 60 high. The score is
        // parsed back from the label text just written.
        procenat_pogodjenih_na_nivou1 = (((float.Parse(niz_rezultata_levela[0].text)) / 30) * 100);
                      
        progresbarLevel1.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou1, 60);

        // Each unlock reads the previous level's displayed score, and the thresholds fall from 22
        // for level 2 to 11 for level 10. A check looks only at that score, not at whether the
        // previous level was itself unlocked. A level that stays locked keeps its bar at whatever
        // size the scene gives it.
        if (int.Parse(niz_rezultata_levela[0].text) >= 22)
        {
            niz_dugmica[1].enabled = true;
            niz_dugmica[1].image.color = upaljena_ikona;
            niz_katanaca[1].enabled = false;
            
            procenat_pogodjenih_na_nivou2 = (((float.Parse(niz_rezultata_levela[1].text)) / 30) * 100);
                                                       
            progresbarLevel2.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou2, 60);
        }

        if (int.Parse(niz_rezultata_levela[1].text) >= 20)
        {
            niz_dugmica[2].enabled = true;
            niz_dugmica[2].image.color = upaljena_ikona;
            niz_katanaca[2].enabled = false;
            
            procenat_pogodjenih_na_nivou3 = (((float.Parse(niz_rezultata_levela[2].text)) / 30) * 100);
                                                       
            progresbarLevel3.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou3, 60);
        }

        if (int.Parse(niz_rezultata_levela[2].text) >= 18)
        {
            niz_dugmica[3].enabled = true;
            niz_dugmica[3].image.color = upaljena_ikona;
            niz_katanaca[3].enabled = false;
            
            procenat_pogodjenih_na_nivou4 = (((float.Parse(niz_rezultata_levela[3].text)) / 30) * 100);
                                                       
            progresbarLevel4.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou4, 60);
        }

        if (int.Parse(niz_rezultata_levela[3].text) >= 16)
        {
            niz_dugmica[4].enabled = true;
            niz_dugmica[4].image.color = upaljena_ikona;
            niz_katanaca[4].enabled = false;
            
            procenat_pogodjenih_na_nivou5 = (((float.Parse(niz_rezultata_levela[4].text)) / 30) * 100);
                                                       
            progresbarLevel5.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou5, 60);
        }

        if (int.Parse(niz_rezultata_levela[4].text) >= 15)
        {
            niz_dugmica[5].enabled = true;
            niz_dugmica[5].image.color = upaljena_ikona;
            niz_katanaca[5].enabled = false;
            
            procenat_pogodjenih_na_nivou6 = (((float.Parse(niz_rezultata_levela[5].text)) / 30) * 100);
                                                       
            progresbarLevel6.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou6, 60);
        }

        if (int.Parse(niz_rezultata_levela[5].text) >= 14)
        {
            niz_dugmica[6].enabled = true;
            niz_dugmica[6].image.color = upaljena_ikona;
            niz_katanaca[6].enabled = false;
            
            procenat_pogodjenih_na_nivou7 = (((float.Parse(niz_rezultata_levela[6].text)) / 30) * 100);
                                                       
            progresbarLevel7.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou7, 60);
        }

        if (int.Parse(niz_rezultata_levela[6].text) >= 13)
        {
            niz_dugmica[7].enabled = true;
            niz_dugmica[7].image.color = upaljena_ikona;
            niz_katanaca[7].enabled = false;
            
            procenat_pogodjenih_na_nivou8 = (((float.Parse(niz_rezultata_levela[7].text)) / 30) * 100);
                                                      
            progresbarLevel8.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou8, 60);
        }

        if (int.Parse(niz_rezultata_levela[7].text) >= 12)
        {
            niz_dugmica[8].enabled = true;
            niz_dugmica[8].image.color = upaljena_ikona;
            niz_katanaca[8].enabled = false;
            
            procenat_pogodjenih_na_nivou9 = (((float.Parse(niz_rezultata_levela[8].text)) / 30) * 100);
                                                       
            progresbarLevel9.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou9, 60);
        }

        // Level 10 opens once level 9 has at least 11 points; with 10 points it stays grey and its
        // lock stays visible.
        if (int.Parse(niz_rezultata_levela[8].text) >= 11)
        {
            niz_dugmica[9].enabled = true;
            niz_dugmica[9].image.color = upaljena_ikona;
            niz_katanaca[9].enabled = false;
            
            procenat_pogodjenih_na_nivou10 = (((float.Parse(niz_rezultata_levela[9].text)) / 30) * 100);
                                                       
            progresbarLevel10.sizeDelta = new Vector2(progresbar_jedanPosto * procenat_pogodjenih_na_nivou10, 60);
        }

        

    }
	

	void Update () 
    {
	


	}





    /// <summary>
    /// Clearing the stored level makes the next visit to this screen start on the first page,
    /// because an empty value maps to position 0.
    /// </summary>
    public void Main_Menu()
    {
        menu_chouser_level_scroll.aktivan_level = string.Empty;
        SceneManager.LoadScene("menu");
       
    }
    /// <summary>
    /// Each scene name must match a scene in the build settings. A handler runs only through its
    /// button, and that button's component stays disabled while the level is locked.
    /// </summary>
    public void Level1()
    {
        SceneManager.LoadScene("level1");
     
    }
    public void Level2()
    {
        SceneManager.LoadScene("level2");
        
    }
    public void Level3()
    {
        SceneManager.LoadScene("level3");
     
    }
    public void Level4()
    {
        SceneManager.LoadScene("level4");
        
    }
    public void Level5()
    {
        SceneManager.LoadScene("level5");
       
    }
    public void Level6()
    {
        SceneManager.LoadScene("level6");
       
    }
    public void Level7()
    {
        SceneManager.LoadScene("level7");
    
    }
    public void Level8()
    {
        SceneManager.LoadScene("level8");
      
    }
    public void Level9()
    {
        SceneManager.LoadScene("level9");
      
    }
    public void Level10()
    {
        SceneManager.LoadScene("level10");
      
    }

}
