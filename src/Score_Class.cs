/*
 * Serializable data record holding a total score, coin count, ten per-level scores, counters, a
 * name and a DateTime stamp, with no behavior of its own.
 */
using System;

[System.Serializable]
public class Score_Class 
{

    public int score;
    public int coins;
    public int score_level1;
    public int score_level2;
    public int score_level3;
    public int score_level4;
    public int score_level5;
    public int score_level6;
    public int score_level7;
    public int score_level8;
    public int score_level9;
    public int score_level10;

    public int errors;
    public int perfektni;

    public int zaradjeni_novcici;
    public int potroseni_novcici;

    public string name;
    public DateTime _vreme_snimanja;
}
