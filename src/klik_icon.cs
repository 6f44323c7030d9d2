/*
 * Opens the answer-typing panel for the club icon that was clicked. Klik_ON_Image fills the shared
 * panel from this icon: its sprite, the object's name as the answer, and a country hint. It also
 * shows a message built from potvrdi_odgovor.netacni_odgovori(). It then sets the panel-used and
 * tips-used flags in potvrdi_odgovor from the saved lists, and starts Update sliding Panel_Ukucaj
 * from x 819 to 0, where back_button later slides it out again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class klik_icon : MonoBehaviour
{
    RectTransform Panel_Ukucaj;
    Image sprajt_ikonice;
    Image promenjiva_slika;

    bool start;
    string tacan_odgovor;
    Text tacan_odgovor_naPanelu;
    Text[] zemlja_kluba;
    string zemlja_za_pomoc;
    Text zemlja_iz_koje_je_klub;
    InputField unesen_odgovor;
    public static string[] broj_reci_kluba;

    Image[] aktivna_maska;
    public int brojac_netacnih_odgovora_za_svaki_klub; 
    Text brojac_netacnih_odgovora_text;

    RectTransform transformacija;

    audioSFX audio_kontroler;


    float Xbrzina = 1500;
    float desna_granica_X_ose = 819;
  
    void Start()
    {

        audio_kontroler = GameObject.Find("Audio_SFX_CONTROLL").GetComponent<audioSFX>();
        transformacija = GetComponent<RectTransform>();
        sprajt_ikonice = GetComponent<Image>();
        promenjiva_slika = GameObject.Find("Promenjiva_Slika").GetComponent<Image>();
        // The object's name serves as the correct answer and as the key looked up in the saved
        // lists.
        tacan_odgovor = this.gameObject.name;
        zemlja_kluba = this.gameObject.GetComponentsInChildren<Text>();
        tacan_odgovor_naPanelu = GameObject.Find("Answer").GetComponent<Text>();
        zemlja_iz_koje_je_klub = GameObject.Find("Country_Tip").GetComponent<Text>();
        Panel_Ukucaj = GameObject.Find("Panel_Ukucaj").GetComponent<RectTransform>();
        unesen_odgovor = GameObject.Find("Polje_za_unos_odgovora").GetComponent<InputField>();
        aktivna_maska = this.gameObject.GetComponentsInChildren<Image>();
        brojac_netacnih_odgovora_text = GameObject.Find("brojac_netacnih_label").GetComponent<Text>();

    }
    
    void Update()
    {
        if (start == true)
        {
            desna_granica_X_ose -= Xbrzina * Time.deltaTime;
            Panel_Ukucaj.anchoredPosition = new Vector2(desna_granica_X_ose, -70);

            // Clamped to 0 so a long frame cannot overshoot the open position.
            if (desna_granica_X_ose <= 0)
            {
                start = false;
                desna_granica_X_ose = 0;
                Panel_Ukucaj.anchoredPosition = new Vector2(desna_granica_X_ose, -70);

                RESETUJ();
            }
        }
    }
    public void Klik_ON_Image()
    {
        // GetComponentsInChildren includes this object's own Image, so element 1 is the first
        // Image below it; while that one is enabled the click does nothing.
        if (aktivna_maska[1].enabled == true)
        {
            return;
        }
        potvrdi_odgovor.LOAD_DATA_DALIJEKORISCENA_POMOC();//LOAD ZA KORISCEN PANEL
        potvrdi_odgovor.LOAD_DATA_DALIJEKORISCEN_TIPS();//LOAD ZA KORISCEN TIPS
        // The lists are taken right after the two LOAD calls, so the loops below see what those
        // calls left in potvrdi_odgovor.
        List<Data_Save_KoriscenPanel> pomocna_lista = potvrdi_odgovor.niz_snimanje_koriscenpanel;//pomocna lista za KORISCEN PANEL!
        List<Data_Save_korisceniTips> pomocna_lista_tips = potvrdi_odgovor.niz_snimanje_koriscen_tips;//pomocna lista za KORISCEN TIPS   
          

        // The name of the Text object at index 1, not its text, is shown as the country hint.
        zemlja_za_pomoc = zemlja_kluba[1].name;
        promenjiva_slika.sprite = sprajt_ikonice.sprite;
        tacan_odgovor_naPanelu.text = tacan_odgovor;
        zemlja_iz_koje_je_klub.text = zemlja_za_pomoc;
        unesen_odgovor.text = string.Empty;
        potvrdi_odgovor.brojac_netacnih = 0;
        // Example: a result of 2 shows "YOU HAVE:  2  INCORECT ANSWER FOR THIS CLUB"; a result of
        // 0 shows the no-answers message.
        brojac_netacnih_odgovora_za_svaki_klub = potvrdi_odgovor.netacni_odgovori();
        audio_kontroler.aktiviraj_panel_ukucaj_zvuk();






        start = true;/* START PANEL*/
        if (brojac_netacnih_odgovora_za_svaki_klub != 0)
        {
            brojac_netacnih_odgovora_text.text = "YOU HAVE:  " + brojac_netacnih_odgovora_za_svaki_klub + "  INCORECT ANSWER FOR THIS CLUB";
        }
        else {
            brojac_netacnih_odgovora_text.text = "YOU DO NOT HAVE INCORECT ANSWERS FOR THIS CLUB";
        }


        // A match anywhere in the list sets the flag and ends the loop; a list with no match
        // clears it, and an empty list leaves the earlier value.
        for (int i = 0; i < pomocna_lista.Count; i++)//KORISCEN PANEL
        {
            if (pomocna_lista[i].polje_kluba_koji_je_koristio_panel == tacan_odgovor_naPanelu.text)
            {
                potvrdi_odgovor._koriscen_panel = true;
                break;
            }
            else { potvrdi_odgovor._koriscen_panel = false; }
        }
        // Same rule as above.
        for (int i = 0; i < pomocna_lista_tips.Count; i++)//KORISCEN TIPS
        {
            if (pomocna_lista_tips[i].polje_kluba_koje_je_koristio_tips == tacan_odgovor_naPanelu.text)
            {
                potvrdi_odgovor._koriscen_tips = true;
                break;
            }
            else { potvrdi_odgovor._koriscen_tips = false; }
        }
        // Shrinks the clicked icon to 90 percent.
        transformacija.localScale = new Vector3(0.9f, 0.9f, 0.9f);
    }
    void RESETUJ()
    {
        start = false;
        Xbrzina = 1500;
        // Rearms the start position at 819 so the next click slides the panel in from the right
        // again.
        desna_granica_X_ose = 819;
    }
    void RESET_ICON_SCALE()
    { 
        float tajmer = 2f;
        tajmer -= Time.deltaTime;
        if (tajmer < 0f)
        {
            transformacija.localScale = new Vector3(1, 1, 1);
        }
    }
}
