using System;
using UnityEngine;

/// <summary>
/// Text of one wrong answer, kept in the saved list.
/// </summary>
[System.Serializable]
public class Data_Save_Netacni//SAVE NETACNIH SUSRETA
{
    public string polje_netacnog_odgovora;

}
