using UnityEngine;


// ----------------- KLASA KOJA SE KORISiTI ZA KLASU KOJA IMA PERFEKTNE POGO0KE TE SE KORISTI ZA GRAFICKI PRIKAZ   -------------------------------------------



[System.Serializable]
public class Class_Of_perfect 
{

    /// <summary>
    /// Name of a club field that has a perfect hit, kept so it can be shown graphically.
    /// </summary>
    public string klub_koji_ima_perfekt;
}
