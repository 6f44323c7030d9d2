/*
 * When a solved club's mask is clicked, publishes the name of its child Text object as
 * wikipedia_class.link_wikipedia, shows the solved panel and writes the club's name there.
 */
using UnityEngine.UI;
using UnityEngine;

public class klik_on_mask : MonoBehaviour
{
    private string _ime_kluba;
    public Text resen_klub;
    public GameObject Solved_Panel;
    audioSFX audio_kontroler;
    Text link_wikipedia;

    void Start()
    {
        Solved_Panel.SetActive(false);

        audio_kontroler = GameObject.Find("Audio_SFX_CONTROLL").GetComponent<audioSFX>();
    }
    void Update()
    {
        
    }

    public void KLIK_ON_MASK()
    {
       link_wikipedia = this.gameObject.GetComponentInChildren<Text>();
       wikipedia_class.link_wikipedia = link_wikipedia.name;

        Solved_Panel.SetActive(true);
        _ime_kluba = this.gameObject.name;
        // Drops the first five characters of the object's name; a name shorter than five makes
        // Remove throw.
        _ime_kluba = _ime_kluba.Remove(0, 5);
        audio_kontroler.aktiviraj_zvuk();
        resen_klub.text = _ime_kluba;

    }
}
