/*
 * Runs a Unity main-menu screen for a card game. Start restores settings, coins, the player's
 * name, profile picture and game stats from PlayerPrefs, binds the coin-store buttons to a
 * Purchaser found in the scene, and starts the decorative animations. Every method that opens or
 * closes a panel writes the string BackBtnEvent, and Update reads it when Escape is pressed to
 * close the panel on top or to toggle the exit dialog. The offline promotion and the more-apps
 * grid are built from image files in persistent data and from PlayerPrefs keys that this class
 * only reads; both share the rotating index z, saved as App_ID. Features that need the network
 * first probe connectivity with a web request, and the ads, sign-in and daily-bonus calls go
 * through the shared GoogleMobileAdsDemoScript instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Holds the menu's panels, texts, switches and buttons, which are assigned in the Inspector.
/// MainCanvas, Pur_Obj and Ads are the exceptions: Start looks those up by GameObject name.
/// </summary>
public class MainGameScript : MonoBehaviour {
    public GameObject Restore_failed_panel;
    public GameObject DisableRestore_failed_btn;

    public Text Message;

    /// <summary>
    /// Static reference to the latest instance. It is assigned part-way through Start, so any code
    /// that reads it before then sees whatever value it held earlier.
    /// </summary>
    public static MainGameScript instance;
    public GameObject _5000CoinBtn, _10000CoinBtn, _20000CoinBtn, _50000CoinBtn, _100000CoinBtn, RemoveAdsBtn, CloseBtn_PurChasePanel, CloseBtn_Restore_Failed_PurChasePanel;
    public Text _5000Coin, _10000Coin, _20000Coin, _50000Coin, _100000Coin, RemoveAds;
    public Image CreateJoinPannel;
    public Button CreateJoinPannelDissable;
    /// <summary>
    /// Set when Escape is pressed while the free-chips connection check is still running. When the
    /// request finishes, checkInternetConnection sees the flag, clears it and shows no panel.
    /// </summary>
    public bool rewardedPanel_Flag;
    int single_i;
    public GameObject ComingSoonPanel, DisableComingSoonPanelbtn;
    int show_ads;
    public GameObject Loading_Screen;
    AsyncOperation async;
    public GameObject HUD_panel;
    public GameObject RewardedVideoAdsPanel;
    public Text RewardeVideoAvailableText;
    public GameObject WatchRewardedAdsBtn;
    public Button DisableRewardedVideoAdsBtn;
    GoogleMobileAdsDemoScript Ads;
    public Canvas MainCanvas;
    public Image CoinCircle, SettingImage;
    public GameObject PLayerProfilePannel;
    public Text ShowCoinText;
    public Image[] CardSymbol;
    public Image ProfilePick;
    public Image MainProfile;
    public Button[] GamePlayButton;
    public Sprite UserPick;
    int cardSymbolCount;
    public Image[] Star;
    /// <summary>
    /// Index of the star that blinked last, so that the next pick differs from it. It starts at 0,
    /// so the very first pick also avoids star 0.
    /// </summary>
    int previousno = 0;
    public Text UpperPlayerText, ProfilePlayerText;
    public InputField Name;
    public Button ProfileDisableButton;
    public GameObject InformationScreen;
    public GameObject SettingPannel;
    public Button DisableSettingPannel;
    public Image SoundSwitch, VibrateSwitch;
    public Sprite Switchon, SwitchOff;
    public int sound, vibrate;
    public Image[] Rays;
    public bool allowtoRotate;

    public Image[] str1;
    public Image[] str2;
    public Image[] str3;
    public Image[] str4;
    public Image[] str5;
    public Image[] str6;
    public GameObject Store;
    public Text TotalGamePlayed, TotalGameWon, WinningRatio;
    public AudioSource ButtonClick;
    public GameObject ExitPannel, DarkExitPannel;
    public Sprite Soundon, Soundof;
    public Button SoundButton;
    CompleteProject.Purchaser Pur_Obj;
    public GameObject DailyRewardPannel;
    public GameObject DailyRewardDissablePannel;
    int coin;
    public Button MoreGames;

    /// <summary>
    /// Index of the next offline promotion. It is loaded from App_ID, wraps at the totalcount key
    /// and is saved back; both ShowOfflineAds and setApp advance it.
    /// </summary>
    public int z;
    /// <summary>
    /// Counts consecutive missing image files in ShowOfflineAds. It goes back to 0 once an image is
    /// shown or once every index has been tried.
    /// </summary>
    int offlineAdTries;

    /// <summary>
    /// Names whatever is open on top, for Update's Escape handling. "ExitScreenOpen" means nothing
    /// is open, so Escape shows the exit dialog. A new panel needs a value set when it opens, a
    /// branch in Update, and a reset when it closes.
    /// </summary>
    public string BackBtnEvent = "ExitScreenOpen";
    /// <summary>
    /// Remembers that the settings panel is still open under the help screen. Closing help then
    /// returns BackBtnEvent to "SettingScreenOpen" instead of the idle state.
    /// </summary>
    public string settingScreenEvent = string.Empty;
    /// <summary>
    /// Promotion index currently on screen. ClickonDownloadButton opens the Applink key that
    /// carries this suffix.
    /// </summary>
    public int currentindex;

    public Image adImage;

    /// <summary>
    /// Rotating index into the MoreAppLink keys, persisted as Moreappsindex so the rotation
    /// continues across sessions.
    /// </summary>
    public int currentmoreapps;
    public GameObject NotAuthanticateWithLeaderboardPannel;
    public Button DissableAuthanticatePannel;
    public bool isLoaded = false;

    public GameObject AppData;
    public GameObject MoreContent;
    public GameObject MoreGamesPannel;
    public GameObject AppAlreadyInstallAlert;
    public Button DissaleAlreadyInstallApp;
    public Button DissableMoreAppsPannel;
    /// <summary>
    /// Becomes true after the first successful connectivity check from the more-apps panel, so
    /// later openings skip the waiting state and the check.
    /// </summary>
    public bool StartCallApi = false;
    public GameObject InstallApplicationPannel;
    public Button DissbleInstallApplicationPannel;
    string shareText = "Mindi is a fun trick taking card game hailing from India, where it is quite popular. It is a mind blowing Indian card game. Card games are very popular everywhere. Download, Play, Enjoy and give us a review\nhttps://play.google.com/store/apps/details?id=com.mindi.card.games.multiplayer.solitaire.freecell";
    public string bundleid;
    public int AppId;
    string url = "https://play.google.com/store/apps/details?id=com.mindi.card.games.multiplayer.solitaire.freecell";
    string More_game_url = "http://admin.cardplaylabs.example/art_work/api/AdvertiseNewApplications/15/com.mindi.card.games.multiplayer.solitaire.freecell";
    public List<string> ALL_link = new List<string>();
    void Start() {
        currentmoreapps = PlayerPrefs.GetInt("Moreappsindex", 0);
        z = PlayerPrefs.GetInt("App_ID", 0);
        // The promotion appears only when From reads Splash (its default when unset) and HaveAd is
        // "1". It runs before setApp because both advance z.
        if (PlayerPrefs.GetString("From", "Splash").Equals("Splash") && PlayerPrefs.GetString("HaveAd", "0") == "1") {
            adImage.gameObject.SetActive(true);
            ShowOfflineAds();
        }
        if (PlayerPrefs.GetString("HaveAd", "0") == "1") {
            setApp();
        }
        instance = this;
        // The Purchaser receives this menu's Text fields so that it can write prices and the coin
        // total here. The price strings fall back to the shown defaults until the price1 to price6
        // keys exist.
        Pur_Obj = GameObject.Find("Purchase").GetComponent<CompleteProject.Purchaser>();
        Pur_Obj._5000Coin = _5000Coin;
        Pur_Obj._10000Coin = _10000Coin;
        Pur_Obj._20000Coin = _20000Coin;
        Pur_Obj._50000Coin = _50000Coin;
        Pur_Obj._100000Coin = _100000Coin;
        Pur_Obj.RemoveAds = RemoveAds;
        Pur_Obj.ShowCoinText = ShowCoinText;
        Pur_Obj._5000Coin.text = PlayerPrefs.GetString("price1", "INR. 80/-");
        Pur_Obj._10000Coin.text = PlayerPrefs.GetString("price2", "INR. 140/-");
        Pur_Obj._20000Coin.text = PlayerPrefs.GetString("price3", "INR. 200/-");
        Pur_Obj._50000Coin.text = PlayerPrefs.GetString("price4", "INR. 250/-");
        Pur_Obj._100000Coin.text = PlayerPrefs.GetString("price5", "INR. 300/-");
        Pur_Obj.RemoveAds.text = PlayerPrefs.GetString("price6", "INR. 250/-");
        // Each coin pack button is bound to its own Purchaser buy method, and the remove-ads
        // button to the non-consumable one. Both close buttons on the restore-failed panel share
        // one handler.
        _5000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable);
        _10000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable1);
        _20000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable2);
        _50000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable3);
        _100000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable4);
        RemoveAdsBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyNonConsumable);
        CloseBtn_PurChasePanel.GetComponent<Button>().onClick.AddListener(PurchasePannelDissable);
        CloseBtn_Restore_Failed_PurChasePanel.GetComponent<Button>().onClick.AddListener(Pur_Obj.close_restore_faild_panel);
        DisableRestore_failed_btn.GetComponent<Button>().onClick.AddListener(Pur_Obj.close_restore_faild_panel);
        // Player names are limited to 8 characters.
        Name.characterLimit = 8;
        single_i = PlayerPrefs.GetInt("current", 0);
        show_ads = PlayerPrefs.GetInt("Ads", 0);

        Ads = GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>();

        sound = PlayerPrefs.GetInt("Sound", 1);
        vibrate = PlayerPrefs.GetInt("Vibrate", 1);
        MainCanvas = GameObject.Find("Canvas").GetComponent<Canvas>();

        // Writing the value back makes sure the Coins key exists, so a fresh install starts with
        // 5000 coins stored.
        coin = PlayerPrefs.GetInt("Coins", 5000);
        PlayerPrefs.SetInt("Coins", coin);
        ShowCoinText.text = coin.ToString();
        cardSymbolCount = CardSymbol.Length;

        // The custom profile picture is loaded only when the ProfilePick flag is 1; otherwise the
        // image set in the scene stays.
        if (PlayerPrefs.GetInt("ProfilePick", 0) == 1) {
            SetThePlayerProfileImage();
        }

        UpperPlayerText.text = PlayerPrefs.GetString("PlayerName", "Guest");
        ProfilePlayerText.text = PlayerPrefs.GetString("PlayerName", "Guest");
        StartCoroutine(PickRandomAndPlayAnimaton(Star));

        StartCoroutine(StartButtonAnimation());

        SetTheSwitch();
        StartCoroutine(ROtateRays(Rays));
        TotalGamePlayed.text = "Total Game Played = " + PlayerPrefs.GetInt("TotalGamePlayed", 0).ToString();
        TotalGameWon.text = "Total Game Won = " + PlayerPrefs.GetInt("TotalGameWon", 0).ToString();
        // Integer percentage of games won, rounded down. For example, 7 won of 9 played gives 700
        // / 9 = 77%. The zero check avoids dividing by zero before the first game.
        if (PlayerPrefs.GetInt("TotalGamePlayed", 0) != 0) {
            WinningRatio.text = "Winning Ratio = " + ((PlayerPrefs.GetInt("TotalGameWon", 0) * 100) / PlayerPrefs.GetInt("TotalGamePlayed", 0)) + "%";
        } else {
            WinningRatio.text = "Winning Ratio = " + "0%";
        }
        if (sound == 0) {
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundof;
        } else {
            coin = PlayerPrefs.GetInt("Coins", 5000);
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundon;
        }
    }

    /// <summary>
    /// Shows the platform leaderboard UI if the Social API reports a signed-in user. Otherwise it
    /// opens the not-signed-in panel and sets BackBtnEvent so that Escape closes that panel.
    /// </summary>
    public void LeaderBoard() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        if (Social.localUser.authenticated) {
            Social.ShowLeaderboardUI();
        } else {
            BackBtnEvent = "AuthanticationFail";
            NotAuthanticateWithLeaderboardPannel.GetComponent<Animator>().enabled = true;
            NotAuthanticateWithLeaderboardPannel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
            DissableAuthanticatePannel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the not-signed-in panel and returns the Escape state to idle. Update's
    /// AuthanticationFail branch calls this method.
    /// </summary>
    public void ClickonDissableAuthanticatePannel() {
        NotAuthanticateWithLeaderboardPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
        DissableAuthanticatePannel.gameObject.SetActive(false);
        BackBtnEvent = "ExitScreenOpen";
    }

    /// <summary>
    /// Starts sign-in through the ads script and closes the panel at once, without waiting for the
    /// result. The player has to tap the leaderboard again once sign-in has finished.
    /// </summary>
    public void ClickonSignIn() {
        GoogleMobileAdsDemoScript.instance.AuthenticateToGameCenter();

        NotAuthanticateWithLeaderboardPannel.GetComponent<Animator>().enabled = true;
        NotAuthanticateWithLeaderboardPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
        DissableAuthanticatePannel.gameObject.SetActive(false);
        BackBtnEvent = "ExitScreenOpen";
    }

    /// <summary>
    /// Hides the offline promotion. ShowOfflineAds also calls this when no stored image could be
    /// found.
    /// </summary>
    public void ClickonCloseButton() {
        BackBtnEvent = "ExitScreenOpen";
        adImage.gameObject.SetActive(false);
    }
    /// <summary>
    /// Opens the link stored for the promotion on screen; the fallback is "0" when the key is
    /// missing.
    /// </summary>
    public void ClickonDownloadButton() {
        Application.OpenURL(PlayerPrefs.GetString("Applink" + currentindex, "0"));
    }

    /// <summary>
    /// Loads the image file texture plus z from persistent data, shows it, then advances z and
    /// saves it so the next launch shows the next promotion. For example, with totalcount 3 and z
    /// 2, texture2 is shown and 0 is saved.
    /// </summary>
    public void ShowOfflineAds() {
        BackBtnEvent = "OfflineAd";
        currentindex = z;
        // A 1×1 texture is only the starting size, because LoadImage resizes it to the decoded
        // image. The sprite's pivot is the bottom-left corner.
        Texture2D texture = new Texture2D(1, 1);
        if (File.Exists(Application.persistentDataPath + "/texture" + z)) {
            texture.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/texture" + z));
            Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0f, 0f));
            adImage.sprite = sprite;
            adImage.gameObject.SetActive(true);
            offlineAdTries = 0;
            z++;
            if (z == PlayerPrefs.GetInt("totalcount", 0)) {
                z = 0;
            }
            PlayerPrefs.SetInt("App_ID", z);
        } else {
            // A missing image file is skipped by advancing to the next index and trying again,
            // until every stored index has been tried. With no stored image, no promo is shown.
            z++;
            if (z >= PlayerPrefs.GetInt("totalcount", 0)) {
                z = 0;
            }
            offlineAdTries++;
            // With totalcount 3 and no files at all, attempts 1 to 3 recurse and the fourth
            // exceeds the limit, so 4 file checks run before the promotion closes.
            if (offlineAdTries <= PlayerPrefs.GetInt("totalcount", 0)) {
                ShowOfflineAds();
            } else {
                offlineAdTries = 0;
                ClickonCloseButton();
            }
        }
    }

    /// <summary>
    /// Adds one button under MoreContent for each index below totalcount that has an Appicon file.
    /// Indexes without an icon get no button. Returning early when MoreContent already has children
    /// means the grid is built only once per scene.
    /// </summary>
    public void setApp() {
        print("Set the Application....");
        if (MoreContent.transform.childCount > 0)
            return;
        int totalcount = PlayerPrefs.GetInt("totalcount", 0);
        for (int i = 0; i < totalcount; i++) {
            Texture2D Texture = new Texture2D(1, 1);

            if (File.Exists(Application.persistentDataPath + "/Appicon" + (i))) {
                GameObject Ap = Instantiate(AppData, Vector3.zero, Quaternion.identity);
                // The lambda recovers the index by parsing the object's name. If it captured the
                // for-loop variable i, it would see i's final value, because a C# for loop shares
                // one variable across all iterations.
                Ap.name = (i).ToString();
                Ap.GetComponent<Button>().onClick.AddListener(() => {

                    bundleid = PlayerPrefs.GetString("Applink" + int.Parse(Ap.name), "0");
                    // Removes the store-page prefix so that bundleid holds just the package id.
                    // That id goes to IsAppInstalled and is later saved by ClickOninstall.
                    bundleid = bundleid.Replace("https://play.google.com/store/apps/details?id=", string.Empty);
                    AppId = int.Parse(Ap.name);
                    // An installed app opens the already-installed alert; otherwise the install
                    // confirmation opens. Each branch sets its own Escape state.
                    if (GoogleMobileAdsDemoScript.IsAppInstalled(bundleid)) {

                        AppAlreadyInstallAlert.SetActive(true);
                        DissaleAlreadyInstallApp.gameObject.SetActive(true);
                        BackBtnEvent = "HideAlreadyInstall";
                    } else {
                        BackBtnEvent = "DissbleInstallApplicationPannel";
                        InstallApplicationPannel.SetActive(true);
                        DissbleInstallApplicationPannel.gameObject.SetActive(true);
                    }
                });
                Texture.LoadImage(File.ReadAllBytes(Application.persistentDataPath + "/Appicon" + (i)));
                Sprite sprite = Sprite.Create(Texture, new Rect(0f, 0f, Texture.width, Texture.height), new Vector2(0f, 0f));
                Ap.GetComponent<Image>().sprite = sprite;
                Ap.transform.GetChild(0).GetComponent<Text>().text = PlayerPrefs.GetString("AppName" + (i), "New App");
                Ap.transform.SetParent(MoreContent.transform);
                Ap.transform.localScale = new Vector3(1, 1, 1);
            }
            // Each index, with an icon or not, also advances and saves the offline ad index,
            // wrapping the same way as ShowOfflineAds, so the full pass leaves it where
            // ShowOfflineAds saved it.
            z++;
            if (z == PlayerPrefs.GetInt("totalcount", 0)) {
                z = 0;
            }
            PlayerPrefs.SetInt("App_ID", z);
        }
    }

    /// <summary>
    /// Uses the bundleid and AppId from the last tapped grid button. It saves the package id as
    /// CheckId and sets TakeReward to 0 before opening that app's store link.
    /// </summary>
    public void ClickOninstall() {
        HideInstallApppannel();
        PlayerPrefs.SetString("CheckId", bundleid);
        PlayerPrefs.SetInt("TakeReward", 0);
        print("Bundle Id :- " + bundleid);
        print("App id " + AppId);
        Application.OpenURL(PlayerPrefs.GetString("Applink" + AppId, "0"));
    }

    /// <summary>
    /// Escape returns to HidethemoreappsScreen because this dialog sits over the more-apps panel,
    /// so the next Escape closes that panel.
    /// </summary>
    public void HideInstallApppannel() {
        BackBtnEvent = "HidethemoreappsScreen";
        InstallApplicationPannel.SetActive(false);
        DissbleInstallApplicationPannel.gameObject.SetActive(false);
    }

    public void DissabletheInstallAppDialog() {
        AppAlreadyInstallAlert.SetActive(false);
        DissaleAlreadyInstallApp.gameObject.SetActive(false);
        BackBtnEvent = "HidethemoreappsScreen";
    }

    /// <summary>
    /// Runs until allowtoRotate is set to false. Each step waits about 0.01 s, then turns every ray
    /// clockwise (negative z) by 100 degrees per second, scaled by the frame's delta time.
    /// </summary>
    IEnumerator ROtateRays(Image[] Rays) {
        allowtoRotate = true;
        while (allowtoRotate) {
            yield return new WaitForSeconds(0.01f);
            for (int i = 0; i < Rays.Length; i++) {
                Rays[i].transform.Rotate(0f, 0f, -100 * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// Snaps both switch knobs to the saved state without animation. Each animator is disabled so
    /// it cannot override the knob. An "on" knob is anchored by its right edge at x −9; an "off"
    /// knob by its left edge at x 0. ClickOnSound and ClickOnVibrate re-enable the animators for
    /// the transitions.
    /// </summary>
    public void SetTheSwitch() {
        if (sound == 1) {
            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = Switchon;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9f, 6.6f);
        } else {
            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0f, 0.5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 6.6f);
        }
        if (vibrate == 1) {
            VibrateSwitch.GetComponent<Animator>().enabled = false;
            VibrateSwitch.transform.GetComponent<Image>().sprite = Switchon;
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9f, 6.6f);
        } else {
            VibrateSwitch.GetComponent<Animator>().enabled = false;
            VibrateSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0f, 0.5f);
            VibrateSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 6.6f);
        }
    }

    /// <summary>
    /// Re-rolls until the pick differs from the previous star, then restarts the blink clip from
    /// time 0. It waits 0.5 to 1 s (the float overload includes both ends) and starts a new copy of
    /// itself, so the loop lasts as long as the coroutine host runs.
    /// </summary>
    IEnumerator PickRandomAndPlayAnimaton(Image[] Stars) {
        int r = UnityEngine.Random.Range(0, Stars.Length);
        while (r == previousno) {
            r = UnityEngine.Random.Range(0, Stars.Length);
        }
        Star[r].GetComponent<Animator>().enabled = true;
        Star[r].GetComponent<Animator>().Play("StarBlinkAnimation", -1, 0f);
        previousno = r;
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1f));
        StartCoroutine(PickRandomAndPlayAnimaton(Star));
    }

    IEnumerator StartButtonAnimation() {
        // The integer overload of Random.Range excludes its upper bound, so each wait is exactly 1
        // s. The three buttons' animators therefore start at 1, 2 and 3 s.
        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));
        GamePlayButton[0].GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));
        GamePlayButton[1].GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));
        GamePlayButton[2].GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Copies the input to both labels and saves it on every call, even when the text is empty or
    /// only spaces. EndEditName deals with that case.
    /// </summary>
    public void ChangePlayerName() {
        UpperPlayerText.text = Name.text;
        ProfilePlayerText.text = Name.text;
        PlayerPrefs.SetString("PlayerName", Name.text);
    }

    /// <summary>
    /// Removes space characters from the top label's name. If nothing is left, for example with "
    /// ", the name is reset to Guest in the input, the profile label and PlayerPrefs. Only ' ' is
    /// removed, so any other character counts as a name.
    /// </summary>
    public void EndEditName() {
        string CheckString = string.Empty;
        for (int i = 0; i < UpperPlayerText.text.Length; i++) {
            if (UpperPlayerText.text[i] != ' ') {
                CheckString += UpperPlayerText.text[i];
            }
        }
        if (CheckString == string.Empty) {
            Name.text = "Guest";
            ProfilePlayerText.text = Name.text;
            PlayerPrefs.SetString("PlayerName", Name.text);
        }
    }

    /// <summary>
    /// Loads ProfileTexture and crops the largest centred square so the picture is not stretched.
    /// For a 400×300 image, x = 200 − 150 = 50 and the square is 300×300. If the file is missing,
    /// the current sprite stays.
    /// </summary>
    public void SetThePlayerProfileImage() {
        Texture2D Texture = null;
        if (File.Exists(Application.persistentDataPath + "/ProfileTexture")) {
            var Bytes = File.ReadAllBytes(Application.persistentDataPath + "/ProfileTexture");
            Texture = new Texture2D(2, 2);
            Texture.LoadImage(Bytes);
            if (Texture.width > Texture.height) {
                ProfilePick.sprite = Sprite.Create(Texture, new Rect(Texture.width / 2 - Texture.height / 2, 0f, Texture.height, Texture.height), new Vector2(0.5f, 0.5f));
            } else if (Texture.width < Texture.height) {
                ProfilePick.sprite = Sprite.Create(Texture, new Rect(0f, Texture.height / 2 - Texture.width / 2, Texture.width, Texture.width), new Vector2(0.5f, 0.5f));
            } else {
                ProfilePick.sprite = Sprite.Create(Texture, new Rect(0f, 0f, Texture.width, Texture.height), new Vector2(0.5f, 0.5f));
            }
        }
    }

    /// <summary>
    /// Spins the coin circle and the settings icon around z, and each card symbol around y, at 50
    /// degrees per second. It opens the daily reward panel whenever the ads script raises
    /// BonusAvailable, clearing the flag so the panel is not replayed on the next frame.
    /// </summary>
    void Update() {
        CoinCircle.transform.Rotate(0f, 0f, 50f * Time.deltaTime);
        SettingImage.transform.Rotate(0f, 0f, 50f * Time.deltaTime);
        for (int i = 0; i < cardSymbolCount; i++) {
            CardSymbol[i].transform.Rotate(0f, 50f * Time.deltaTime, 0f);
        }
        if (GoogleMobileAdsDemoScript.instance.BonusAvailable) {
            GoogleMobileAdsDemoScript.instance.BonusAvailable = false;
            DailyRewardDissablePannel.SetActive(true);
            DailyRewardPannel.GetComponent<Animator>().enabled = true;
            DailyRewardPannel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
        }

        // Each branch closes the panel named by BackBtnEvent and sets the state that follows. Any
        // value with no branch only plays the click.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            if (sound == 1) {
                ButtonClick.Play();
            }
            if (BackBtnEvent == "ExitScreenOpen") {
                BackBtnEvent = "ExitScreenClose";
                DarkExitPannel.SetActive(true);
                ExitPannel.GetComponent<Animator>().enabled = true;
                ExitPannel.GetComponent<Animator>().Play("ProfileScrrenEnable", -1, 0f);
            } else if (BackBtnEvent == "AuthanticationFail") {
                ClickonDissableAuthanticatePannel();
            } else if (BackBtnEvent == "ExitScreenClose") {
                BackBtnEvent = "ExitScreenOpen";
                DarkExitPannel.SetActive(false);
                ExitPannel.GetComponent<Animator>().Play("ProfileScreenDisable", -1, 0f);
            } else if (BackBtnEvent == "PlayerProfileScreenOpen") {
                BackBtnEvent = "ExitScreenOpen";
                ProfileDisableButton.gameObject.SetActive(false);
                PLayerProfilePannel.GetComponent<Animator>().enabled = true;
                PLayerProfilePannel.GetComponent<Animator>().Play("ProfileScreenDisable", -1, 0f);
            } else if (BackBtnEvent == "HelpScreenOpen") {
                // The banner is hidden only while ads are not removed (the Ads key is 0) and the
                // ads script reports a banner.
                if (PlayerPrefs.GetInt("Ads", 0) == 0 && Ads.BannerAds_flag) {
                    Ads.HideBannerAds();
                }
                if (settingScreenEvent == "SettingScreenOpen") {
                    BackBtnEvent = "SettingScreenOpen";
                } else {
                    BackBtnEvent = "ExitScreenOpen";
                }
                InformationScreen.GetComponent<Animator>().enabled = true;
                InformationScreen.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0f);
            } else if (BackBtnEvent == "SettingScreenOpen") {
                BackBtnEvent = "ExitScreenOpen";
                settingScreenEvent = "SettingScreenClose";
                DisableSettingPannel.gameObject.SetActive(false);
                SettingPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
            } else if (BackBtnEvent == "InterNetLoadingScreenOpen") {
                rewardedPanel_Flag = true;
                BackBtnEvent = "ExitScreenOpen";
                HUD_panel.gameObject.SetActive(false);
            } else if (BackBtnEvent == "RewardedVideoAdsPanelOpen") {
                BackBtnEvent = "ExitScreenOpen";
                DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
                RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
            } else if (BackBtnEvent == "PurchaseScreenOpen") {
                BackBtnEvent = "ExitScreenOpen";
                Store.GetComponent<Animator>().Play("PurchasePannelDissableAnimation", -1, 0f);
            } else if (BackBtnEvent == "ComingSoonScreenOpen") {
                BackBtnEvent = "ExitScreenOpen";
                DisableComingSoonPanelbtn.gameObject.SetActive(false);
                ComingSoonPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
            } else if (BackBtnEvent == "CreateJoinPanelOpen") {
                BackBtnEvent = "ExitScreenOpen";
                CreateJoinPannelDissable.gameObject.SetActive(false);
                CreateJoinPannel.gameObject.GetComponent<Animator>().enabled = true;
                CreateJoinPannel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
            } else if (BackBtnEvent == "OfflineAd") {
                BackBtnEvent = "ExitScreenOpen";
                adImage.gameObject.SetActive(false);
            } else if (BackBtnEvent == "HidethemoreappsScreen") {
                DissabletheMoreGamesPannel();
            } else if (BackBtnEvent == "HideAlreadyInstall") {
                DissabletheInstallAppDialog();
            } else if (BackBtnEvent == "DissbleInstallApplicationPannel") {
                HideInstallApppannel();
            }
        }
    }
    /// <summary>
    /// Adds 1000 to the coin total read from PlayerPrefs rather than to the cached field, for
    /// example 5000 becomes 6000. It shows and saves the new total, then calls SetDailyNotification
    /// on the ads script.
    /// </summary>
    public void ClickonCollectDailyBonus() {
        DailyRewardDissablePannel.SetActive(false);
        DailyRewardPannel.GetComponent<Animator>().enabled = true;
        DailyRewardPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
        coin = PlayerPrefs.GetInt("Coins", 5000) + 1000;
        PlayerPrefs.SetInt("Coins", coin);
        ShowCoinText.text = coin.ToString();
        GoogleMobileAdsDemoScript.instance.SetDailyNotification();
    }
    /// <summary>
    /// After 0.15 s, maps a state name to the state that follows it, like the transitions in
    /// Update, but it changes only the strings and touches no panel.
    /// </summary>
    IEnumerator delayForChangeText(string s) {
        yield return new WaitForSeconds(0.15f);
        if (s == "ExitScreenOpen") {
            BackBtnEvent = "ExitScreenClose";
        } else if (s == "ExitScreenClose") {
            BackBtnEvent = "ExitScreenOpen";
        } else if (s == "PlayerProfileScreenOpen") {
            BackBtnEvent = "ExitScreenOpen";
        } else if (s == "HelpScreenOpen") {
            if (settingScreenEvent == "SettingScreenOpen") {
                BackBtnEvent = "SettingScreenOpen";
            } else {
                BackBtnEvent = "ExitScreenOpen";
            }
        } else if (s == "SettingScreenOpen") {
            BackBtnEvent = "ExitScreenOpen";
            settingScreenEvent = "SettingScreenClose";
        } else if (s == "InterNetLoadingScreenOpen") {
            BackBtnEvent = "ExitScreenOpen";
        } else if (s == "RewardedVideoAdsPanelOpen") {
            BackBtnEvent = "ExitScreenOpen";
        } else if (s == "PurchaseScreenOpen") {
            BackBtnEvent = "ExitScreenOpen";
        } else if (s == "ComingSoonScreenOpen") {
            BackBtnEvent = "ExitScreenOpen";
        }
    }

    public void ClickonYes() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        Application.Quit();
    }

    public void ClickonNo() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        DarkExitPannel.SetActive(false);
        ExitPannel.GetComponent<Animator>().Play("ProfileScreenDisable", -1, 0f);
    }

    /// <summary>
    /// After 1 s (the integer Random.Range with bounds 1 and 2 gives 1), enables button i's
    /// animator and plays the shine clip from its start. i must be a valid index into
    /// GamePlayButton.
    /// </summary>
    public void ApplyRandomWait(int i) {
        StartCoroutine(ApplyAnimation(i));
    }

    IEnumerator ApplyAnimation(int i) {
        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));
        GamePlayButton[i].GetComponent<Animator>().enabled = true;
        GamePlayButton[i].GetComponent<Animator>().Play("CardShineAnimation", -1, 0f);
    }

    public void ClickOnPlayOffline() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        Loading_Screen.gameObject.SetActive(true);
        StartCoroutine(LoadALevel(2));
    }

    /// <summary>
    /// Loads a scene by build index asynchronously and keeps the operation in async. Callers show
    /// the loading screen before starting this.
    /// </summary>
    IEnumerator LoadALevel(int levelName) {
        async = Application.LoadLevelAsync(levelName);
        yield return async;
    }

    public void ClickOnPlayWithWifi() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "CreateJoinPanelOpen";
        CreateJoinPannelDissable.gameObject.SetActive(true);
        CreateJoinPannel.gameObject.GetComponent<Animator>().enabled = true;
        CreateJoinPannel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
    }

    public void ClickOnDissableCreateJoinPannel() {
        BackBtnEvent = "ExitScreenOpen";
        CreateJoinPannelDissable.gameObject.SetActive(false);
        CreateJoinPannel.gameObject.GetComponent<Animator>().enabled = true;
        CreateJoinPannel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }

    /// <summary>
    /// CreateTable and JoinTable both load build index 3. They differ only in the Join flag they
    /// set on the shared ads script.
    /// </summary>
    public void CreateTable() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        Loading_Screen.gameObject.SetActive(true);
        GoogleMobileAdsDemoScript.instance.Join = false;
        StartCoroutine(LoadALevel(3));
    }

    public void JoinTable() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        Loading_Screen.gameObject.SetActive(true);
        GoogleMobileAdsDemoScript.instance.Join = true;
        StartCoroutine(LoadALevel(3));
    }

    public void ClickOnPlayerProfile() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "PlayerProfileScreenOpen";
        ProfileDisableButton.gameObject.SetActive(true);
        MainProfile.sprite = ProfilePick.sprite;
        PLayerProfilePannel.GetComponent<Animator>().enabled = true;
        PLayerProfilePannel.GetComponent<Animator>().Play("ProfileScrrenEnable", -1, 0f);
    }

    public void clickOnProfilePanelDisable() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        ProfileDisableButton.gameObject.SetActive(false);
        PLayerProfilePannel.GetComponent<Animator>().enabled = true;
        PLayerProfilePannel.GetComponent<Animator>().Play("ProfileScreenDisable", -1, 0f);
    }

    public void ClickOnAchivements() {
    }

    /// <summary>
    /// While ads are enabled (the Ads key is 0) this calls ShowInterstitial(4) and does not open
    /// the info screen here. With ads removed, it opens the screen directly. BackBtnEvent is set
    /// first in either case.
    /// </summary>
    public void ClickOnHowToPlay() {
        BackBtnEvent = "HelpScreenOpen";
        if (sound == 1) {
            ButtonClick.Play();
        }
        if (PlayerPrefs.GetInt("Ads", 0) == 0) {
            Ads.ShowInterstitial(4);
        } else {
            InformationScreen.GetComponent<Animator>().enabled = true;
            InformationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
        }
    }

    public void ClickOnInfoPannelClose() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        if (PlayerPrefs.GetInt("Ads", 0) == 0 && Ads.BannerAds_flag) {
            Ads.HideBannerAds();
        }
        // Returns to the settings state when help was opened from settings; this is the same rule
        // as Update's help branch.
        if (settingScreenEvent == "SettingScreenOpen") {
            BackBtnEvent = "SettingScreenOpen";
        } else {
            BackBtnEvent = "ExitScreenOpen";
        }
        InformationScreen.GetComponent<Animator>().enabled = true;
        InformationScreen.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0f);
    }

    /// <summary>
    /// Setting both strings lets a help screen opened from settings return to settings.
    /// </summary>
    public void ClickOnSetting() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "SettingScreenOpen";
        settingScreenEvent = "SettingScreenOpen";
        DisableSettingPannel.gameObject.SetActive(true);
        SettingPannel.GetComponent<Animator>().enabled = true;
        SettingPannel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
    }

    public void CloseSettingPannel() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        settingScreenEvent = "SettingScreenClose";
        DisableSettingPannel.gameObject.SetActive(false);
        SettingPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }

    /// <summary>
    /// Flips and saves the sound flag and plays the matching switch clip. The click sounds only
    /// when sound is being turned on, since a click while turning off is skipped by the sound == 1
    /// check.
    /// </summary>
    public void ClickOnSound() {
        if (sound == 1) {
            sound = 0;
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundof;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SettingSoundOff", -1, 0f);
            PlayerPrefs.SetInt("Sound", sound);
        } else {
            ButtonClick.Play();
            sound = 1;
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundon;
            SoundSwitch.GetComponent<Animator>().Play("SettingSoundOn", -1, 0f);
            PlayerPrefs.SetInt("Sound", sound);
        }
    }

    /// <summary>
    /// Toggles and saves vibration. The click depends only on the sound setting.
    /// </summary>
    public void ClickOnVibrate() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        if (vibrate == 1) {
            vibrate = 0;
            VibrateSwitch.GetComponent<Animator>().enabled = true;
            VibrateSwitch.GetComponent<Animator>().Play("SettingVibrateoff", -1, 0f);
            PlayerPrefs.SetInt("Vibrate", vibrate);
        } else {
            vibrate = 1;
            VibrateSwitch.GetComponent<Animator>().enabled = true;
            VibrateSwitch.GetComponent<Animator>().Play("SettingVibrateon", -1, 0f);
            PlayerPrefs.SetInt("Vibrate", vibrate);
        }
    }

    public void close_comingsoon_panel() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        DisableComingSoonPanelbtn.gameObject.SetActive(false);
        ComingSoonPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }

    public void ClickOnShare() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        StartCoroutine(DelayShare(shareText));
    }
    /// <summary>
    /// Waits 0.104 s, then shares the fixed text together with the store link.
    /// </summary>
    IEnumerator DelayShare(string shareT) {
        yield return new WaitForSeconds(0.104f);
        Share(shareT, string.Empty, url, "Mindi Offline\n");
    }
    /// <summary>
    /// Builds an Android ACTION_SEND intent with plain text, a fixed subject and shareText as the
    /// body, and starts it on the current Unity activity. It relies on AndroidJavaClass, so it
    /// needs the Android player.
    /// </summary>
    public void Share(string shareText, string imagePath, string url, string subject = "") {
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

    /// <summary>
    /// Opens the store's market page for this app's identifier after the 0.104 s wait in
    /// DelayMethod.
    /// </summary>
    public void ClickOnRateUs() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        StartCoroutine(DelayMethod("market://details?id=" + Application.identifier));
    }

    /// <summary>
    /// Shows the more-apps panel. When there is no promotion data (HaveAd "0") and no check has yet
    /// succeeded, it shows waiting children 1 and 2 and starts CheckConnection. With HaveAd "1",
    /// Start's setApp has already filled the grid.
    /// </summary>
    public void ClickOnMoreGames() {
        if (sound == 1) {
            ButtonClick.Play();
        }

        MoreGamesPannel.gameObject.SetActive(true);
        DissableMoreAppsPannel.gameObject.SetActive(true);
        BackBtnEvent = "HidethemoreappsScreen";
        if (PlayerPrefs.GetString("HaveAd", "0") == "0" && !StartCallApi) {
            print("Go here...");
            MoreGamesPannel.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            MoreGamesPannel.gameObject.transform.GetChild(2).gameObject.SetActive(true);
            StartCoroutine(CheckConnection());
        }
    }

    /// <summary>
    /// On a request error it swaps waiting children 1 and 2 for failure children 3 and 4, which
    /// ClickOnTryAgain reverses. On success it sets StartCallApi and either runs the ads script's
    /// APIcalling coroutine (HaveAd "0") or builds the grid.
    /// </summary>
    IEnumerator CheckConnection() {
        WWW res = new WWW("https://www.google.co.in/");
        yield return res;
        if (res.error != null) {
            MoreGamesPannel.transform.GetChild(1).gameObject.SetActive(false);
            MoreGamesPannel.transform.GetChild(2).gameObject.SetActive(false);

            MoreGamesPannel.transform.GetChild(3).gameObject.SetActive(true);
            MoreGamesPannel.transform.GetChild(4).gameObject.SetActive(true);
        }

        else {
            StartCallApi = true;
            if (PlayerPrefs.GetString("HaveAd", "0") == "0") {
                print("Call the Api try again");
                StartCoroutine(GoogleMobileAdsDemoScript.instance.APIcalling());
            } else {
                setApp();
            }
        }
    }

    /// <summary>
    /// Restarts the check and restores the waiting state; StartCallApi is still false after a
    /// failure.
    /// </summary>
    public void ClickOnTryAgain() {
        StartCoroutine(CheckConnection());
        MoreGamesPannel.transform.GetChild(1).gameObject.SetActive(true);
        MoreGamesPannel.transform.GetChild(2).gameObject.SetActive(true);

        MoreGamesPannel.transform.GetChild(3).gameObject.SetActive(false);
        MoreGamesPannel.transform.GetChild(4).gameObject.SetActive(false);
    }

    public void DissabletheMoreGamesPannel() {
        MoreGamesPannel.SetActive(false);
        DissableMoreAppsPannel.gameObject.SetActive(false);
        BackBtnEvent = "ExitScreenOpen";
    }
    /// <summary>
    /// Re-enables the MoreGames button and opens the URL after a 0.104 s wait.
    /// </summary>
    IEnumerator DelayMethod(string s) {
        yield return new WaitForSeconds(0.104f);
        MoreGames.interactable = true;
        Application.OpenURL(s);
    }

    /// <summary>
    /// Shows the loading HUD during the connection check that decides what the rewarded-video panel
    /// shows.
    /// </summary>
    public void ClickOnGetChips() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "InterNetLoadingScreenOpen";
        StartCoroutine(checkInternetConnection());
    }
    /// <summary>
    /// Polls RewardedAds_flag. While no video is loaded, it cycles "please wait" with one to three
    /// dots every 0.5 s, so the flag is checked every 1.5 s. Once a video is loaded, it shows the
    /// offer and the watch button and ends.
    /// </summary>
    IEnumerator WaitForVideo() {
        while (true) {
            if (Ads.RewardedAds_flag) {
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
                RewardeVideoAvailableText.text = "Watch Video for 1000 Chips.";

                WatchRewardedAdsBtn.gameObject.SetActive(true);
                break;
            } else {
                RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait.";
                yield return new WaitForSeconds(0.5f);
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait..";
                yield return new WaitForSeconds(0.5f);
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait...";
                yield return new WaitForSeconds(0.5f);
            }
        }
    }

    public void CloseRewardedVideoPanel() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
        RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }
    /// <summary>
    /// Closes the panel and calls ShowRewardBasedVideo; no coins are granted in this method.
    /// </summary>
    public void WatchRewardedAds() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        Ads.ShowRewardBasedVideo();
        DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
        RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
    }
    public void ClickOnGetOffers() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "PurchaseScreenOpen";
        Store.GetComponent<Animator>().enabled = true;
        Store.GetComponent<Animator>().Play("PurchasePannelEnableAnimation", -1, 0f);
    }
    public void PurchasePannelDissable() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        BackBtnEvent = "ExitScreenOpen";
        Store.GetComponent<Animator>().Play("PurchasePannelDissableAnimation", -1, 0f);
    }
    /// <summary>
    /// The HUD stays up while the request runs. There are three outcomes: the result is discarded
    /// after Escape, an error shows the retry message, and success shows either the video offer or
    /// a waiting message.
    /// </summary>
    IEnumerator checkInternetConnection() {
        WWW www = new WWW("http://www.google.com");
        HUD_panel.gameObject.SetActive(true);
        yield return www;
        if (!rewardedPanel_Flag) {
            if (www.error != null) {
                BackBtnEvent = "RewardedVideoAdsPanelOpen";
                HUD_panel.gameObject.SetActive(false);
                DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
                RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
                RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
                RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
                RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                RewardeVideoAvailableText.text = "Check your internet connection and try again.";

                WatchRewardedAdsBtn.gameObject.SetActive(false);

            } else {
                BackBtnEvent = "RewardedVideoAdsPanelOpen";
                HUD_panel.gameObject.SetActive(false);
                DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
                RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
                RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
                // With a video loaded, the offer shows at once. Otherwise a new video is requested
                // and WaitForVideo updates the panel when it is ready.
                if (Ads.RewardedAds_flag) {
                    RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                    RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
                    RewardeVideoAvailableText.text = "Watch full Video to get 1000 chips.";

                    WatchRewardedAdsBtn.gameObject.SetActive(true);
                } else {
                    RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
                    RewardeVideoAvailableText.text = "No Video Ads available right now!\n";
                    Ads.RequestRewardBasedVideo();
                    WatchRewardedAdsBtn.gameObject.SetActive(false);
                    StartCoroutine(WaitForVideo());
                }
            }
        } else {
            rewardedPanel_Flag = false;
        }
    }
    /// <summary>
    /// Waits 0.104 s, re-enables MoreGames, then probes the network; nothing is shown when the
    /// probe fails. linkKind 0 opens the store search page. Any other value opens the next
    /// MoreAppLink, and only when Status is "1".
    /// </summary>
    IEnumerator checkInternetConnection_moregame(int linkKind) {
        yield return new WaitForSeconds(0.104f);
        MoreGames.interactable = true;
        WWW www = new WWW("http://www.google.com");
        yield return www;
        if (www.error == null) {
            if (linkKind == 0) {     //more game
                Application.OpenURL("https://play.google.com/store/search?q=cardplay%20labs&hl=en");

            } else {    //applink
                if (PlayerPrefs.GetString("Status", "0") == "1") {
                    Application.OpenURL(PlayerPrefs.GetString("MoreAppLink" + currentmoreapps));
                    currentmoreapps++;
                    // Wraps at more_applinks_len, whose default is 1. With 3 links the index goes
                    // 0, 1, 2, 0, and it is saved for Start to read next session.
                    if (currentmoreapps == PlayerPrefs.GetInt("more_applinks_len", 1)) {
                        currentmoreapps = 0;
                    }
                    PlayerPrefs.SetInt("Moreappsindex", currentmoreapps);
                }
            }
        }
    }
    /// <summary>
    /// Opens the next rotating app link, using link kind 1.
    /// </summary>
    public void MoreGame_single() {
        if (sound == 1) {
            ButtonClick.Play();
        }
        StartCoroutine(checkInternetConnection_moregame(1));
    }
    public void ShowLeaderBoard() {
    }
}
