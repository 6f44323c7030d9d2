/*
 * Plays Unity Ads videos and rewards a fully watched rewarded video. Awake caches the WaitTimer on
 * the scene object named Button_EarnCoins, so that object must be active when this script wakes.
 * ShowRewardedAd registers HandleShowResult as the result callback. A finished video adds 5 to
 * potvrdi_odgovor.coins, stamps the time, calls SAVE_DATA_Score, refreshes the coin label and
 * calls SetAdOver. A skip or failure only opens the message panel, which OK closes.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;


public class ADS_CONTROLL : MonoBehaviour {

    public Text Labela_coins;
    private WaitTimer _za_cekanje;
    public GameObject panel_poruka;
    public Text labela_poruka;


    public void OK()
    {
        panel_poruka.SetActive(false);
    }

    private void Awake()
    {
        _za_cekanje = GameObject.Find("Button_EarnCoins").GetComponent<WaitTimer>();
    }
    public void ShowAd()
    {
        // With no ad ready the call is dropped silently and no message or callback follows.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            
        }
    }

    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }


    private void HandleShowResult(ShowResult result)
    {
      

        switch (result)
        {
           
            case ShowResult.Finished:
                potvrdi_odgovor.coins = potvrdi_odgovor.coins + 5;
                potvrdi_odgovor._vreme_snimanja = DateTime.Now;
                potvrdi_odgovor.SAVE_DATA_Score();
                Labela_coins.text = potvrdi_odgovor.coins.ToString();
                panel_poruka.SetActive(true);
                labela_poruka.text = "CONGRATULATION, YOU EARNED 5 COINS";
                _za_cekanje.SetAdOver();
                break;
            case ShowResult.Skipped:
                panel_poruka.SetActive(true);
                labela_poruka.text = "SORRY, YOU MUST WATCH FULL VIDEO TO EARN 5 COINS";
                break;
            case ShowResult.Failed:
                panel_poruka.SetActive(true);
                labela_poruka.text = "SORRY, VIDEO FAILD, CHECK INTERNET CONNECTION OR TRY AGAIN";
                break;
        }
    }

}
