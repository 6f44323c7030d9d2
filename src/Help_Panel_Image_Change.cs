/*
 * Switches a help panel between five images that share one caption, and slides the panel off to
 * the left. Each klik_ method shows exactly one of slika1 to slika5, but not in order: klik_2
 * shows slika5, klik_3 slika2, klik_4 slika3 and klik_5 slika4. Klik_Back_To_Menu goes back to the
 * first image and sets start. Update then moves the panel from 0 toward -800, clamps it there and
 * calls RESETUJ, so the next slide starts again from 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Help_Panel_Image_Change : MonoBehaviour {

    public GameObject slika1;
    public GameObject slika2;
    public GameObject slika3;
    public GameObject slika4;
    public GameObject slika5;
    public Text _labela_za_prikaz;

    public RectTransform _help_panel;

    private bool start = false;
    private float desna_granica_X_ose = 0;
    /// <summary>
    /// Units per second. At 1500, the 800-unit trip takes about 0.53 s.
    /// </summary>
    private float Xbrzina = 1500.0f;

    public void klik_1()
    {

        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(true);
        slika2.SetActive(false);
        slika3.SetActive(false);
        slika4.SetActive(false);
        slika5.SetActive(false);


    }


    public void klik_2()
    {
        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(false);
        slika2.SetActive(false);
        slika3.SetActive(false);
        slika4.SetActive(false);
        slika5.SetActive(true);

    }


    public void klik_3()
    {
        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(false);
        slika2.SetActive(true);
        slika3.SetActive(false);
        slika4.SetActive(false);
        slika5.SetActive(false);
    }


    public void klik_4()
    {
        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(false);
        slika2.SetActive(false);
        slika3.SetActive(true);
        slika4.SetActive(false);
        slika5.SetActive(false);
    }


    public void klik_5()
    {
        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(false);
        slika2.SetActive(false);
        slika3.SetActive(false);
        slika4.SetActive(true);
        slika5.SetActive(false);

    }

    public void Back()
    {
        
    }

    void Update()
    {
        if (start == true)
        {

            desna_granica_X_ose = desna_granica_X_ose - Xbrzina * Time.deltaTime;
            _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

            // The clamp keeps a long frame from leaving the panel past the end. For example, from
            // -790 with deltaTime 0.02, the step lands at -820 and is set back to -800.
            if (desna_granica_X_ose <= -800)
            {
                start = false;
                desna_granica_X_ose = -800;
                _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);
                // RESETUJ puts only the field back to 0. The panel itself stays at -800 until the
                // next slide moves it.
                RESETUJ();
            }

        }
    }


    public void RESETUJ()
    {

        start = false;
        Xbrzina = 1500.0f;
        desna_granica_X_ose = 0f; 

    }


    public void Klik_Back_To_Menu()
    {
        start = true;
        _labela_za_prikaz.text = "THE MOST IMPORTANT PLACES FOR GAME PLAY ARE MARKED WITH RED CIRCLES. TOUCH OR CLICK  ON ONE OF THEM TO SEE WHAT THEY SERVE FOR IF IT IS NOT CLEAR TO YOU";
        slika1.SetActive(true);
        slika2.SetActive(false);
        slika3.SetActive(false);
        slika4.SetActive(false);
        slika5.SetActive(false);
    }


}
