/*
 * Plays the game's one-shot sound effects through the AudioSource on the same object, all at the
 * volume held in AudioControllerClass.ukljucen. Update turns the shared aktivan_sfx_audio flag
 * into that volume, 1 or 0, every frame and swaps the toggle button's sprite to match. A mute
 * toggled through mutiraj_zvuk therefore takes effect on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class audioSFX : MonoBehaviour
{

    public AudioClip sound_klick;
    public AudioClip wrong_answer;
    public AudioClip correct_answer;
    public AudioClip zvuk_ulaz_panel;
    public AudioClip zvuk_izlaz_panel;
    AudioSource izvor;

    public Sprite sound_on;
    public Sprite sound_off;
    public Button sfx_on_off;



    void Start()
    {
        izvor = this.gameObject.GetComponent<AudioSource>();
    }

    
    /// <summary>
    /// Polling each frame keeps the volume and icon in step with the static flag, whichever code
    /// changed it.
    /// </summary>
    void Update()
    {
       //KONSTANTNO MUTIRANJE AUDIO
        if (AudioControllerClass.aktivan_sfx_audio)//SKLONI - mute sfx
        {
            AudioControllerClass.ukljucen = 1f; 
            sfx_on_off.image.sprite = sound_on;           
        }
        if(!AudioControllerClass.aktivan_sfx_audio)//DODAJ - mute sfx
        {
            AudioControllerClass.ukljucen = 0f;
            sfx_on_off.image.sprite = sound_off;  

        }
    }
    public void aktiviraj_zvuk()
    {
        izvor.PlayOneShot(sound_klick, AudioControllerClass.ukljucen);//PUSHBUTTON SOUND
    }
    public void aktiviraj_panel_ukucaj_zvuk()
    {
        izvor.PlayOneShot(zvuk_ulaz_panel, AudioControllerClass.ukljucen);//SOUND IN PANEL

    }
    public void daktiviraj_panel_ukucaj_zvuk()
    {
        izvor.PlayOneShot(zvuk_izlaz_panel, AudioControllerClass.ukljucen);//SOUND OUT PANEL
    }
    public void zvuk_tacan_odgovor()
    {
        
        izvor.PlayOneShot(correct_answer, AudioControllerClass.ukljucen);//-----> pozivam prilikom tacnog unosa
    }
    public void zvuk_netacan_odgovor()
    {
        izvor.PlayOneShot(wrong_answer, AudioControllerClass.ukljucen);//-----> pozivam prilikom netacnog unosa
    }
    public void mutiraj_zvuk()
    {
        AudioControllerClass.mute_sfx_on_off();
    }
}
