/*
 * Gates a button and two hand images behind an hourly timer. Awake reads the saved time held in
 * potvrdi_odgovor after calling LOAD_DATA_Score, and schedules EnableDugmePosleNekogVremena for
 * whatever remains of 3600 seconds. The static flag that method sets is copied onto the button and
 * both images every frame by Update. SetAdOver clears the flag and schedules the next unlock a
 * full hour later.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WaitTimer : MonoBehaviour
{
    /// <summary>
    /// Static, so every WaitTimer instance shares it and it keeps its value across scene loads.
    /// </summary>
    static bool _shouldIShowAd ;
    DateTime _snimljen_datum;
    int _razlika;

    private Button dugme;
    private Image leva_ruka;
    private Image desna_ruka;

    void Start()
    {
        dugme = this.gameObject.GetComponent<Button>(); 
        leva_ruka = GameObject.Find("Leva_ruka").GetComponent<Image>();
        desna_ruka = GameObject.Find("Desna_ruka").GetComponent<Image>();
    }

    private void Awake()
    {
        potvrdi_odgovor.LOAD_DATA_Score();
        _snimljen_datum = potvrdi_odgovor._vreme_snimanja;
        Debug.Log("snimljen datum je :     " + potvrdi_odgovor._vreme_snimanja.ToString());
        Debug.Log("trenutno vreme paljenja aplikacije>    " + DateTime.Now.ToString());

        // Seconds since the saved time, at most 3600 so that the int holds it; a default DateTime
        // gives a huge value, so the button unlocks at once.
        _razlika  = (int)Math.Min((DateTime.Now - _snimljen_datum).TotalSeconds, 3600);

        // Example: a time saved 600 seconds ago gives _razlika 600, so the unlock fires 3000
        // seconds later.
        if (_razlika  < 3600)
        {
            Invoke("EnableDugmePosleNekogVremena", 3600-_razlika);
        }
        if (_razlika >= 3600)
        {
            Invoke("EnableDugmePosleNekogVremena", 0);
        }
    }

    void Update()
    {
        if (_shouldIShowAd == true)
        {
            dugme.interactable = true;
            leva_ruka.enabled = true;
            desna_ruka.enabled = true;
        }
        else
        {
            dugme.interactable = false;
            leva_ruka.enabled = false;
            desna_ruka.enabled = false;
        }
    }

    public void EnableDugmePosleNekogVremena()
    {
        _shouldIShowAd = true; 
    }
    /// <summary>
    /// Hides the button at once, then re-enables it after 3600 seconds through the same invoked
    /// method.
    /// </summary>
    public void SetAdOver()
    {
        _shouldIShowAd = false;
        this.Invoke("EnableDugmePosleNekogVremena", 3600);
    }
}
