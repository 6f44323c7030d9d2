/*
 * Swaps the screen between its normal buttons and a name-entry panel. UPLOAD hides reset, upload
 * and back, shows the input field and panel, and prefills the text with
 * potvrdi_odgovor.ime_igraca. EXIT_NO_UPLOAD sets every one of these back.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnterName : MonoBehaviour {

    public GameObject reset_button;
    public GameObject upload_button;
    public GameObject input_Field;
    public GameObject back_button;
    public GameObject panel_enterName;

    public Text input_field_text;

    public void UPLOAD()
    {
        reset_button.SetActive(false);
        upload_button.SetActive(false);
        input_Field.SetActive(true);
        back_button.SetActive(false);
        panel_enterName.SetActive(true);
        input_field_text.text = potvrdi_odgovor.ime_igraca;
    }

    public void EXIT_NO_UPLOAD()
    {
        reset_button.SetActive(true);
        upload_button.SetActive(true);
        input_Field.SetActive(false);
        back_button.SetActive(true);
        panel_enterName.SetActive(false);
    }

}
