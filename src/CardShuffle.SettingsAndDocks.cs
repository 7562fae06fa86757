/*
 * Runs the settings screen, the table-choice docks and the ad shown before continuing, all as
 * button handlers that share state on CardShuffle. Sound and Vibrate hold 1 or 0 and are saved to
 * PlayerPrefs on each toggle, and SetTheSwitch redraws both switches from those values without
 * animating. Each handler writes BackBtnEvent so the back-button logic knows which screen is open.
 * A dock click sets Click, totalPlayear, a new Playears array and CurrentAnimation, and
 * ClickOnPannelDissableButton reads Click and CurrentAnimation to reverse the same dock
 * animations. ClickOnContinueButton stores a callback that AdsShow calls after a failed connection
 * check or after any handled ad result.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public partial class CardShuffle : MonoBehaviour
{
    #region Button Normal Activity

    #region Normal Activity
    /// <summary>
    /// Snaps both switches to their stored values. The Animator is disabled first so a switch
    /// animation does not overwrite the sprite and knob placement set by hand.
    /// </summary>
    public void SetTheSwitch()
    {

        if (Sound == 1)
        {

            // The knob is the first child. For on it is anchored and pivoted at x=1 with an offset
            // of -9, so it sits against the right edge. For off it uses x=0 with an offset of 0.
            // The height stays at 6.6 in both cases.
            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = SwitchOn;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9, 6.6f);

        }
        else
        {

            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6.6f);
        }

        // The vibration switch uses the same on and off layout as the sound switch.
        if (Vibrate == 1)
        {
            VibrationSwitch.GetComponent<Animator>().enabled = false;
            VibrationSwitch.transform.GetComponent<Image>().sprite = SwitchOn;
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9, 6.6f);

        }
        else
        {
            VibrationSwitch.GetComponent<Animator>().enabled = false;
            VibrationSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0, 0.5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6.6f);

        }

    }

    //setting pannel buuton click
    public void CLickonBAckButton()
    {

        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        // Marks the exit popup as open. CLickOnDissableExitScreen sets the event back to
        // SettingPanelOpen when the popup closes.
        BackBtnEvent = "SettingPanelClose";
        // PopScreenDisable is shown together with the popup and is hidden again when the popup
        // closes.
        PopScreenDisable.gameObject.SetActive(true);
        ExitPanel.GetComponent<Animator>().enabled = true;
        // Play with layer -1 and normalized time 0 restarts the state from its first frame, even
        // if that state is already playing.
        ExitPanel.GetComponent<Animator>().Play("PopExitScreen", -1, 0f);

    }
    //setting pannel buuton click

    public void CLickOnDissableExitScreen()
    {

        BackBtnEvent = "SettingPanelOpen";
        PopScreenDisable.gameObject.SetActive(false);
        ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0f);
    }
    public void ClickOnInforMationScreen()
    {
        // BackBtnEvent is set before the ad check, so it reads HelpScreenOpen on both paths below.
        BackBtnEvent = "HelpScreenOpen";
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        // When the stored Ads value is 0, which is also the default when nothing is stored, only
        // the interstitial is requested and the help screen animations are not started here. Any
        // other value opens the help screen and closes the exit popup.
        if (PlayerPrefs.GetInt("Ads", 0) == 0)
        {
            Ads.ShowInterstitial(1);
        }
        else
        {
            InforMationScreen.GetComponent<Animator>().enabled = true;
            InforMationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
            ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0f);
            PopScreenDisable.gameObject.SetActive(false);
        }
    }
    public void ClickOnInforMationScreenDisable()
    {
        // The banner is hidden only when the Ads value is 0 and Ads reports that a banner is
        // showing.
        if (PlayerPrefs.GetInt("Ads", 0) == 0 && Ads.BannerAds_flag)
        {
            Ads.HideBannerAds();
        }
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        BackBtnEvent = "SettingPanelOpen";
        InforMationScreen.GetComponent<Animator>().enabled = true;
        InforMationScreen.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0f);
    }
    /// <summary>
    /// The click sound plays only when sound is being turned on. When turning it off, Sound is
    /// still 1 but the click is skipped.
    /// </summary>
    public void ClickOnSoundButton()
    {
        if (Sound == 1)
        {
            Sound = 0;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SoundSwitchOff", -1, 0f);
            // Each toggle writes the new value to the "Sound" key right away.
            PlayerPrefs.SetInt("Sound", Sound);
        }
        else
        {
            ButtonClick.Play();
            Sound = 1;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SoundSwitchOn", -1, 0f);
            PlayerPrefs.SetInt("Sound", Sound);

        }
    }

    public void ClickOnVibrateButton()
    {
        // Whether the click plays depends on Sound, not on Vibrate.
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        if (Vibrate == 1)
        {
            Vibrate = 0;
            VibrationSwitch.GetComponent<Animator>().enabled = true;
            VibrationSwitch.GetComponent<Animator>().Play("SwitchOff", -1, 0f);
            PlayerPrefs.SetInt("Vibrate", Vibrate);
        }
        else
        {
            Vibrate = 1;
            VibrationSwitch.GetComponent<Animator>().enabled = true;
            VibrationSwitch.GetComponent<Animator>().Play("SwitchOn", -1, 0f);
            PlayerPrefs.SetInt("Vibrate", Vibrate);

        }
    }

    #endregion
    #endregion
    #region table selection
    /// <summary>
    /// The player needs PlayerCoin of at least SelectedTable to continue. Coins are only compared
    /// here and are not deducted.
    /// </summary>
    public void clickonFirstDock()
    {

        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        if (PlayerCoin >= SelectedTable)
        {
            // The first dock seats four players. Click=1 also becomes BackBtnEvent "1", which lets
            // back handling tell which dock is open. Playears is replaced by a new array with
            // empty slots.
            totalPlayear = 4;
            Click = 1;
            Playears = new Player[4];
            BackBtnEvent = Click.ToString();
            GameModePannel.GetComponent<Animator>().enabled = true;
            GameModePannel.GetComponent<Animator>().Play("ClickOnFirstDeck", -1, 0f);
            // Only Dock2 and Dock3 move here, each shifting twice to the right. Dock1 keeps its
            // place.
            Dock2.GetComponent<Animator>().Play("DoubleRightShiftAnimation", -1, 0f);
            Dock3.GetComponent<Animator>().Play("DoubleRightShiftAnimation", -1, 0f);
            PannelDissableButton.gameObject.SetActive(true);
            // The state name is recorded so ClickOnPannelDissableButton reverses the panel only
            // while this state is the current one.
            CurrentAnimation = "ClickOnFirstDeck";
        }
        else
        {
            // If coins are short, the not-enough-coins panel opens using the same enable animation
            // as the settings panel.
            BackBtnEvent = "NotEnoughCoinOpen";
            Not_enough_coins_panel_disable.gameObject.SetActive(true);
            Not_enough_coins_panel.GetComponent<Animator>().enabled = true;
            Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

        }
    }
    public void clickonSecoundDock()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        if (PlayerCoin >= SelectedTable)
        {
            // The second dock seats four players. Dock1 and Dock2 shift left and Dock3 shifts
            // right, which frees the center.
            totalPlayear = 4;
            Click = 2;
            Playears = new Player[4];
            BackBtnEvent = Click.ToString();
            GameModePannel.GetComponent<Animator>().enabled = true;
            GameModePannel.GetComponent<Animator>().Play("Clickon2nDeckAnimation", -1, 0f);
            Dock1.GetComponent<Animator>().Play("LeftShiftAnimation", -1, 0f);
            Dock2.GetComponent<Animator>().Play("LeftShiftAnimation", -1, 0f);
            Dock3.GetComponent<Animator>().Play("RightShiftAnimation", -1, 0f);
            PannelDissableButton.gameObject.SetActive(true);
            CurrentAnimation = "Clickon2nDeckAnimation";
        }
        else
        {
            BackBtnEvent = "NotEnoughCoinOpen";
            Not_enough_coins_panel_disable.gameObject.SetActive(true);
            Not_enough_coins_panel.GetComponent<Animator>().enabled = true;
            Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

        }
    }
    public void clickonThirdDock()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        if (PlayerCoin >= SelectedTable)
        {
            // The third dock is the only one that seats six players. All three docks shift twice
            // to the left.
            totalPlayear = 6;
            Playears = new Player[6];
            Click = 3;
            BackBtnEvent = Click.ToString();
            GameModePannel.GetComponent<Animator>().enabled = true;
            GameModePannel.GetComponent<Animator>().Play("ClickOnThireDeckAnimation", -1, 0f);
            Dock1.GetComponent<Animator>().Play("DoubleLeftShiftAimation", -1, 0f);
            Dock2.GetComponent<Animator>().Play("DoubleLeftShiftAimation", -1, 0f);
            Dock3.GetComponent<Animator>().Play("DoubleLeftShiftAimation", -1, 0f);
            PannelDissableButton.gameObject.SetActive(true);
            CurrentAnimation = "ClickOnThireDeckAnimation";
        }
        else
        {
            BackBtnEvent = "NotEnoughCoinOpen";
            Not_enough_coins_panel_disable.gameObject.SetActive(true);
            Not_enough_coins_panel.GetComponent<Animator>().enabled = true;
            Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

        }
    }
    public void ClickOnPannelDissableButton()
    {
        if (Sound == 1)
        {
            ButtonClick.Play();
        }
        // The panel is reversed only when its layer-0 state matches CurrentAnimation. During a
        // transition or in any other state, the tap plays the click and nothing else, and the
        // button stays active.
        if (GameModePannel.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(CurrentAnimation))
        {
           
            BackBtnEvent = "GoToMainScreenOpen";
            PannelDissableButton.gameObject.SetActive(false);
            // Click picks the reverse animations. For example, Click=2 plays CentePannelDissable,
            // sends Dock3 back to the right and sends Dock1 and Dock2 back to the left. Any value
            // other than 2 or 3, including 1, falls through to the first-dock reversal.
            if (Click==3)
            {
            GameModePannel.GetComponent<Animator>().Play("RightPannelDissable", -1, 0f);
            Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0f);
            Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0f);
            Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0f);
            }
            else if(Click == 2)
            {
                GameModePannel.GetComponent<Animator>().Play("CentePannelDissable", -1, 0f);
                Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition", -1, 0f);
                Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0f);
                Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0f);
            }
            else
            {
            GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation", -1, 0f);
            Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0f);
            Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0f);
            }
            // The StartButtonAnimation coroutine starts once the reverse animations have been
            // issued.
            StartCoroutine(StartButtonAnimation());
           
        }
    }
    #endregion
 

   
    #region Coin Apply
    public void ClickOnContinueButton()
    {
        // HUD_panel stays visible while the connection check and ad wait run. AdsShow hides it
        // before the ad or before continuing without one.
        HUD_panel.gameObject.SetActive(true);
        // The callback is stored before the coroutine starts, because AdsShow calls AdCallBack
        // when the connection check fails and AdCallbackhandler calls it for each handled result.
        AdCallBack = new AdCallBackDelegate(HundleTheContinueButtonClick);
        StartCoroutine(AdsShow());    

    }
    //Ad Managing
    IEnumerator AdsShow()
    {
        WWW www = new WWW("https://www.google.com");
        // Yielding on the WWW request waits until it completes. A null error is taken as a working
        // connection, so the ad is attempted.
        yield return www;
        if (www.error==null)
        {
            // The "video" placement that is shown is checked every 0.5 seconds for up to 5 seconds.
            // One still not ready then fails to show, and its callback continues the game.
            int checks = 0;
            while (!Advertisement.IsReady("video") && checks++ < 10)
            {
                print("Ad is not ready yet");
       
                yield return new WaitForSeconds(0.5f);
            }

            print("Ad is ready to show");
            HUD_panel.gameObject.SetActive(false);
             // The result callback receives how the ad ended.
             Advertisement.Show("video", new ShowOptions
            {
                resultCallback = AdCallbackhandler
            });
        }else
        {
            // Without a connection, no ad is shown and the continue action runs at once.
            HUD_panel.gameObject.SetActive(false);
            AdCallBack();
        }
    }
    void AdCallbackhandler(ShowResult result)
    {
        // Finished, Skipped and Failed all call AdCallBack, so the continue action runs whether or
        // not the ad was watched. Only the log message differs between them.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                AdCallBack();
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                AdCallBack();
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                AdCallBack();
                break;
        }
    }

    #endregion
}
