/*
 * Converts the bound input field's text to upper case, by current culture, whenever
 * PretvoriUVelikaslova is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class VelikaSlova : MonoBehaviour {

    public InputField inputField;


	void Start () 
    {

	}

    void Update()
    {

    }

    public void PretvoriUVelikaslova()
    {
        inputField.text = inputField.text.ToUpper();
    }
}
