/*
 * Defines the serializable data structs for players, card sets, table sprites and team tallies, a
 * seat-wrapping check of opponents' Kapat flags, and the handlers behind the side-menu buttons.
 * Most handlers play the click sound only when Sound is 1, and set BackBtnEvent to name the screen
 * the back button should act on next. For rewarded videos, ClickOnGetChips starts
 * checkInternetConnection, which probes a fixed web address and then opens the panel in one of
 * three states: offline message, watch button, or a wait loop in WaitForVideo that polls
 * Ads.RewardedAds_flag. Share and rate-us wait about 0.1 seconds before handing control to Android
 * or the store.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

public partial class CardShuffle : MonoBehaviour
{
    public delegate void AdCallBackDelegate();

    [System.Serializable]
    public struct Player
    {
        public int id;
        public string name;
        public List<GameObject> Fali, Kali, Chatti, Lali, TotalCards;
        public char KapatUttar;
        public List<char> HakamUttar;
        /// <summary>
        /// Kapat is the flag CheckEnemyContainHakam reads from opponent seats.
        /// </summary>
        public bool Kapat;
    }

    [System.Serializable]
    public struct AllColors
    {
        public GameObject[] Allcards;
    }

    [System.Serializable]
    public struct TableName
    {
        public Sprite[] Table_Name;
    }

    /// <summary>
    /// Returns the Kapat flag of the next player (CheckCount 1), or of either that player or the
    /// next opponent after (CheckCount 2), wrapping past the last seat; any other count returns
    /// false.
    /// </summary>
    public bool CheckEnemyContainHakam(int Player_ID, int CheckCount)
    {
        // A single subtraction wraps one lap only, so Player_ID must lie in 0 to totalPlayear - 1.
        // With 4 players and Player_ID 3, CheckPlayer becomes 4 and wraps to 0.
        int CheckPlayer = Player_ID + 1;
        bool CheckHakam = false;
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (CheckPlayer >= this.totalPlayear)
            {
                CheckPlayer -= this.totalPlayear;
            }
            CheckHakam = this.Playears[CheckPlayer].Kapat;
        }
        // For CheckCount 2 the next opponent, two seats further on, is read too, and either
        // opponent's flag counts. With 4 players and Player_ID 3 that is seat 2.
        if (CheckCount == 2)
        {
            CheckPlayer = CheckPlayer + 2;
            if (CheckPlayer >= this.totalPlayear)
            {
                CheckPlayer -= this.totalPlayear;
            }
            CheckHakam = CheckHakam || this.Playears[CheckPlayer].Kapat;
        }
        return CheckHakam;
    }

    public void MoreGame_single()
    {
        StartCoroutine(checkInternetConnection_moregame());
    }
    /// <summary>
    /// A failed probe does nothing. When the stored Status is "1", it opens the link stored at
    /// index currentmoreapps and advances the index cyclically: with more_applinks_len 3 the order
    /// is 0, 1, 2, 0. The index is saved under Moreappsindex.
    /// </summary>
    IEnumerator checkInternetConnection_moregame()
    {
        WWW www = new WWW("http://www.google.com");
        yield return www;
        if (www.error != null)
        {
        }
        else
        {
            if (PlayerPrefs.GetString("Status", "0") == "1")
            {
                Application.OpenURL(PlayerPrefs.GetString("MoreAppLink" + currentmoreapps));
                currentmoreapps++;
                if (currentmoreapps == PlayerPrefs.GetInt("more_applinks_len", 1))
                    currentmoreapps = 0;
                PlayerPrefs.SetInt("Moreappsindex", currentmoreapps);
            }
        }
    }
    public void ClickOnGetChips()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        // This is set before the coroutine starts, so a back press while the request is pending is
        // handled as the loading screen.
        BackBtnEvent = "InterNetLoadingScreenOpen";
        StartCoroutine(checkInternetConnection());
    }


    public void WatchRewardedAds()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        BackBtnEvent = "GoToMainScreenOpen";
        // The panel is closed right after the video is requested, and BackBtnEvent points back to
        // the main screen.
        Ads.ShowRewardBasedVideo();
        DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
        RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }

    IEnumerator checkInternetConnection()
    {
        WWW www = new WWW("http://www.google.com");
        // The HUD stays visible while the request is pending, and each branch below hides it
        // again.
        HUD_panel.gameObject.SetActive(true);
        yield return www;
        // When rewardedPanel_Flag is true, this probe result is dropped and the flag is cleared,
        // so the panel opens on a later call only.
        if (rewardedPanel_Flag == false)
        {
            if (www.error != null)
            {
                BackBtnEvent = "RewardedVideoAdsPanelOpen";
                HUD_panel.gameObject.SetActive(false);
                DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
                RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
                RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
                RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
                // Child 0 is the label that WaitForVideo fills with its "please wait" dots, so it
                // is emptied for the offline message.
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.text = "Check your internet connection and try again.";
                WatchRewardedAdsBtn.gameObject.SetActive(false);
            }
            else
            {
                BackBtnEvent = "RewardedVideoAdsPanelOpen";
                HUD_panel.gameObject.SetActive(false);
                DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
                RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
                RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
                // With a video already loaded, the watch button is shown at once. Otherwise a new
                // video is requested and WaitForVideo keeps polling.
                if (Ads.RewardedAds_flag)
                {
                    RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                    RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
                    RewardeVideoAvailableText.text = "Watch full Video to get 1000 chips.";
                    WatchRewardedAdsBtn.gameObject.SetActive(true);
                }
                else
                {
                    RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
                    RewardeVideoAvailableText.text = "No Video Ads available right now!\n";
                    Ads.RequestRewardBasedVideo();
                    WatchRewardedAdsBtn.gameObject.SetActive(false);
                    StartCoroutine(WaitForVideo());
                }
            }
        }
        else
        {
            rewardedPanel_Flag = false;
        }

    }


    /// <summary>
    /// Each pass checks the flag, then cycles the dots label over three half-second waits, so a
    /// newly loaded video is seen within about 1.5 seconds. The loop ends only when the flag turns
    /// true, which shows the watch button.
    /// </summary>
    IEnumerator WaitForVideo()
    {
        while (true)
        {
            if (Ads.RewardedAds_flag)
            {
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
                RewardeVideoAvailableText.text = "Watch Video for 1000 Chips.";
                WatchRewardedAdsBtn.gameObject.SetActive(true);
                break;
            }

            RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait.";
            yield return new WaitForSeconds(0.5f);
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait..";
            yield return new WaitForSeconds(0.5f);
            RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait...";
            yield return new WaitForSeconds(0.5f);
            continue;
        }
    }



    public void CloseRewardedVideoPanel()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        BackBtnEvent = "GoToMainScreenOpen";
        DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
        RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }

    /// <summary>
    /// It draws an index that differs from previousno, so the same star never blinks twice in a
    /// row. It then waits 0.5 to 1 second and reschedules itself on Star while StarAnimation_Flaf
    /// stays true. Clearing that flag ends the chain after the current wait.
    /// </summary>
    IEnumerator PickRandomAndPlayAnimaton(Image[] Stars)
    {
        int r = Random.Range(0, Stars.Length);
        while (r == previousno)
        {
            r = Random.Range(0, Stars.Length);
        }

        // The blink targets the Star field, not the Stars parameter, so the drawn index must stay
        // within Star's length.
        Star[r].GetComponent<Animator>().enabled = true;
        Star[r].GetComponent<Animator>().Play("StarBlinkAnimation", -1, 0f);
        previousno = r;
        yield return new WaitForSeconds(Random.Range(.5f, 1f));
        if (StarAnimation_Flaf)
        {
            StartCoroutine(PickRandomAndPlayAnimaton(Star));
        }
    }

    public void ClickOnSound()
    {
        // Turning sound off skips the click, and turning it on plays it before Sound becomes 1.
        // Both branches save the new value under the Sound key.
        if (Sound == 1)
        {
            Sound = 0;
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundof;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SettingSoundOff", -1, 0f);
            PlayerPrefs.SetInt("Sound", Sound);
        }
        else
        {
            ButtonClick.Play();
            Sound = 1;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundon;
            SoundSwitch.GetComponent<Animator>().Play("SettingSoundOn", -1, 0f);
            PlayerPrefs.SetInt("Sound", Sound);
        }
    }

    public void ClickOnShare()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        StartCoroutine(DelayShare(shareText));
    }

    IEnumerator DelayShare(string shareT)
    {
        // The short delay gives the click sound started in ClickOnShare time to begin before the
        // share sheet takes over.
        yield return new WaitForSeconds(0.104f);
        Share(shareT, "", url, "Mindi Offline\n");


    }

    /// <summary>
    /// It builds an ACTION_SEND intent of type text/plain with a fixed subject and shareText as the
    /// body, then starts it from Unity's current activity. It relies on Android Java classes, so it
    /// works only on an Android device.
    /// </summary>
    public void Share(string shareText, string imagePath, string url, string subject = "")
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Mindi - The Multiplayer Offline Mendi");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }

    public void ClickOnRateUs()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        StartCoroutine(DelayMethod("market://details?id=" + Application.identifier));
    }

    IEnumerator DelayMethod(string s)
    {
        yield return new WaitForSeconds(0.104f);
        Application.OpenURL(s);
    }

    public void ClickOnGetOffers()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        // The back button then closes the purchase screen, as PurchasePannelDissable does.
        BackBtnEvent = "PurchaseScreenOpen";
        Store.GetComponent<Animator>().enabled = true;
        Store.GetComponent<Animator>().Play("PurchasePannelEnableAnimation", -1, 0f);
    }

    public void PurchasePannelDissable()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        BackBtnEvent = "GoToMainScreenOpen";
        Store.GetComponent<Animator>().Play("PurchasePannelDissableAnimation", -1, 0f);

    }

    /// <summary>
    /// Holds per-team counts and First flags. It has no Serializable attribute, unlike the structs
    /// above, so Unity's inspector won't show it.
    /// </summary>
    public struct Team
    {
        public int LaliMindi, KaliMindi, FaliMindi, ChattiMindi, TotalMindi, TotalHand;
        public bool FirstKali, FirstLali, FirstFali, FirstChatti;
    }
}
