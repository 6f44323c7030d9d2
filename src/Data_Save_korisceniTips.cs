using UnityEngine;


// ------------------- KLASA KOJA CUVA KORISCENE TIPS PODATKE PO POLJIMA KLUBA U ZA SVAKI NIVO -----------------------------------------------


[System.Serializable]
public class Data_Save_korisceniTips 
{

    /// <summary>
    /// Name of the club field on which the player used a tip, saved per level.
    /// </summary>
    public string polje_kluba_koje_je_koristio_tips;


}
