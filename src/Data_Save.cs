using System;
using UnityEngine;

/// <summary>
/// One correctly answered club, serialized into the saved list.
/// </summary>
[System.Serializable]
public class Data_Save //SAVE TACNIH SUSRETA
{
    public string odgovor;
}
