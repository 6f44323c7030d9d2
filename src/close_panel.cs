/*
 * Hides both the close panel and the offered-answers panel in one call, for a button wired to
 * ZATVORI_PANEL_PONUDJENIH_ODGOVORA.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class close_panel : MonoBehaviour
{
    public GameObject Close_Panel;
    public GameObject Panel_ponudjenih_odgovora;

    void Start()
    {
        
    }
    
    void Update()
    {
        
    }
    public void ZATVORI_PANEL_PONUDJENIH_ODGOVORA()
    {
        Close_Panel.SetActive(false);
        Panel_ponudjenih_odgovora.SetActive(false);
    }
}
