/*
 * Hides the SOLVED_PANEL object on a button click, first opening wikipedia_class.link_wikipedia
 * for the link button.
 */
using UnityEngine;

public class solved_panel_control : MonoBehaviour {
    GameObject solved_panel;
    void Start () {
        // Find only locates active objects, so the panel must be active when Start runs.
        solved_panel = GameObject.Find("SOLVED_PANEL");
    }


    void Update () {
    
    }


    public void Klik_on_ok()
    {
        solved_panel.SetActive(false);
    }
    public void Klik_Wikipedia_link()
    {
        Application.OpenURL(wikipedia_class.link_wikipedia);
        solved_panel.SetActive(false);
    }

}
