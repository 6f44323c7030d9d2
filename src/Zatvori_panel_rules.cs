/*
 * Slides the help panel left at 1500 units per second once Klik_Back_To_Menu sets the flag, stops
 * it at x -800 and rearms the position at 0 for the next slide.
 */
using UnityEngine;

public class Zatvori_panel_rules : MonoBehaviour
{
    public RectTransform _help_panel;

    bool start;
    float desna_granica_X_ose;
    float Xbrzina = 1500;

    void Start()
    {

    }

    void Update()
    {
        if (start == true)
        {
            desna_granica_X_ose -= Xbrzina * Time.deltaTime;
            _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

            if (desna_granica_X_ose <= -800)
            {
                start = false;
                desna_granica_X_ose = -800;
                _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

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
        desna_granica_X_ose = 0;
    }
}
