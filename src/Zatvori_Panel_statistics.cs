/*
 * Runs the statistics screen. Its back action slides the statistics panel left until it sits at x
 * -800. Its reset flow asks for confirmation and deletes the saved progress files in
 * Application.persistentDataPath. After the user confirms the success panel, it clears the
 * in-memory state held in potvrdi_odgovor and reloads the menu scene. Update drives the slide
 * while the start flag is set, and RESETUJ puts the position back to 0 for the next run.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Zatvori_Panel_statistics : MonoBehaviour
{
    public RectTransform _statistics_panel;
    
    bool start;
    float desna_granica_X_ose;
    /// <summary>
    /// Slide speed in anchored units per second; at 1500 the 800-unit travel takes about 0.53
    /// seconds.
    /// </summary>
    float Xbrzina = 1500;
    
    public GameObject _reset_panel;
    public GameObject _uspeno_resetovan_panel;

    void Start()
    {
      
    }
    
    void Update()
    {
        if (start == true)
        {
            desna_granica_X_ose -= Xbrzina * Time.deltaTime;
            _statistics_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

            // Clamps to -800 so a long frame cannot overshoot, then rearms the fields.
            if (desna_granica_X_ose <= -800)
            {
                start = false;
                desna_granica_X_ose = -800;
                _statistics_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

                RESETUJ();
            }
        }
    }
    public void Klik_Back_To_Menu()
    {
        start = true;
    }
    void RESETUJ()
    {
        start = false;
        Xbrzina = 1500;
        // The next slide starts from x 0, not from where the panel was left.
        desna_granica_X_ose = 0;
    }
    public void Klik_Reset_Button()
    {
        _reset_panel.SetActive(true);
    }
    /// <summary>
    /// Each file is removed only if present, so pressing Yes twice or with nothing saved skips the
    /// missing files; the success panel is shown either way.
    /// </summary>
    public void Klik_Yes_Button()
    {

        if (File.Exists(Application.persistentDataPath + "/status.xml"))
        {
            File.Delete(Application.persistentDataPath + "/status.xml");//BRISANJE .XML-A TACNIH UNOSA
        }

        if (File.Exists(Application.persistentDataPath + "/statusNetacnih.xml"))
        {
            File.Delete(Application.persistentDataPath + "/statusNetacnih.xml");//BRISANJE .XML-A UNOSA NETACNIH
        }

        if (File.Exists(Application.persistentDataPath + "/statuskoriscenpanel.xml"))
        {
            File.Delete(Application.persistentDataPath + "/statuskoriscenpanel.xml");//BRISANJE .XML-A STATUS KORISCEN  PANEL
        }

        if (File.Exists(Application.persistentDataPath + "/score.dat"))
        {
            File.Delete(Application.persistentDataPath + "/score.dat");//BRISANJE .DAT-A SCORE i SCORE BANK
        }

        if (File.Exists(Application.persistentDataPath + "/level.dat"))
        {
            File.Delete(Application.persistentDataPath + "/level.dat");//BRISANJE .DAT-A AKTIVNOG LEVELA
        }

        if (File.Exists(Application.persistentDataPath + "/perfectnumber.xml"))
        {
            File.Delete(Application.persistentDataPath + "/perfectnumber.xml");//BRISANJE .XML-A za perfektne susrete
        }

        if (File.Exists(Application.persistentDataPath + "/usingTips.xml"))
        {
            File.Delete(Application.persistentDataPath + "/usingTips.xml");
        }

        _uspeno_resetovan_panel.SetActive(true);
        
    }
    public void Klik_No_Button()
    {
        _reset_panel.SetActive(false);
    }
    /// <summary>
    /// The loads run first, against the files just deleted. Every listed static field is then
    /// overwritten with zero, false, a new empty list or a default DateTime before the menu scene
    /// is loaded.
    /// </summary>
    public void Klik_OK_uspesno()
    {
        potvrdi_odgovor.LOAD_DATA_DALIJEKORISCENA_POMOC();
        potvrdi_odgovor.LOAD_DATA_DALIJEKORISCEN_TIPS();
        potvrdi_odgovor.LOAD_DATA_NETACNIH();
        potvrdi_odgovor.LOAD_DATA_Score();
        potvrdi_odgovor.coins = 0;
        potvrdi_odgovor.score = 0;//RESETOVANJE STATISTIC I FUNKC UPISIVANJA 
        potvrdi_odgovor.perfect = 0;
        potvrdi_odgovor.errors = 0;
        potvrdi_odgovor.zaradjeni_novcici = 0;
        potvrdi_odgovor.potroseni_novcici = 0;
        potvrdi_odgovor.lv1_score = 0;
        potvrdi_odgovor.lv2_score = 0;
        potvrdi_odgovor.lv3_score = 0;
        potvrdi_odgovor.lv4_score = 0;
        potvrdi_odgovor.lv5_score = 0;
        potvrdi_odgovor.lv6_score = 0;
        potvrdi_odgovor.lv7_score = 0;
        potvrdi_odgovor.lv8_score = 0;
        potvrdi_odgovor.lv9_score = 0;
        potvrdi_odgovor.lv10_score = 0;
        potvrdi_odgovor.perfektni = 0;
        potvrdi_odgovor._koriscen_panel = false;
        potvrdi_odgovor._koriscen_tips = false;
        potvrdi_odgovor.brojac_netacnih = 0;
        potvrdi_odgovor.niz_snimanje_netacni = new List<Data_Save_Netacni>();
        potvrdi_odgovor.niz_snimanje_koriscenpanel = new List<Data_Save_KoriscenPanel>();
        potvrdi_odgovor.niz_snimanje_koriscen_tips = new List<Data_Save_korisceniTips>();
        potvrdi_odgovor.niz_snimanje_perfektnih = new List<Class_Of_perfect>();
        potvrdi_odgovor._vreme_snimanja = new System.DateTime();

        SceneManager.LoadScene("menu");
    }
}
