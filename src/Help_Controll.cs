using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Slides the help and rules panels in from x = -800 to x = 0 at 1500 units per second, so each
/// slide lasts about 0.53 s.
/// </summary>
public class Help_Controll : MonoBehaviour {

    public RectTransform _help_panel;
    private bool start = false;

    public RectTransform _rules_panel;
    private bool start_rules = false;


    private float Xbrzina = -1500.0f;
    private float desna_granica_X_ose = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800

    private float _xbrzina_rules = -1500.0f;
    private float desna_granica_x_ose_rules = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800



    void Start () {
		
	}
	
	
	void Update ()
    {
        if(start == true)
        {

            // Subtracting a negative speed moves the panel right, e.g. after a 0.02 s frame x goes
            // from -800 to -770.
            desna_granica_X_ose = desna_granica_X_ose - Xbrzina * Time.deltaTime;
            _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);

            // The position is clamped to 0 because the last frame step usually overshoots past it.
            if(desna_granica_X_ose >= 0)
            {
                start = false;
                desna_granica_X_ose = 0;
                _help_panel.anchoredPosition = new Vector2(desna_granica_X_ose, 0);
                // Only this panel's start point goes back to -800, so the other panel, if it is
                // still sliding, goes on.
                desna_granica_X_ose = -800f;
            }

        }

        if (start_rules == true)
        {

            desna_granica_x_ose_rules = desna_granica_x_ose_rules - _xbrzina_rules * Time.deltaTime;
            _rules_panel.anchoredPosition = new Vector2(desna_granica_x_ose_rules, 0);

            if (desna_granica_x_ose_rules >= 0)
            {
                start_rules = false;
                desna_granica_x_ose_rules = 0;
                _rules_panel.anchoredPosition = new Vector2(desna_granica_x_ose_rules, 0);
                desna_granica_x_ose_rules = -800f;
            }

        }

    }


    public void Help_Panel()
    {
        start = true;
    }


    public void Rules_Panel()
    {
        start_rules = true;
    }



    /// <summary>
    /// Puts every panel back at its start state so the next open slides again from -800.
    /// </summary>
    public void RESETUJ()
    {
        
        start = false;
        Xbrzina = -1500.0f;
        desna_granica_X_ose = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800


        start_rules = false;
        _xbrzina_rules = -1500.0f;
        desna_granica_x_ose_rules = -800f; // KORIGUJE SE ORIGINALNA UDALJENOST OD 1500 DO 700 STO JE 800


    }
}
