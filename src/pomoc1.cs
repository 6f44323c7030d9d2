/*
 * Sells hints for a club-name quiz. Each hint method compares potvrdi_odgovor.coins with its price
 * and either opens the no-coins panel or charges for the hint. A charge takes the price from
 * coins, adds it to potroseni_novcici and calls SAVE_DATA_Score; the hint is then written into the
 * Pomoc_labela text. The answer and the country are read from the labels that Start looks up, so
 * Start must run before any hint button is pressed. A shown hint closes the help panel and brings
 * back the back button; UkljuciPanelHElp and IskljuciPanelHelp switch that same pair.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class pomoc1 : MonoBehaviour
{

    /// <summary>
    /// Label that receives every hint; RESETUJ_POMOC empties it before a masked hint.
    /// </summary>
    private Text pomocni_odgovor;
    /// <summary>
    /// Label holding the correct answer; the hints read its text and never change it.
    /// </summary>
    private Text odgovor;
    private Text zemlja_kluba;
    private string zemlja;

    // promenljive za postavljanje pomoci
    private string prvo_slovo;
    private string zadnje_slovo;
    private string prva_tri_slova;
    private string zadnja_tri_slova;
    private string ceo_odgovor;
    private int duzina_stringa;
    /// <summary>
    /// Mask being built, with two characters per answer character: "_ " for a letter and two spaces
    /// for a space. Its length is therefore always twice the answer's length.
    /// </summary>
    private string crtice;
    private string obradjena_pomoc_prolaz1;
    private string obradjena_pomoc_prolaz2;
    public GameObject PanelHelp;
    public GameObject _button_Back;
    private string tmp;
    private string[] broj_reci;

    public GameObject inkorekt_sprajt;
    public GameObject _panel_nemate_novcice;


    /// <summary>
    /// The scene must contain objects named Answer, Pomoc_labela and Country_Tip, each carrying a
    /// Text component.
    /// </summary>
    void Start()
    {
        odgovor = GameObject.Find("Answer").GetComponent<Text>();
        pomocni_odgovor = GameObject.Find("Pomoc_labela").GetComponent<Text>();
        zemlja_kluba = GameObject.Find("Country_Tip").GetComponent<Text>();
    }

    private void Update()
    {

    }

    /// <summary>
    /// Costs one coin and reports how many space-separated words the answer has. Only the counts
    /// one to four have a branch, so a longer answer leaves the label, the coins and the panels
    /// unchanged.
    /// </summary>
    public void POMOC0_broj_RECI()
    {
        inkorekt_sprajt.SetActive(false);

        // Splitting on single spaces makes "Real Madrid" two parts; a double space would add an
        // empty part and raise the count.
        broj_reci = odgovor.text.Split(' ');

        // Recorded only when the player can afford the hint.
        if (potvrdi_odgovor.coins >= 1) potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();

        if (potvrdi_odgovor.coins < 1)
        {

            _panel_nemate_novcice.SetActive(true);
        }

        else if (broj_reci.Length == 1)
        {
            pomocni_odgovor.text = " Club name has only one word";
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 1;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 1;
            potvrdi_odgovor.SAVE_DATA_Score();

            PanelHelp.SetActive(false);
            _button_Back.SetActive(true);
        }

        else if (broj_reci.Length == 2)
        {
            pomocni_odgovor.text = " Club name has 2 words";
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 1;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 1;
            potvrdi_odgovor.SAVE_DATA_Score();

            PanelHelp.SetActive(false);
            _button_Back.SetActive(true);
        }

        else if (broj_reci.Length == 3)
        {
            pomocni_odgovor.text = " Club name has 3 words";
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 1;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 1;
            potvrdi_odgovor.SAVE_DATA_Score();

            PanelHelp.SetActive(false);
            _button_Back.SetActive(true);
        }

        else if (broj_reci.Length == 4)
        {
            pomocni_odgovor.text = " Club name has 4 words";
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 1;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 1;
            potvrdi_odgovor.SAVE_DATA_Score();

            PanelHelp.SetActive(false);
            _button_Back.SetActive(true);
        }
    }

    /// <summary>
    /// Costs two coins and shows the first and last characters with the other characters masked.
    /// For example, "AB CD" builds the mask "_ _   _ _ " and shows "A_   _ D".
    /// </summary>
    public void POMOC1()
    {
        inkorekt_sprajt.SetActive(false);

        if (potvrdi_odgovor.coins < 2)
        {
            _panel_nemate_novcice.SetActive(true);
        }

        else
        {
            potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();
            // The loop below appends to crtice, so it must start empty; without this reset a
            // second hint would lengthen the previous mask.
            RESETUJ_POMOC();


            duzina_stringa = odgovor.text.Length;
            tmp = odgovor.text;

            prvo_slovo = tmp.Substring(0, 1);
            zadnje_slovo = tmp.Substring(duzina_stringa - 1, 1);
            // Coins are deducted and saved before the mask is built.
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 2;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 2;
            potvrdi_odgovor.SAVE_DATA_Score();

            for (int n = 0; n < tmp.Length; n++)
            {

                if (tmp[n] != ' ')
                {

                    crtice = crtice + "_ ";

                }

                else if (tmp[n] == ' ')
                {

                    crtice = crtice + "  ";

                }
            }

            // Dropping the first and last two-character slots removes the places of the two
            // revealed characters. The answer needs at least two characters for the second Remove
            // to fit.
            obradjena_pomoc_prolaz1 = crtice.Remove(0, 2);
            obradjena_pomoc_prolaz2 = obradjena_pomoc_prolaz1.Remove(obradjena_pomoc_prolaz1.Length - 2, 2);

            pomocni_odgovor.text = prvo_slovo + obradjena_pomoc_prolaz2 + zadnje_slovo;

            PanelHelp.SetActive(false);

            _button_Back.SetActive(true);
        }
    }

    /// <summary>
    /// Costs three coins and shows the first three characters followed by the mask of the rest. For
    /// example, "Ajax" builds "_ _ _ _ ", Remove(0, 6) leaves "_ ", and the label reads "Aja_ ".
    /// </summary>
    public void POMOC2()
    {
        inkorekt_sprajt.SetActive(false);

        if (potvrdi_odgovor.coins < 3)
        {

            _panel_nemate_novcice.SetActive(true);
        }


        else
        {
            potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();
            RESETUJ_POMOC();

            duzina_stringa = odgovor.text.Length;
            tmp = odgovor.text;

            // Needs an answer of at least three characters.
            prva_tri_slova = tmp.Substring(0, 3);
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 3;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 3;
            potvrdi_odgovor.SAVE_DATA_Score();

            for (int n = 0; n < tmp.Length; n++)
            {

                if (tmp[n] != ' ')
                {

                    crtice = crtice + "_ ";

                }

                else if (tmp[n] == ' ')
                {

                    crtice = crtice + "  ";

                }
            }

            // Six characters are exactly three slots, whether the revealed characters are letters
            // or spaces.
            obradjena_pomoc_prolaz1 = crtice.Remove(0, 6);

            pomocni_odgovor.text = prva_tri_slova + obradjena_pomoc_prolaz1;

            PanelHelp.SetActive(false);

            _button_Back.SetActive(true);
        }
    }
    /// <summary>
    /// Costs two coins and shows the mask of all but the last three characters, followed by those
    /// three. For example, "Ajax" gives "_ " plus "jax", so the label reads "_ jax".
    /// </summary>
    public void POMOC3()
    {
        inkorekt_sprajt.SetActive(false);

        if (potvrdi_odgovor.coins < 2)
        {
            _panel_nemate_novcice.SetActive(true);
        }

        else
        {
            potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();
            RESETUJ_POMOC();

            duzina_stringa = odgovor.text.Length;
            tmp = odgovor.text;

            zadnja_tri_slova = tmp.Substring(duzina_stringa - 3, 3);
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 2;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 2;
            potvrdi_odgovor.SAVE_DATA_Score();

            for (int n = 0; n < tmp.Length; n++)
            {

                if (tmp[n] != ' ')
                {

                    crtice = crtice + "_ ";

                }

                else if (tmp[n] == ' ')
                {

                    crtice = crtice + "  ";

                }
            }

            // Cutting the last six characters removes the three slots of the revealed ending.
            obradjena_pomoc_prolaz1 = crtice.Remove(crtice.Length - 6, 6);


            pomocni_odgovor.text = obradjena_pomoc_prolaz1 + zadnja_tri_slova;

            PanelHelp.SetActive(false);

            _button_Back.SetActive(true);
        }
    }
    /// <summary>
    /// Costs five coins and shows the whole answer; it overwrites the label directly, so no
    /// RESETUJ_POMOC call is needed.
    /// </summary>
    public void POMOC4()
    {
        inkorekt_sprajt.SetActive(false);

        if (potvrdi_odgovor.coins < 5)
        {
            _panel_nemate_novcice.SetActive(true);
        }
        else
        {
            potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();
            duzina_stringa = odgovor.text.Length;
            tmp = odgovor.text;

            ceo_odgovor = tmp;
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 5;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 5;
            potvrdi_odgovor.SAVE_DATA_Score();

            pomocni_odgovor.text = tmp;

            PanelHelp.SetActive(false);

            _button_Back.SetActive(true);
        }
    }

    /// <summary>
    /// Costs one coin and names the club's country from the Country_Tip label. For example, a label
    /// reading SPAIN gives "CLUB COMES FROM SPAIN".
    /// </summary>
    public void POMOC5()
    {
        inkorekt_sprajt.SetActive(false);

        if (potvrdi_odgovor.coins < 1)
        {

            _panel_nemate_novcice.SetActive(true);
        }

        else
        {
            potvrdi_odgovor.SAVE_DATA_DALIJEKORISCEN_TIPS();
            zemlja = zemlja_kluba.text;

            pomocni_odgovor.text = "CLUB COMES FROM " + zemlja;
            potvrdi_odgovor.coins = potvrdi_odgovor.coins - 1;
            potvrdi_odgovor.potroseni_novcici = potvrdi_odgovor.potroseni_novcici + 1;
            potvrdi_odgovor.SAVE_DATA_Score();

            PanelHelp.SetActive(false);

            _button_Back.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the hint menu and hides the back button; IskljuciPanelHelp and each successful hint
    /// switch them back.
    /// </summary>
    public void UkljuciPanelHElp()
    {
        _button_Back.SetActive(false);
        PanelHelp.SetActive(true);

    }


    public void IskljuciPanelHelp()
    {
        _button_Back.SetActive(true);
        PanelHelp.SetActive(false);
    }

    /// <summary>
    /// Empties the label and each intermediate string, so every masked hint starts from an empty
    /// crtice.
    /// </summary>
    private void RESETUJ_POMOC()
    {
        pomocni_odgovor.text = string.Empty;
        prvo_slovo = string.Empty;
        zadnje_slovo = string.Empty;
        prva_tri_slova = string.Empty;
        zadnja_tri_slova = string.Empty;
        ceo_odgovor = string.Empty;
        crtice = string.Empty;
        obradjena_pomoc_prolaz1 = string.Empty;
        obradjena_pomoc_prolaz2 = string.Empty;
        zemlja = string.Empty;


    }

    /// <summary>
    /// Closes the no-coins panel that any hint opens when the player cannot pay its price.
    /// </summary>
    public void OK()
    {

        _panel_nemate_novcice.SetActive(false);
    }

}
