using System;
using UnityEngine;

/// <summary>
/// Name of a club for which the help panel was used.
/// </summary>
[System.Serializable]
public class Data_Save_KoriscenPanel //SAVE KLUBA KOJI JE KORISTIO PANEL
{
    public string polje_kluba_koji_je_koristio_panel;

}
