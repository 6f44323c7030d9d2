/*
 * Slides a two-page icon panel between x = 400 and x = -400 when the forward or backward button is
 * pressed. The button handlers only raise a flag. Update moves the panel at 1500 units per second.
 * On reaching the far edge it clamps the panel, swaps which button is enabled and calls RESETUJ to
 * clear the flags and restore both start positions.
 */
using UnityEngine;
using UnityEngine.UI;

public class Move_Panel_with_icons : MonoBehaviour {

    RectTransform Panel_Ikonice;

    bool napred, nazad;

    Button foward, backward;

    float speed = 1500;
    float granicaX_ose_napred = 400;
    float granicaX_ose_nazad = -400;

	void Start () 
    {
        Panel_Ikonice = GameObject.Find("Panel_Level01").GetComponent<RectTransform>();
        foward = GameObject.Find("Button_Forward").GetComponent<Button>();
        backward = GameObject.Find("Button_Backward").GetComponent<Button>();
        backward.enabled = false;
	}
	

	void Update () 
    {
        // If both flags are set, neither branch runs, because each one requires the other flag to
        // be false. At 60 frames per second each step is about 25 units, so the 800-unit trip
        // takes about 32 frames.
        if (napred == true && nazad == false)
        {
           
            granicaX_ose_napred -= speed * Time.deltaTime;
            Panel_Ikonice.anchoredPosition = new Vector2(granicaX_ose_napred, 0);
            if (granicaX_ose_napred <= -400)
            {
                napred = false;
                granicaX_ose_napred = -400;
                Panel_Ikonice.anchoredPosition = new Vector2(granicaX_ose_napred, 0);
                foward.enabled = false;
                backward.enabled = true;
                RESETUJ();
            }
        }
        if (napred == false && nazad == true)
        {
           
            granicaX_ose_nazad += speed * Time.deltaTime;
            Panel_Ikonice.anchoredPosition = new Vector2(granicaX_ose_nazad, 0);
            if (granicaX_ose_nazad >= 400)
            {
                nazad = false;
                granicaX_ose_nazad = 400;
                Panel_Ikonice.anchoredPosition = new Vector2(granicaX_ose_nazad, 0);
                foward.enabled = true;
                backward.enabled = false;
                RESETUJ();
            }
        }
	}

    public void CLICK_FOWARD()
    {
        napred = true;
    }

    public void CLICK_BACKWARD()
    {
        nazad = true;
    }

    void RESETUJ()
    {
        nazad = false;
        napred = false;
        speed = 1500;
        granicaX_ose_napred = 400;
        granicaX_ose_nazad = -400;

    }
}
