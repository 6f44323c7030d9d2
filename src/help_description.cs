/*
 * On click, copies the text of the first Text found under this object into the shared label looked
 * up by name at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class help_description : MonoBehaviour
{
    Text _opis_pomoc;
    Text _labela_za_prikaz;

    void Start()
    {
        _labela_za_prikaz = GameObject.Find("Helop_Opsi_label").GetComponent<Text>();
        _opis_pomoc = this.gameObject.GetComponentInChildren<Text>();
    }
    
    void Update()
    {
        
    }
    public void Klik_Help_Area()
    {
        _labela_za_prikaz.text = _opis_pomoc.text;
    }
}
