// Scene 1, the main menu (MainCanvas): the object Canvas with MainGameScript, the root objects Ads
// (GoogleMobileAdsDemoScript) and Purchase (CompleteProject.Purchaser), which keep themselves across
// scenes. Panels are opened and closed by their Animator (show prints anim=State); the backdrops and
// pop-ups the scripts switch with SetActive start inactive. Buttons carry the editor's OnClick wiring
// (persistent listeners); the store's buy and close buttons are wired by MainGameScript.Start itself.
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// All scene-1 objects are built here. Everything sits under one Canvas except the roots Ads
    /// and Purchase, and m gathers the references MainGameScript reads, one field per assignment.
    /// </summary>
    static void BuildMainCanvas()
    {
        var canvas = Make("Canvas");
        var m = canvas.AddComponent<MainGameScript>();
        m.MainCanvas = canvas.AddComponent<Canvas>();
        // MainCanvashundler gets the same Canvas component that was stored in
        // MainGameScript.MainCanvas, so both refer to one Canvas.
        canvas.AddComponent<MainCanvashundler>().MainCanvas = m.MainCanvas;
        // Ads and Purchase are roots, not children of Canvas, so a bare
        // GameObject.Find("Purchase") reaches the Purchaser.
        Make("Ads").AddComponent<GoogleMobileAdsDemoScript>();
        Make("Purchase").AddComponent<Purchaser>();
        var c = canvas.transform;

        // The main screen.
        m.CoinCircle = Make("CoinCircle", c).AddComponent<Image>();
        m.ShowCoinText = Label("ShowCoinText", c);
        m.UpperPlayerText = Label("UpperPlayerText", c);
        // Each Button call adds a Button and an Image and registers the named MainGameScript
        // method as a persistent listener. The name must match a public method there.
        Button("PlayerProfile", c, m, "ClickOnPlayerProfile");
        // The array order is PlayOffline, PlayWithWifi, then GetChips.
        m.GamePlayButton = new[] { Button("PlayOffline", c, m, "ClickOnPlayOffline"), Button("PlayWithWifi", c, m, "ClickOnPlayWithWifi"), Button("GetChips", c, m, "ClickOnGetChips") };
        // SettingImage is the Image on the Setting button, not a separate object.
        m.SettingImage = Button("Setting", c, m, "ClickOnSetting").GetComponent<Image>();
        Button("LeaderBoard", c, m, "LeaderBoard");
        Button("HowToPlay", c, m, "ClickOnHowToPlay");
        Button("GetOffers", c, m, "ClickOnGetOffers");
        m.MoreGames = Button("MoreGames", c, m, "ClickOnMoreGames");
        Button("MoreGameSingle", c, m, "MoreGame_single");
        Button("Share", c, m, "ClickOnShare");
        Button("RateUs", c, m, "ClickOnRateUs");
        m.SoundButton = Button("SoundButton", c, m, "ClickOnSound");
        // The sound button's Icon child is created after the button, so the button's own Image and
        // the Icon's Image are two different components.
        Make("Icon", m.SoundButton.transform).AddComponent<Image>();
        // Images names its children by index: Star0..Star2, Rays0..Rays1 and
        // CardSymbol0..CardSymbol3.
        m.Star = Images("Star", c, 3);
        m.Rays = Images("Rays", c, 2);
        m.CardSymbol = Images("CardSymbol", c, 4);
        // These sprites exist only as names, and show prints those names after image= when a
        // script assigns one.
        m.Soundon = new Sprite("Soundon");
        m.Soundof = new Sprite("Soundof");
        m.Switchon = new Sprite("Switchon");
        m.SwitchOff = new Sprite("SwitchOff");

        // Profile.
        m.ProfileDisableButton = Button("ProfileDisableButton", c, m, "clickOnProfilePanelDisable", false);
        m.PLayerProfilePannel = Make("PLayerProfilePannel", c);
        var p = m.PLayerProfilePannel.transform;
        m.ProfilePick = Make("ProfilePick", p).AddComponent<Image>();
        m.MainProfile = Make("MainProfile", p).AddComponent<Image>();
        m.ProfilePlayerText = Label("ProfilePlayerText", p);
        // The name field's value-changed and end-edit events are wired persistently. The type
        // command raises onEndEdit, so it reaches EndEditName.
        m.Name = Make("Name", p).AddComponent<InputField>();
        m.Name.onValueChanged.AddPersistentListener(m, "ChangePlayerName");
        m.Name.onEndEdit.AddPersistentListener(m, "EndEditName");
        m.TotalGamePlayed = Label("TotalGamePlayed", p);
        m.TotalGameWon = Label("TotalGameWon", p);
        m.WinningRatio = Label("WinningRatio", p);
        // Several objects are named "Close" under different parents, so a full path is needed,
        // such as Canvas/PLayerProfilePannel/Close.
        Button("Close", p, m, "clickOnProfilePanelDisable");

        // Settings, with the help screen that can open over them.
        m.DisableSettingPannel = Button("DisableSettingPannel", c, m, "CloseSettingPannel", false);
        m.SettingPannel = Make("SettingPannel", c);
        var s = m.SettingPannel.transform;
        // The settings switch calls the same ClickOnSound as the main SoundButton. The stored
        // field is the switch's Image, which a script can swap sprites on.
        m.SoundSwitch = Button("SoundSwitch", s, m, "ClickOnSound").GetComponent<Image>();
        // The Knob children have no components and only give the switch a child object.
        Make("Knob", m.SoundSwitch.transform);
        m.VibrateSwitch = Button("VibrateSwitch", s, m, "ClickOnVibrate").GetComponent<Image>();
        Make("Knob", m.VibrateSwitch.transform);
        // A second HowToPlay lives inside the settings panel, so Canvas/HowToPlay and
        // Canvas/SettingPannel/HowToPlay are both valid paths.
        Button("HowToPlay", s, m, "ClickOnHowToPlay");
        Button("Close", s, m, "CloseSettingPannel");
        // InformationScreen is a sibling of SettingPannel under Canvas, not its child, so it stays
        // reachable when settings are closed.
        m.InformationScreen = Make("InformationScreen", c);
        Button("Close", m.InformationScreen.transform, m, "ClickOnInfoPannelClose");

        // Store: MainGameScript.Start wires the buy and close buttons; restore goes to the Purchase
        // object that survives (a duplicate made by a later load of this scene is destroyed in Awake).
        m.Store = Make("Store", c);
        var st = m.Store.transform;
        // PriceButton returns the button's GameObject and passes back its price label through the
        // out parameter. No listener is added here.
        m._5000CoinBtn = PriceButton("_5000CoinBtn", st, out m._5000Coin, "_5000Coin");
        m._10000CoinBtn = PriceButton("_10000CoinBtn", st, out m._10000Coin, "_10000Coin");
        m._20000CoinBtn = PriceButton("_20000CoinBtn", st, out m._20000Coin, "_20000Coin");
        m._50000CoinBtn = PriceButton("_50000CoinBtn", st, out m._50000Coin, "_50000Coin");
        m._100000CoinBtn = PriceButton("_100000CoinBtn", st, out m._100000Coin, "_100000Coin");
        m.RemoveAdsBtn = PriceButton("RemoveAdsBtn", st, out m.RemoveAds, "RemoveAds");
        // A null target and method leave this button without a persistent listener.
        m.CloseBtn_PurChasePanel = Button("CloseBtn_PurChasePanel", st, null, null).gameObject;
        // The listener looks up Purchase by name on every click instead of capturing the Purchaser
        // made a few lines above.
        Button("RestoreBtn", st, null, null).GetComponent<Button>().onClick.AddListener(
            () => GameObject.Find("Purchase").GetComponent<Purchaser>().RestorePurchases());
        // This backdrop is stored as a GameObject, while most others are stored as Buttons; the
        // field types differ.
        m.DisableRestore_failed_btn = Button("DisableRestore_failed_btn", c, null, null, false).gameObject;
        m.Restore_failed_panel = Make("Restore_failed_panel", c);
        // Message is the label inside the restore-failed panel.
        m.Message = Label("Message", m.Restore_failed_panel.transform);
        m.CloseBtn_Restore_Failed_PurChasePanel = Button("CloseBtn_Restore_Failed_PurChasePanel", m.Restore_failed_panel.transform, null, null).gameObject;

        // Free chips (rewarded video).
        m.DisableRewardedVideoAdsBtn = Button("DisableRewardedVideoAdsBtn", c, m, "CloseRewardedVideoPanel", false);
        m.RewardedVideoAdsPanel = Make("RewardedVideoAdsPanel", c);
        var r = m.RewardedVideoAdsPanel.transform;
        m.RewardeVideoAvailableText = Label("RewardeVideoAvailableText", r);
        // Dots is a child of the availability text, so moving or hiding the text carries it along.
        Label("Dots", m.RewardeVideoAvailableText.transform);
        // The watch button starts inactive; only a script can make it clickable.
        m.WatchRewardedAdsBtn = Button("WatchRewardedAdsBtn", r, m, "WatchRewardedAds", false).gameObject;
        Button("Close", r, m, "CloseRewardedVideoPanel");

        // Play with Wi-Fi: create or join a table.
        m.CreateJoinPannelDissable = Button("CreateJoinPannelDissable", c, m, "ClickOnDissableCreateJoinPannel", false);
        // CreateJoinPannel is kept as its Image component, so the animator loop below uses its
        // gameObject.
        m.CreateJoinPannel = Make("CreateJoinPannel", c).AddComponent<Image>();
        Button("CreateTable", m.CreateJoinPannel.transform, m, "CreateTable");
        Button("JoinTable", m.CreateJoinPannel.transform, m, "JoinTable");
        // Unlike the other backdrops, this one is stored as a GameObject.
        m.DisableComingSoonPanelbtn = Button("DisableComingSoonPanelbtn", c, m, "close_comingsoon_panel", false).gameObject;
        m.ComingSoonPanel = Make("ComingSoonPanel", c);

        // Leaderboard sign-in prompt, daily bonus, exit dialog.
        m.DissableAuthanticatePannel = Button("DissableAuthanticatePannel", c, m, "ClickonDissableAuthanticatePannel", false);
        m.NotAuthanticateWithLeaderboardPannel = Make("NotAuthanticateWithLeaderboardPannel", c);
        Button("SignIn", m.NotAuthanticateWithLeaderboardPannel.transform, m, "ClickonSignIn");
        Button("Close", m.NotAuthanticateWithLeaderboardPannel.transform, m, "ClickonDissableAuthanticatePannel");
        // DailyRewardDissablePannel and DarkExitPannel are plain inactive objects with no button,
        // so clicking them does nothing.
        m.DailyRewardDissablePannel = Make("DailyRewardDissablePannel", c, false);
        m.DailyRewardPannel = Make("DailyRewardPannel", c);
        Button("Collect", m.DailyRewardPannel.transform, m, "ClickonCollectDailyBonus");
        m.DarkExitPannel = Make("DarkExitPannel", c, false);
        m.ExitPannel = Make("ExitPannel", c);
        Button("Yes", m.ExitPannel.transform, m, "ClickonYes");
        Button("No", m.ExitPannel.transform, m, "ClickonNo");

        // The offline promo picture, and more apps: child 0 holds the list, 1-2 loading, 3 offline, 4 retry.
        m.adImage = Make("adImage", c, false).AddComponent<Image>();
        Button("Close", m.adImage.transform, m, "ClickonCloseButton");
        Button("Download", m.adImage.transform, m, "ClickonDownloadButton");
        m.DissableMoreAppsPannel = Button("DissableMoreAppsPannel", c, m, "DissabletheMoreGamesPannel", false);
        m.MoreGamesPannel = Make("MoreGamesPannel", c, false);
        var mg = m.MoreGamesPannel.transform;
        // The creation order fixes the sibling indices: Scroll (holding MoreContent), Loading,
        // LoadingText, NoConnection, TryAgain, then Close. A child inserted earlier would shift
        // every index after it.
        m.MoreContent = Make("MoreContent", Make("Scroll", mg).transform);
        Make("Loading", mg, false);
        Make("LoadingText", mg, false);
        Make("NoConnection", mg, false);
        Button("TryAgain", mg, m, "ClickOnTryAgain", false);
        Button("Close", mg, m, "DissabletheMoreGamesPannel");
        // The already-installed alert and the install dialog each get an inactive backdrop wired
        // to the same method as their own closing button.
        m.DissaleAlreadyInstallApp = Button("DissaleAlreadyInstallApp", c, m, "DissabletheInstallAppDialog", false);
        m.AppAlreadyInstallAlert = Make("AppAlreadyInstallAlert", c, false);
        Button("Ok", m.AppAlreadyInstallAlert.transform, m, "DissabletheInstallAppDialog");
        m.DissbleInstallApplicationPannel = Button("DissbleInstallApplicationPannel", c, m, "HideInstallApppannel", false);
        m.InstallApplicationPannel = Make("InstallApplicationPannel", c, false);
        Button("Install", m.InstallApplicationPannel.transform, m, "ClickOninstall");
        Button("Cancel", m.InstallApplicationPannel.transform, m, "HideInstallApppannel");
        // AppData is built as a root with a Button, an Image and an AppName label. It is then
        // handed to PlayerLoop.MakePrefab, and the result is what MainGameScript gets.
        var app = Make("AppData");
        app.AddComponent<Button>();
        app.AddComponent<Image>();
        Label("AppName", app.transform);
        m.AppData = PlayerLoop.MakePrefab(app);

        // The loading overlays start inactive.
        m.HUD_panel = Make("HUD_panel", c, false);
        Make("Spinner", m.HUD_panel.transform).AddComponent<HUD_Rotate>().x = -360;
        m.Loading_Screen = Make("Loading_Screen", c, false);

        // The panels' animators start in their closed state.
        foreach (var panel in new GameObject[] { m.SettingPannel, m.CreateJoinPannel.gameObject, m.RewardedVideoAdsPanel, m.Restore_failed_panel,
                     m.NotAuthanticateWithLeaderboardPannel, m.DailyRewardPannel, m.ComingSoonPanel })
            panel.GetComponent<Animator>().Play("SettingPannelDisable");
        // The profile panel and the exit panel share the closed state ProfileScreenDisable.
        m.PLayerProfilePannel.GetComponent<Animator>().Play("ProfileScreenDisable");
        m.ExitPannel.GetComponent<Animator>().Play("ProfileScreenDisable");
        m.InformationScreen.GetComponent<Animator>().Play("InfoScreenDisable");
        m.Store.GetComponent<Animator>().Play("PurchasePannelDissableAnimation");
    }

    /// <summary>
    /// Labels start with no text, so show lists them without a quoted string until a script writes
    /// one.
    /// </summary>
    static Text Label(string name, Transform parent) => Make(name, parent).AddComponent<Text>();

    /// <summary>A button with the editor's OnClick wiring to a public method of the menu (none: wired by code).</summary>
    static Button Button(string name, Transform parent, MainGameScript target, string method, bool active = true)
    {
        var b = Make(name, parent, active).AddComponent<Button>();
        // The Image is added after the Button.
        b.gameObject.AddComponent<Image>();
        // A null method leaves the button for code to wire. The target is then unused and may be
        // null.
        if (method != null) b.onClick.AddPersistentListener(target, method);
        return b;
    }

    static GameObject PriceButton(string name, Transform parent, out Text price, string priceName)
    {
        var b = Button(name, parent, null, null);
        // The price label is a child of the button, reachable as, for example,
        // Canvas/Store/_5000CoinBtn/_5000Coin.
        price = Label(priceName, b.transform);
        return b.gameObject;
    }

    static Image[] Images(string name, Transform parent, int count)
    {
        var images = new Image[count];
        // Each child is named from its index, for example Star0, Star1, Star2.
        for (int i = 0; i < count; i++) images[i] = Make(name + i, parent).AddComponent<Image>();
        return images;
    }
}
