using System;
using System.IO;
using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu (scene 1) built by the player's builder and driven through the frame loop.</summary>
public class MenuTests : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    /// <summary>
    /// data holds the data folder of the last start; Menu(samePhone: true) passes it back to
    /// TestGame.Start so prefs and files stored there carry over, while null gives a fresh phone.
    /// </summary>
    string data;

    public MenuTests() => Console.SetOut(log);

    public void Dispose()
    {
        Console.SetOut(console);
        WWW.WebRoot = null;
        AndroidJavaObject.InstalledPackages.Clear();
    }

    /// <summary>Scene 1 on a phone with the web folder (online) or without any host (offline); prefs set before the Starts.</summary>
    void Menu(bool online = true, bool samePhone = false, float seconds = 0.5f, params (string key, object value)[] prefs)
    {
        // Offline is a new empty temp folder rather than null: a null WebRoot would send WWW to
        // the network, whereas here every URL maps to a missing file and WWW reports an error.
        WWW.WebRoot = online ? TestGame.WebFolder() : Directory.CreateTempSubdirectory("noweb").FullName;
        // Purchaser keeps its store controller and extension provider in static fields, which
        // outlive a scene; they are set back to null so each start begins without the previous
        // start's billing objects.
        foreach (var f in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(Purchaser).GetField(f, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        data = TestGame.Start(1, samePhone ? data : null);
        // Prefs are written after TestGame.Start but before PlayerLoop.Step runs any frame; an int
        // goes through SetInt and anything else is cast to string.
        foreach (var (key, value) in prefs)
            if (value is int i) PlayerPrefs.SetInt(key, i); else PlayerPrefs.SetString(key, (string)value);
        PlayerLoop.Step(seconds);
    }

    static MainGameScript M => MainGameScript.instance;
    /// <summary>
    /// Click calls the button's onClick directly, so it fires whatever the button's interactable
    /// flag says.
    /// </summary>
    static void Click(string path) => GameObject.Find(path).GetComponent<Button>().onClick.Invoke();
    static string Text(string path) => GameObject.Find(path).GetComponent<Text>().text;
    static string Anim(GameObject go) => go.GetComponent<Animator>().CurrentState;
    static bool Active(string path) => GameObject.Find(path) != null;
    static void Back()
    {
        // One frame follows the press so the scripts' per-frame code sees the key.
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frame(PlayerLoop.FrameTime);
    }
    static void Type(string text)
    {
        // Setting text raises only onValueChanged, so onEndEdit is invoked by hand with the stored
        // value, as when an edit is finished.
        M.Name.text = text;
        M.Name.onEndEdit.Invoke(M.Name.text);
    }

    [Fact]
    public void MenuStartShowsCoinsNameStatisticsAndStorePrices()
    {
        // Nine games with seven wins give 7/9 = 77.8%, so the expected 77% shows the ratio is cut
        // down, not rounded.
        Menu(prefs: new (string, object)[] { ("TotalGamePlayed", 9), ("TotalGameWon", 7) });
        Assert.Equal("5000", Text("Canvas/ShowCoinText"));
        Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Guest", Text("Canvas/UpperPlayerText"));
        Assert.Equal("Guest", Text("PLayerProfilePannel/ProfilePlayerText"));
        Assert.Equal("Total Game Played = 9", Text("TotalGamePlayed"));
        Assert.Equal("Total Game Won = 7", Text("TotalGameWon"));
        Assert.Equal("Winning Ratio = 77%", Text("WinningRatio"));
        // Each price is read from the button's child of the same name, such as
        // _5000CoinBtn/_5000Coin.
        Assert.Equal(new[] { "INR. 80/-", "INR. 140/-", "INR. 200/-", "INR. 250/-", "INR. 300/-", "INR. 250/-" },
            new[] { "_5000Coin", "_10000Coin", "_20000Coin", "_50000Coin", "_100000Coin", "RemoveAds" }.Select(n => Text(n + "Btn/" + n)));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void EditedNameShowsInBothLabelsAndIsKeptWhileABlankNameFallsBackToGuest()
    {
        Menu();
        Type("Alice");
        Assert.Equal("Alice", Text("UpperPlayerText"));
        Assert.Equal("Alice", Text("ProfilePlayerText"));
        // The restart on the same data folder must keep the typed name; typing only spaces
        // afterwards must show and save Guest.
        Menu(samePhone: true);
        Assert.Equal("Alice", Text("UpperPlayerText"));
        Type("   ");
        Assert.Equal("Guest", Text("UpperPlayerText"));
        Assert.Equal("Guest", Text("ProfilePlayerText"));
        Assert.Equal("Guest", PlayerPrefs.GetString("PlayerName"));
    }

    [Fact]
    public void SoundAndVibrationSwitchesToggleAndAreKeptAcrossARestart()
    {
        Menu();
        Click("Setting");
        Assert.Equal("SettingPannelEnable", Anim(M.SettingPannel));
        // Both switches start on, so one press of each turns them off; after the restart both
        // prefs read 0, both switch sprites show SwitchOff, and the sound button's icon uses
        // Soundof.
        Click("SettingPannel/SoundSwitch");
        Click("SettingPannel/VibrateSwitch");
        Assert.Equal("SettingSoundOff", Anim(M.SoundSwitch.gameObject));
        Assert.Equal("SettingVibrateoff", Anim(M.VibrateSwitch.gameObject));
        Back();
        Assert.Equal("SettingPannelDisable", Anim(M.SettingPannel));
        Menu(samePhone: true);
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("Vibrate")));
        Assert.Equal("SwitchOff", M.SoundSwitch.sprite.name);
        Assert.Equal("SwitchOff", M.VibrateSwitch.sprite.name);
        Assert.Equal("Soundof", GameObject.Find("SoundButton/Icon").GetComponent<Image>().sprite.name);
        // A further press turns sound back on and saves 1.
        Click("SettingPannel/SoundSwitch");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void DailyBonusOnANewDayAddsAThousandToTheCurrentBalanceAndSchedulesTomorrow()
    {
        // DateTime.Now.Day % 28 + 1 is never today's day of month: day 5 gives 6, day 28 gives 1,
        // day 31 gives 4. Together with IsFirstTime, this saved date must make the menu open the
        // bonus panel.
        Menu(prefs: new (string, object)[] { ("IsFirstTime", 1), ("date", DateTime.Now.Day % 28 + 1) });
        Assert.Equal("SettingPannelEnable", Anim(M.DailyRewardPannel));
        Assert.True(M.DailyRewardDissablePannel.activeSelf);
        PlayerPrefs.SetInt("Coins", 7000); // earned after the menu started (a video, a purchase)
        // Collect adds 1000 to the balance at the moment of the press (7000 to 8000), not to the
        // 5000 the menu started with.
        Click("DailyRewardPannel/Collect");
        Assert.Equal(8000, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("8000", Text("ShowCoinText"));
        Assert.Equal("SettingPannelDisable", Anim(M.DailyRewardPannel));
        Assert.Contains("Local notification scheduled in", log.ToString());
    }

    [Fact]
    public void DailyBonusIsNotOfferedOnAFirstRunNorTwiceOnOneDay()
    {
        Menu();
        // A fresh phone with no prefs set must not get the bonus panel.
        Assert.Equal("SettingPannelDisable", Anim(M.DailyRewardPannel));
        // The saved date is moved off today, and Collect is then pressed through onClick even
        // though the panel is shut. The 6000 checked after the restart shows that press paid 1000,
        // and a restart on the same day must not open the panel again.
        PlayerPrefs.SetInt("date", DateTime.Now.Day % 28 + 1);
        PlayerLoop.Step(0.1f);
        Click("DailyRewardPannel/Collect");
        Menu(samePhone: true);
        Assert.Equal("SettingPannelDisable", Anim(M.DailyRewardPannel));
        Assert.Equal(6000, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void LeaderboardShowsTheReportedBalanceAndABiggerStoredScoreRestoresCoins()
    {
        Menu(prefs: new (string, object)[] { ("Coins", 3000) });
        Click("LeaderBoard");
        // Replace drops carriage returns so the two-line log entry also matches where lines end in
        // CR LF.
        Assert.Contains("Leaderboard:\n  YOUR_LEADERBOARD_ID: Guest 3000", log.ToString().Replace("\r", ""));
        // A stored leaderboard score of 9000, bigger than the saved 3000, must replace the balance
        // on restart.
        Menu(samePhone: true, prefs: new (string, object)[] { ("leaderboard YOUR_LEADERBOARD_ID", "9000") });
        Assert.Equal(9000, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void HowToPlayShowsAnInterstitialThenHelpAndClosingReturnsToTheScreenUnder()
    {
        Menu();
        Click("Canvas/HowToPlay");
        Assert.Contains("Ad interstitial shown", log.ToString());
        Assert.Equal("InfoScreenEnable", Anim(M.InformationScreen));
        Click("InformationScreen/Close");
        Assert.Equal("InfoScreenDisable", Anim(M.InformationScreen));
        // Closing help sets the back-key state to ExitScreenOpen, the state in which a back press
        // opens the exit dialog.
        Assert.Equal("ExitScreenOpen", M.BackBtnEvent);
        // With ads removed, from the settings: no interstitial, and back returns to the settings.
        Menu(prefs: new (string, object)[] { ("Ads", 1) });
        Click("Setting");
        Click("SettingPannel/HowToPlay");
        Assert.Equal("InfoScreenEnable", Anim(M.InformationScreen));
        Back();
        Assert.Equal("SettingScreenOpen", M.BackBtnEvent);
        // Splitting on the phrase gives one more piece than there are occurrences, so 1 means the
        // first menu showed an interstitial and the menu with Ads = 1 showed none.
        Assert.Equal(1, log.ToString().Split("Ad interstitial shown").Length - 1);
    }

    [Fact]
    public void StorePurchasesReachBillingAndEndUnpaidWhileAPaidOneAddsCoinsOrRemovesAds()
    {
        Menu();
        Click("GetOffers");
        Assert.Equal("PurchasePannelEnableAnimation", Anim(M.Store));
        // No payment is armed, so each of the six buttons reaches billing and fails, leaving coins
        // at 5000.
        foreach (var b in new[] { "_5000CoinBtn", "_10000CoinBtn", "_20000CoinBtn", "_50000CoinBtn", "_100000CoinBtn", "RemoveAdsBtn" }) Click("Store/" + b);
        PlayerLoop.Step(0.1f);
        Assert.Equal(6, log.ToString().Split("OnPurchaseFailed: FAIL").Length - 1);
        Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));
        // PayNextPurchase lets only the next purchase succeed: _10000Coin then adds 10000 for
        // 15000, and the second armed purchase sets Ads to 1.
        UnityPurchasing.PayNextPurchase();
        Click("Store/_10000CoinBtn");
        PlayerLoop.Step(0.1f);
        Assert.Equal(15000, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("15000", Text("ShowCoinText"));
        UnityPurchasing.PayNextPurchase();
        Click("Store/RemoveAdsBtn");
        PlayerLoop.Step(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Ads"));
        Click("Store/RemoveAdsBtn"); // bought already: nothing happens
        Click("Store/RestoreBtn");
        PlayerLoop.Step(0.1f);
        // The eight billing lines are the six failed buys plus the two paid ones; the repeated
        // RemoveAds press and Restore add none.
        Assert.Equal(8, log.ToString().Split("Billing: purchase of").Length - 1);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", log.ToString());
        Assert.False(M.HUD_panel.activeSelf);
    }

    [Fact]
    public void BuyingOfflineOrRestoringBeforeBillingIsReadyShowsTheStoreMessage()
    {
        // Offline, a purchase shows HUD_panel at once; after 0.1 s it is gone, and the connection
        // message and the failure panel are showing.
        Menu(online: false);
        Click("Store/_5000CoinBtn");
        Assert.True(M.HUD_panel.activeSelf);
        PlayerLoop.Step(0.1f);
        Assert.False(M.HUD_panel.activeSelf);
        Assert.NotEqual(0f, M.HUD_panel.GetComponentInChildren<HUD_Rotate>(true).transform.localEulerAngles.z); // the spinner turned meanwhile
        Assert.Equal("Check your internet connection and try again.", M.Message.text);
        Assert.Equal("SettingPannelEnable", Anim(M.Restore_failed_panel));
        Click("Restore_failed_panel/CloseBtn_Restore_Failed_PurChasePanel");
        Assert.Equal("SettingPannelDisable", Anim(M.Restore_failed_panel));
        Assert.DoesNotContain("Billing: purchase", log.ToString());
        // A start run for only one frame leaves billing not ready, so Restore must answer with the
        // no-purchase message.
        Menu(seconds: PlayerLoop.FrameTime);
        Click("Store/RestoreBtn");
        Assert.Equal("you don't have any purchase to restore.", M.Message.text);
    }

    [Fact]
    public void FreeChipsPlayTheVideoForAThousandCoinsOrTellToCheckTheConnection()
    {
        Menu();
        Click("GetChips");
        PlayerLoop.Step(0.1f);
        // Online, after 0.1 s the rewarded panel offers the video; watching it adds 1000, from
        // 5000 to 6000, and closes the panel.
        Assert.Equal("SettingPannelEnable", Anim(M.RewardedVideoAdsPanel));
        Assert.Equal("Watch full Video to get 1000 chips.", M.RewardeVideoAvailableText.text);
        Click("RewardedVideoAdsPanel/WatchRewardedAdsBtn");
        Assert.Equal(6000, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("6000", Text("ShowCoinText"));
        Assert.Equal("SettingPannelDisable", Anim(M.RewardedVideoAdsPanel));
        // Offline, the panel must say to check the connection, hide the watch button and pay
        // nothing.
        Menu(online: false);
        Click("GetChips");
        PlayerLoop.Step(0.1f);
        Assert.Equal("Check your internet connection and try again.", M.RewardeVideoAvailableText.text);
        Assert.False(M.WatchRewardedAdsBtn.activeSelf);
        Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void MoreAppsListsTheFeedOpensTheStoreAndPaysTheInstallRewardOnce()
    {
        Menu();
        // After an online start, the data folder must hold the files texture1 and Appicon1.
        Assert.True(File.Exists(Path.Combine(data, "texture1")) && File.Exists(Path.Combine(data, "Appicon1")));
        Click("MoreGames");
        // The list has one row per app, and each row's first child holds the app's name as Text.
        Assert.Equal(new[] { "Card App One", "Card App Two" },
            M.MoreContent.transform.Cast<Transform>().Select(t => t.GetChild(0).GetComponent<Text>().text));
        Click("MoreContent/0");
        Click("InstallApplicationPannel/Install");
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.cardappone", log.ToString());
        // Install only opens the store page; no coins are paid while the package is not installed.
        PlayerLoop.Step(0.1f);
        Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));
        AndroidJavaObject.InstalledPackages.Add("com.example.cardappone"); // installed from the store
        Menu(samePhone: true);
        Click("adImage/Close");
        // After two RateUs presses, each followed by 0.2 s, the balance must be exactly 10000: a
        // single 5000 added to the 5000 start, although the app stayed installed for both presses.
        for (int i = 0; i < 2; i++) { Click("RateUs"); PlayerLoop.Step(0.2f); }
        Assert.Equal(10000, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("10000", Text("ShowCoinText"));
        Click("MoreGames");
        Click("MoreContent/0");
        // For an installed app, the row must bring up AppAlreadyInstallAlert.
        Assert.True(Active("AppAlreadyInstallAlert"));
    }

    [Fact]
    public void OfflinePromoFromASavedIndexPastTheStoredCountWrapsToTheFirstAndNoStoredImageShowsNone()
    {
        Menu();
        // App_ID 9 is past the two apps stored by the first start, so the promo must wrap to index
        // 0, whose Download opens the first app's store page.
        Menu(samePhone: true, prefs: new (string, object)[] { ("App_ID", 9) });
        Assert.True(M.adImage.gameObject.activeSelf);
        Assert.Equal(0, M.currentindex);
        Click("adImage/Download");
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.cardappone", log.ToString());
        // A fresh phone offline, with HaveAd and totalcount set but no stored image, must hide
        // adImage; back then reaches the exit panel with no errors.
        Menu(online: false, prefs: new (string, object)[] { ("HaveAd", "1"), ("totalcount", 2) });
        Assert.False(M.adImage.gameObject.activeSelf);
        Back();
        Assert.Equal("ProfileScrrenEnable", Anim(M.ExitPannel));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void MoreAppsOfflineShowsTheRetryAndARetryOnlineFillsTheList()
    {
        Menu(online: false);
        Click("MoreGames");
        PlayerLoop.Step(0.1f);
        Assert.True(Active("MoreGamesPannel/NoConnection") && Active("MoreGamesPannel/TryAgain"));
        // Pointing WebRoot at the web folder is enough for the retry to succeed, because WWW reads
        // WebRoot in its constructor for each new request.
        WWW.WebRoot = TestGame.WebFolder();
        Click("MoreGamesPannel/TryAgain");
        PlayerLoop.Step(0.5f);
        Assert.Equal(2, M.MoreContent.transform.childCount);
        Assert.False(Active("MoreGamesPannel/Loading") || Active("MoreGamesPannel/NoConnection"));
    }

    [Fact]
    public void ShareAndRateWriteTheIntentAndTheStoreLink()
    {
        Menu();
        Click("Share");
        Click("RateUs");
        PlayerLoop.Step(0.2f);
        Assert.Contains("Android intent started: action=android.intent.action.SEND, type=text/plain", log.ToString());
        Assert.Contains("Application.OpenURL market://details?id=com.example.cardgame", log.ToString());
    }

    [Fact]
    public void BackKeyClosesTheOpenPanelThenOpensTheExitDialogWhoseYesQuits()
    {
        // Each back press undoes one level: the store closes, then More Games closes, then the
        // exit dialog opens, closes and opens again so Yes can quit.
        Menu();
        Click("GetOffers");
        Back();
        Assert.Equal("PurchasePannelDissableAnimation", Anim(M.Store));
        Click("MoreGames");
        Back();
        Assert.False(M.MoreGamesPannel.activeSelf);
        Back();
        Assert.Equal("ProfileScrrenEnable", Anim(M.ExitPannel));
        Back();
        Assert.Equal("ProfileScreenDisable", Anim(M.ExitPannel));
        Back();
        Click("ExitPannel/Yes");
        Assert.True(PlayerLoop.QuitRequested);
    }

    [Fact]
    public void PlayOfflineLoadsScene2AndWifiCreateOrJoinLoadsScene3WithTheJoinFlag()
    {
        Menu();
        var ads = GoogleMobileAdsDemoScript.instance;
        Click("PlayOffline");
        // The loading screen shows at once; the scene switch happens within the following 0.1 s of
        // frames.
        Assert.True(M.Loading_Screen.activeSelf);
        PlayerLoop.Step(0.1f);
        Assert.Equal(2, PlayerLoop.ActiveSceneIndex);
        // The menu's script goes with scene 1, while the Ads object found in scene 2 is the same
        // one the menu had.
        Assert.True(MainGameScript.instance == null);
        Assert.True(GameObject.Find("Ads") == ads.gameObject && GameObject.Find("Purchase") != null);
        PlayerLoop.LoadScene(1); // back to the menu: its duplicate Ads and Purchase go
        PlayerLoop.Step(0.1f);
        Assert.Same(ads, GoogleMobileAdsDemoScript.instance);
        Assert.Equal(1, UnityEngine.Object.FindObjectsOfType<Purchaser>().Length);
        // Both Join and Create must open scene 3, and GoogleMobileAdsDemoScript.instance.Join must
        // record which button was pressed.
        foreach (var join in new[] { true, false })
        {
            Click("PlayWithWifi");
            Assert.Equal("SettingPannelEnable", Anim(M.CreateJoinPannel.gameObject));
            Click(join ? "CreateJoinPannel/JoinTable" : "CreateJoinPannel/CreateTable");
            PlayerLoop.Step(0.1f);
            Assert.Equal(3, PlayerLoop.ActiveSceneIndex);
            Assert.Equal(join, GoogleMobileAdsDemoScript.instance.Join);
            PlayerLoop.LoadScene(1);
            PlayerLoop.Step(0.1f);
        }
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }
}
