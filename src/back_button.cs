/*
 * Closes the answer-typing panel. Klik_BACK plays the exit sound, hides the close and
 * offered-answers panels of the Scroll_Panel_Button, and starts Update sliding Panel_Ukucaj right.
 * Once the panel reaches x 819 it is parked there and RESETUJ_PANEL restores the typing state.
 * That means the mask and result objects hidden, the input editable, the confirm button enabled,
 * the hint text cleared and the wrong-answer counter in potvrdi_odgovor zeroed.
 */
using UnityEngine;
using UnityEngine.UI;

public class back_button : MonoBehaviour
{
    public GameObject corect_obj_disabled;
    public GameObject incorect_obj_disabled;

    RectTransform Panel_Ukucaj;
    bool start_animacije;
    float granica_X_ose;

    Image maska_promenjiva_slika;
    InputField labela_za_unos_odgovora;
    Button potvrdi_dugme;
    Text pomoc_labela;
    Scroll_Panel_Button skrol_panel;
    audioSFX audio_kontroler;

    float Xbrzina_animacije = 1500;
  
    void Start()
    {
        skrol_panel = GameObject.Find("Button_PonudjeniOdgovori").GetComponent<Scroll_Panel_Button>();
        maska_promenjiva_slika = GameObject.Find("Maska_Promenjiva_Slika").GetComponent<Image>();
        Panel_Ukucaj = GameObject.Find("Panel_Ukucaj").GetComponent<RectTransform>();
        labela_za_unos_odgovora = GameObject.Find("Polje_za_unos_odgovora").GetComponent<InputField>();
        potvrdi_dugme = GameObject.Find("Button_Potvrdi").GetComponent<Button>();
        pomoc_labela = GameObject.Find("Pomoc_labela").GetComponent<Text>();
        audio_kontroler = GameObject.Find("Audio_SFX_CONTROLL").GetComponent<audioSFX>();
    }
    
    void Update()
    {
        if(start_animacije == true)
        {
            // Moves right at 1500 units per second, keeping y at -70.
            granica_X_ose += Xbrzina_animacije * Time.deltaTime;
            Panel_Ukucaj.anchoredPosition = new Vector2(granica_X_ose, -70);

            // 819 matches the start position klik_icon uses, so the panel sits where the next
            // opening expects it.
            if (granica_X_ose >= 819)
            {
                start_animacije = false;
                granica_X_ose = 819;
                Panel_Ukucaj.anchoredPosition = new Vector2(granica_X_ose, -70);
                RESETUJ_PANEL();//RESETUJ VREDNOST GRANIC ZA PANEL UKUCAJ   
            }

        }
    }
    public void Klik_BACK()
    {
        audio_kontroler.daktiviraj_panel_ukucaj_zvuk();
        start_animacije = true;//ULAZAK PANELA UKUCAJ
        skrol_panel.Panel_close_panel.SetActive(false);//GASI PANEL CLOSE
        skrol_panel.Panel_lista_odgovora.SetActive(false);//GASI PANEL LISTA ODGOVORA
        skrol_panel.iskoriscena_lista = false;
        
    }
    void RESETUJ_PANEL()
    {
        start_animacije = false;
        maska_promenjiva_slika.enabled = false;
        incorect_obj_disabled.SetActive(false);
        corect_obj_disabled.SetActive(false);
        Xbrzina_animacije = 1500;
        // Rearms from 0, the panel's open position, for the next close.
        granica_X_ose = 0;
        labela_za_unos_odgovora.readOnly = false;
        potvrdi_dugme.enabled = true;
        pomoc_labela.text = string.Empty;
        potvrdi_odgovor.brojac_netacnih = 0;
        
    }
}
