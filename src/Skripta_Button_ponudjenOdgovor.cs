/*
 * When clicked, plays a sound, copies this button's label into the answer input field and hides
 * the scroll list and its close panel. The field, the label and the audio controller are looked up
 * once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skripta_Button_ponudjenOdgovor : MonoBehaviour {

    public GameObject Scroll_Panel, Close_panel;

    Text ponudjen_odgovor;

    InputField Nosac_Odgovora;

    audioSFX zvuk;

	void Start () 
    {
        Nosac_Odgovora = GameObject.Find("Polje_za_unos_odgovora").GetComponent<InputField>();
        ponudjen_odgovor = this.gameObject.GetComponentInChildren<Text>();
        zvuk = GameObject.Find("Audio_SFX_CONTROLL").GetComponent<audioSFX>();
	}
	

	void Update () 
    {
	
	}

    public void ON_BUTTON_KLIK()
    {
        zvuk.aktiviraj_zvuk();
        Nosac_Odgovora.text = ponudjen_odgovor.text;
        Scroll_Panel.SetActive(false);
        Close_panel.SetActive(false);
    }
}
