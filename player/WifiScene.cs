// Scene 3, the Wi-Fi game: CanvasManager with WIFIMUltiplayerHandle and the Canvas it drives (the
// children the scripts reach by index: 16 PlayerTable, 17 and 18 the team sockets, 25 the join
// panel, 28 the game panel, 29 the pot; panels that move themselves last sit after 29), the
// CaptainMess object (the lobby, with its manager CaptainsMessNetworkManager at the root) and the
// Listner object (ExampleListener), both inactive until hosting or joining. The network prefabs are
// registered by name: the players, the session, the card containers, the 108 cards of the three
// decks, the 13 back cards and the table's shared pieces; the lobby row Player_Info is a plain prefab.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Hands the whole build to WifiParts.Build.
    /// </summary>
    static void BuildWifiMultiplayer() => WifiParts.Build();
}

/// <summary>
/// Builds the scene's canvas, lobby and network objects in a fixed order. Every helper reaches the
/// handle through the static h, so h has to be set before any Btn, Alert or HelpPanel call.
/// </summary>
static class WifiParts
{
    /// <summary>
    /// Every Btn call registers its persistent listener on this handle. Build assigns it before the
    /// first button is made, and Network later fills in the handle's lobby fields.
    /// </summary>
    static WIFIMUltiplayerHandle h;
    /// <summary>
    /// The suit order drives the deck card names, the trump sprites and the socket animation names.
    /// Deck 1 is built suit by suit in this order, which the 13-card slicing into s.All depends on.
    /// </summary>
    static readonly string[] Suits = { "c", "f", "k", "l" };

    public static void Build()
    {
        var manager = Scenes.Make("CanvasManager");
        // The handle goes on CanvasManager before any canvas child exists, because Btn needs h
        // from the very first button.
        h = manager.AddComponent<WIFIMUltiplayerHandle>();
        h.ButtonClick = manager.AddComponent<AudioSource>();
        h.ButtonClick.clip = new AudioClip { name = "ButtonClick" };
        var canvas = Scenes.Make("Canvas");
        canvas.AddComponent<Canvas>();
        // Each Make under c appends one child, so the order of the statements below decides every
        // canvas child index.
        var c = canvas.transform;

        // 0-15: the host's screen: decks, mode panel, table information.
        h.Title = Scenes.Make("Title", c);
        // Btn returns the Button, and .gameObject is taken for the handle fields typed as
        // GameObject.
        h.BackBtn = Btn("BackBtn", c, "ClickOnBackBtn").gameObject;
        h.GetChips = Btn("GetChips", c, "ClickOnGetChips").gameObject;
        h.HelpBtn = Btn("HelpBtn", c, "ClickonShowHelpButton").gameObject;
        h.RateBtn = Btn("RateBtn", c, "ClickOnRateUs").gameObject;
        h.ShareBtn = Btn("ShareBtn", c, "ClickOnShare").gameObject;
        h.SoundButton = Btn("SoundButton", c, "ClickOnSound");
        // The sound button is kept twice: once as a Button and once as its GameObject.
        h.SoundOnOffBtn = h.SoundButton.gameObject;
        Img("Icon", h.SoundButton.transform);
        h.SelectTableButton = Btn("SelectTableButton", c, "ClickonSelectTableButton");
        h.ShowTablwPricetext = Label("Price", h.SelectTableButton.transform);
        h.JoinBtn = Btn("JoinBtn", c, "JoinTable");
        h.Dock1 = Btn("Dock1", c, "clickonFirstDock");
        h.Dock2 = Btn("Dock2", c, "clickonSecoundDock");
        h.Dock3 = Btn("Dock3", c, "clickonThirdDock");
        // Passing false creates this backdrop button inactive.
        h.PannelDissableButton = Btn("PannelDissableButton", c, "ClickOnPannelDissableButton", false);
        h.GameModePannel = Scenes.Make("GameModePannel", c);
        h.KatteMode = Btn("KatteMode", h.GameModePannel.transform, "ClickonKatteMode");
        h.HideMode = Btn("HideMode", h.GameModePannel.transform, "ClickonHideMode");
        h.TableInformationPannelDissable = Btn("TableInformationPannelDissable", c, "ClickOnTableInfoDissable", false);
        h.TableInformationPannel = Scenes.Make("TableInformationPannel", c);
        var info = h.TableInformationPannel.transform;
        h.HostNameText = Scenes.Make("HostNameText", info);
        // Unlike Label, the Text is added in a separate step so the bare GameObject can also be
        // stored.
        h.HostName = h.HostNameText.AddComponent<Text>();
        h.TablePrice = Label("TablePrice", info);
        h.TotalDeck = Label("TotalDeck", info);
        h.GameModeText = Label("GameModeText", info);
        h.TotalPlayerText = Label("TotalPlayerText", info);
        // The CreateTable button is not stored; it acts only through its persistent listener.
        Btn("CreateTable", info, "ClickOnCreateTable");

        // 16: the lobby, opened by the local player's OnStartLocalPlayer.
        h.PlayerTablePanel = PlayerTable(c);
        // 17, 18: the two teams' sockets (tens by suit, hands), shown when the game starts.
        Socket("PlayerSocket", c);
        // Both sockets come right after PlayerTable, which puts them at children 17 and 18.
        Socket("EnemySocket", c);

        // 19-27: stake choice, stars, turn and trump signs, the join panel (25).
        h.TablePannelDisable = Btn("TablePannelDisable", c, "Close_TablePricePannel", false);
        // The stake panel is child 20, after its inactive backdrop at 19.
        h.SelectTablePannel = Scenes.Make("SelectTablePannel", c);
        // The six stakes line up index by index with the buttons built from them.
        h.tablePrice = new[] { 100, 500, 1000, 2500, 5000, 10000 };
        // The Select index becomes the persistent argument, so Price500 calls SelectTable(1). Each
        // button's children are Amount 0, Label 1, then Selected 2 and Lock 3, both hidden.
        h.tablePriceButton = h.tablePrice.Select((price, i) =>
        {
            var b = Btn("Price" + price, h.SelectTablePannel.transform, "SelectTable", true, i);
            Label("Amount", b.transform).text = price.ToString();
            Scenes.Make("Label", b.transform);
            Scenes.Make("Selected", b.transform, false);
            Scenes.Make("Lock", b.transform, false);
            return b;
        }).ToArray();
        var stars = Scenes.Make("Stars", c);
        // Five star images, Star0 to Star4, each with a sprite of its own name.
        h.Star = Enumerable.Range(0, 5).Select(i => Img("Star" + i, stars.transform)).ToArray();
        Scenes.Make("Turn", Scenes.Make("MyTurn", c).transform, false);
        Img("Symbol", Scenes.Make("HakamPopup", c).transform);
        Scenes.Make("TimeForHukam", c);
        h.JoinPanel = Scenes.Make("JoinPanel", c);
        Label("Searching", h.JoinPanel.transform).text = "Looking for a table...";
        Btn("Close", h.JoinPanel.transform, "ClickOnDisableJoinPanel");
        Scenes.Make("MindiCoat", c);
        Img("ResultTextImage", c);
        // JoinPanel is deactivated only after its children are built, and it stays at index 25.
        h.JoinPanel.SetActive(false);

        // 28, 29: the game's panel and the pot, shown when the game starts.
        Scenes.Make("GamePanel", c, false);
        // CoinPanel is child 29 and starts inactive, with its Pot label inside.
        Label("Pot", Scenes.Make("CoinPanel", c, false).transform);
        // Each Make above must land where the scripts expect it. For example, one extra child
        // added between 19 and 25 pushes JoinPanel to 26, GetChild(25) then returns TimeForHukam,
        // and the build throws.
        foreach (var (index, name) in new[] { (16, "PlayerTable"), (17, "PlayerSocket"), (18, "EnemySocket"), (25, "JoinPanel"), (28, "GamePanel"), (29, "CoinPanel") })
            if (c.GetChild(index).name != name) throw new InvalidOperationException("Canvas child " + index + " must be " + name);

        // 30 on: what the scripts find by name or move last.
        Label("MindiText", c);
        // The result panel holds a Result child that starts inactive.
        Scenes.Make("Result", Scenes.Make("ShowResultPannel", c).transform, false);
        HelpPanel(c);
        (h.DisableNotEnoughCoinPanelBtn, h.NotEnoughCoinPanel) = Alert("NotEnoughCoinPanel", c, "ClickOnDisableNotEnoughCoinPanel", "Not enough coins for this table.");
        (h.DisableFillFullLobbyAlertPanelBtn, h.FillFullLobbyAlertPanel) = Alert("FillFullLobbyAlertPanel", c, "ClickOnDisableFullLobbyAlert", "Fill the lobby first.");
        (h.DisablePatnerSelectAlertPanelBtn, h.PatnerSelectPanel) = Alert("PatnerSelectPanel", c, "ClickOnDisableSelectPatnerAlert", "Select your partner first.");
        (h.DisableMaxAIplayerAddedPanelBtn, h.MaxAIplayerAddedPanel) = Alert("MaxAIplayerAddedPanel", c, null, "No more computer players fit.");
        (h.DisableOnePlayerNotEnoughCoinPanel, h.OnePlayerNotEnoughCoinPanel) = Alert("OnePlayerNotEnoughCoinPanel", c, null, "A player has not enough coins.");
        (h.DisableConnectionLostPanel, h.ConnectionLostPanel) = Alert("ConnectionLostPanel", c, "ClickOnConnectionOkay", "Connection lost.");
        // The backdrop is made before its panel, so it sits just below the panel in child order.
        h.DisableRewardedVideoAdsBtn = Btn("DisableRewardedVideoAdsBtn", c, "CloseRewardedVideoPanel", false);
        h.RewardedVideoAdsPanel = Scenes.Make("RewardedVideoAdsPanel", c);
        h.RewardeVideoAvailableText = Label("RewardeVideoAvailableText", h.RewardedVideoAdsPanel.transform);
        Label("Dots", h.RewardeVideoAvailableText.transform);
        // The watch button starts inactive.
        h.WatchRewardedAdsBtn = Btn("WatchRewardedAdsBtn", h.RewardedVideoAdsPanel.transform, "WatchRewardedAds", false).gameObject;
        Btn("Close", h.RewardedVideoAdsPanel.transform, "CloseRewardedVideoPanel");
        h.PopScreenDisable = Btn("PopScreenDisable", c, "ClickOnDisableExitPanel", false).gameObject;
        h.ExitPanel = Scenes.Make("ExitPanel", c);
        var exit = h.ExitPanel.transform;
        // Only the switch's Image is stored, meaning the one Btn added, not the Button itself.
        h.SoundSwitch = Btn("SoundSwitch", exit, "ClickOnSoundOnOff").GetComponent<Image>();
        Scenes.Make("Knob", h.SoundSwitch.transform);
        h.VibrationSwitch = Btn("VibrationSwitch", exit, "ClickOnVibrationOnOff").GetComponent<Image>();
        Scenes.Make("Knob", h.VibrationSwitch.transform);
        Btn("Help", exit, "ClickOnHelpBtn");
        Btn("Exit", exit, "ClickOnExitLobby");
        Btn("Close", exit, "ClickOnDisableExitPanel");
        h.InforMationScreen = Scenes.Make("InforMationScreen", c);
        Btn("Close", h.InforMationScreen.transform, "ClickOnDisableHelpScree");
        h.HUD_panel = Scenes.Make("HUD_panel", c, false);
        // Adds HUD_Rotate to the spinner with x set to -360.
        Scenes.Make("Spinner", h.HUD_panel.transform).AddComponent<HUD_Rotate>().x = -360;
        h.Loading_Screen = Scenes.Make("Loading_Screen", c, false);
        h.Soundon = new Sprite("Soundon");
        h.Soundof = new Sprite("Soundof");
        h.SwitchOn = new Sprite("SwitchOn");
        h.SwitchOff = new Sprite("SwitchOff");

        // The panels' animators start in their closed state.
        foreach (var panel in new[] { h.NotEnoughCoinPanel, h.FillFullLobbyAlertPanel, h.PatnerSelectPanel, h.MaxAIplayerAddedPanel,
                     h.OnePlayerNotEnoughCoinPanel, h.ConnectionLostPanel, h.RewardedVideoAdsPanel, h.TableInformationPannel })
            panel.GetComponent<Animator>().Play("SettingPannelDisable");
        // The exit and stake panels share the PopScreenDisable state, while the help screen and
        // the mode panel each use a different closed state.
        h.ExitPanel.GetComponent<Animator>().Play("PopScreenDisable");
        h.SelectTablePannel.GetComponent<Animator>().Play("PopScreenDisable");
        h.InforMationScreen.GetComponent<Animator>().Play("InfoScreenDisable");
        h.GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation");

        // Network runs last because it fills more of the handle's fields and uses the deck helpers
        // below.
        Network();
    }

    // ---- the lobby panel (Canvas child 16) ----

    static GameObject PlayerTable(Transform canvas)
    {
        // Inner children come out in this order: 0 TableName, 1 PlayerListScroll, 2 Title, 3
        // Frame, 4 ReadyBtn, 5 TablePrice, 6 PlayersCount, 7 Close, 8 PartnerSelection, 9
        // AddComputerPlayer, 10 PartnerHint, 11 ComputerHint.
        var table = Scenes.Make("PlayerTable", canvas);
        var inner = Scenes.Make("PlayerTable_Inner", table.transform).transform;
        Img("TableName", inner);
        Scenes.Make("Content", Scenes.Make("Viewport", Scenes.Make("PlayerListScroll", inner).transform).transform);
        Label("Title", inner).text = "Players";
        Scenes.Make("Frame", inner);
        // A null method adds no persistent listener, so ReadyBtn and Close only act once the
        // scripts wire them.
        Btn("ReadyBtn", inner, null);
        Label("Amount", Scenes.Make("TablePrice", inner).transform);
        Label("Count", Scenes.Make("PlayersCount", inner).transform);
        Btn("Close", inner, null);
        Btn("PartnerSelection", inner, null, false);
        // This button starts inactive but already calls ClickOnAddAIPlayer.
        Btn("AddComputerPlayer", inner, "ClickOnAddAIPlayer", false);
        Label("PartnerHint", inner).text = "Pick your partner";
        // Label has no active flag, so each hint is hidden by index right after it is created: 10
        // is PartnerHint and 11 is ComputerHint.
        inner.GetChild(10).gameObject.SetActive(false);
        Label("ComputerHint", inner).text = "Add a computer player";
        inner.GetChild(11).gameObject.SetActive(false);
        // The whole lobby starts hidden, and the returned object becomes h.PlayerTablePanel.
        table.SetActive(false);
        return table;
    }

    static void Socket(string name, Transform canvas)
    {
        // The socket starts inactive.
        var socket = Scenes.Make(name, canvas, false);
        // Each of the five children Kali, Chatti, Lali, Fali and Hands holds a Value with a Count
        // text starting at "0".
        foreach (var suit in new[] { "Kali", "Chatti", "Lali", "Fali", "Hands" })
            Label("Count", Scenes.Make("Value", Scenes.Make(suit, socket.transform).transform).transform).text = "0";
    }

    static void HelpPanel(Transform canvas)
    {
        h.WifiHelpPannel = Scenes.Make("WifiHelpPannel", canvas);
        var help = h.WifiHelpPannel.transform;
        h.Girl = Img("Girl", help);
        h.PopUpMassage = Img("PopUpMassage", help);
        Img("Page", h.PopUpMassage.transform);
        h.Content = Scenes.Make("Content", help);
        // Five help page sprites, HelpPage0 to HelpPage4.
        h.MassageImage = Enumerable.Range(0, 5).Select(i => new Sprite("HelpPage" + i)).ToList();
        h.PreviousButton = Btn("PreviousButton", help, "ClickOnpreviousButton");
        h.NextButton = Btn("NextButton", help, "ClickonNextButton");
        h.SkipButton = Btn("SkipButton", help, "ClickonSkipButton");
        // Two sprites, Skip and Done, are stored for the help panel.
        h.Skip = new Sprite("Skip");
        h.Done = new Sprite("Done");
    }

    /// <summary>
    /// Makes an inactive backdrop named "Disable"+name, then the panel with its message. With a
    /// null close there is no listener and no Ok button; for example, MaxAIplayerAddedPanel gets a
    /// backdrop without a listener and a panel holding only its Message.
    /// </summary>
    static (GameObject backdrop, GameObject panel) Alert(string name, Transform canvas, string close, string message)
    {
        var backdrop = Btn("Disable" + name, canvas, close, false).gameObject;
        var panel = Scenes.Make(name, canvas);
        Label("Message", panel.transform).text = message;
        if (close != null) Btn("Ok", panel.transform, close);
        return (backdrop, panel);
    }

    // ---- the network side: lobby, listener, prefabs ----

    static void Network()
    {
        // The network manager sits on a root object of its own, and the lobby holds a reference to
        // it.
        var managerObject = Scenes.Make("CaptainsMessNetworkManager");
        var mess = Scenes.Make("CaptainMess", null, false).AddComponent<CaptainsMess>();
        mess.networkManager = managerObject.AddComponent<CaptainsMessNetworkManager>();
        h.CaptainMess = mess.gameObject;
        h.CM_Network = mess;
        // The listener starts inactive and keeps a reference to the lobby.
        var listener = Scenes.Make("Listner", null, false).AddComponent<ExampleListener>();
        h.Listner = listener.gameObject;
        listener.mess = mess;

        // Both the human and the computer player prefabs share this one lobby row prefab.
        var rowPrefab = LobbyRow();
        var player = Player("ExamplePlayer", rowPrefab);
        mess.playerPrefab = player;
        mess.AIPlayerPrefab = Player("ExampleAIPlayer", rowPrefab);
        string[] names = { "Aarav", "Vivaan", "Aditya", "Vihaan", "Arjun", "Sai", "Reyansh", "Ayaan", "Krishna", "Ishaan",
                           "Diya", "Saanvi", "Ananya", "Aadhya", "Pari", "Anika", "Navya", "Myra", "Sara", "Riya" };
        // The 20 names become entries such as "Aarav (computer)", kept at the same index as their
        // portraits.
        mess.AIPlayerName = names.Select(n => n + " (computer)").ToArray();
        // Portraits are named Computer0 to Computer19 by index, so each one matches the name at
        // the same position.
        mess.AIPlayerImage = names.Select((n, i) => Portrait("Computer" + i)).ToArray();

        // The session: child 0 is the status line that the countdown shows and hides.
        var session = Scenes.Make("ExampleGameSession");
        // The session gets a NetworkIdentity and is registered as a prefab later through
        // listener.GameSessionPrefab.
        var s = session.AddComponent<ExampleGameSession>();
        session.AddComponent<NetworkIdentity>();
        // Status is created first, which makes it child 0 of the session.
        s.gameStateField = Label("Status", session.transform);
        s.gameRulesField = Label("Rules", session.transform);
        s.gameRulesField.text = "Follow suit; the team that takes the most tens wins.";
        // The rules text is child 1 and starts hidden.
        s.gameRulesField.gameObject.SetActive(false);
        s.CoinSound = session.AddComponent<AudioSource>();
        s.CoinSound.clip = new AudioClip { name = "CoinSound" };
        s.WinnigScreenSound = session.AddComponent<AudioSource>();
        s.WinnigScreenSound.clip = new AudioClip { name = "WinningSound" };
        s.BackCardSprite = new Sprite("BackCard");
        // The names run Coin4Animation1 to 4 and Coin6Animation1 to 6.
        s.Coin4Animation = Enumerable.Range(1, 4).Select(i => "Coin4Animation" + i).ToArray();
        s.Coin6Animation = Enumerable.Range(1, 6).Select(i => "Coin6Animation" + i).ToArray();

        // The card containers and cards: deck 1 has all 52 cards, decks 2 and 3 the ranks 7-13.
        var cards = Scenes.Make("Cards (2)");
        // The Deck1 to Deck3 children are empty containers, and the card prefabs are built
        // separately by Deck.
        cards.AddComponent<NetworkIdentity>();
        for (int d = 0; d < 3; d++) Scenes.Make("Deck" + (d + 1), cards.transform);
        // Deck 1 gives 4 suits × 13 ranks = 52 cards. Decks 2 and 3 each give 4 × 7 (ranks 7-13) =
        // 28, for 108 in all.
        listener.Deck1 = Deck(0, 1);
        listener.Deck2 = Deck(1, 7);
        listener.Deck3 = Deck(2, 7);
        // Slices deck 1 into four runs of 13, one per suit in Suits order: All[0] holds c01 to
        // c13, All[1] the f cards, and so on.
        s.All = Enumerable.Range(0, 4).Select(i => new ExampleGameSession.AllColors { Allcards = listener.Deck1.Skip(13 * i).Take(13).ToArray() }).ToArray();
        var backs = Scenes.Make("AllBackCards");
        backs.AddComponent<NetworkIdentity>();
        // Thirteen back cards named "1" to "13", all tagged "Back" and all using the BackCard
        // sprite.
        listener.BackCardPrefabs = Enumerable.Range(1, 13).Select(i => Card(i.ToString(), "Back", "BackCard")).ToArray();
        // The containers are registered only after all their children have been made.
        listener.CardsPrefab = Prefab(cards);
        listener.AllBackCardsPrefab = Prefab(backs);
        listener.Middle_backCardPrefab = Card("Middle_backCard", "Untagged", "BackCard");
        listener.backCardPrefab = Card("backCard", "Untagged", "BackCard");
        listener.WinningScreenPrefab = Prefab(WinningScreen());
        listener.GameSessionPrefab = Prefab(session);

        // The table's artwork and the stake coins flying to the pot.
        listener.tableType = Scenes.Make("TableType", null, false);
        // The table artwork object starts inactive and has a SpriteRenderer.
        listener.tableType.AddComponent<SpriteRenderer>();
        var coins = Scenes.Make("Coins");
        // Inactive coin images: Coin4_0 to Coin4_3, then Coin6_0 to Coin6_5.
        listener.Coins4 = Enumerable.Range(0, 4).Select(i => Img("Coin4_" + i, coins.transform, false)).ToArray();
        listener.Coins6 = Enumerable.Range(0, 6).Select(i => Img("Coin6_" + i, coins.transform, false)).ToArray();
    }

    /// <summary>
    /// Every networked object passes through here to become a prefab and then be registered.
    /// LobbyRow uses only MakePrefab.
    /// </summary>
    static GameObject Prefab(GameObject go)
    {
        PlayerLoop.MakePrefab(go);
        NetworkLoop.RegisterPrefab(go);
        return go;
    }

    /// <summary>
    /// Emits cards suit by suit, and rank by rank within each suit. For example, Deck(1, 7) with
    /// suit "k" and rank 12 gives the name "k12 d1", the tag "12" and the sprite "k12".
    /// </summary>
    static GameObject[] Deck(int deck, int lowestRank)
    {
        var list = new List<GameObject>();
        foreach (var suit in Suits)
            for (int rank = lowestRank; rank <= 13; rank++)
            {
                var card = Card(suit + rank.ToString("00") + " d" + deck, rank.ToString(), suit + rank.ToString("00"));
                // Every card prefab starts at (0, 10, 0).
                card.transform.position = new Vector3(0, 10, 0);
                // All cards share the single CardClips controller.
                card.GetComponent<Animator>().runtimeAnimatorController = CardClips;
                list.Add(card);
            }
        return list.ToArray();
    }

    /// <summary>Where the cards' clips end: "cardN" in the hand's slot N (the row at y -3.5), a seat's
    /// pick clip at that seat's place on the table (the default seat's clip is the right one's).</summary>
    static readonly RuntimeAnimatorController CardClips = MakeCardClips();

    /// <summary>
    /// Fills one controller's lastFrames with each clip's end position. For "cardN" the x is (N -
    /// 7) * 0.4, so card1 ends at -2.4, card7 at 0 and card13 at 2.4, all at y -3.5. The z is -N *
    /// 0.01, so later slots get a lower z. The seat pick clips all end at z -1. PositionOfCards[i]
    /// in Player lands on the same x and y as "card"+(i+1).
    /// </summary>
    static RuntimeAnimatorController MakeCardClips()
    {
        var clips = new RuntimeAnimatorController { name = "CardClips" };
        for (int n = 1; n <= 13; n++) clips.lastFrames["card" + n] = new Vector3((n - 7) * 0.4f, -3.5f, -n * 0.01f);
        foreach (var (state, x, y) in new[] { ("LeftPickCardAnimation", -1.5f, 0f), ("UpPickCardAnimation", 0f, 1.5f), ("RightPickCardAnimation", 1.5f, 0f),
                     ("6playerleftcarduttar", -1.5f, -0.5f), ("6PlayerLeftUpcarduttar", -1f, 1f), ("6PlayerRightUpcarduttar", 1f, 1f), ("6PlayerRightCarduttar", 1.5f, -0.5f) })
            clips.lastFrames[state] = new Vector3(x, y, -1f);
        return clips;
    }

    /// <summary>
    /// Each card gets a sprite, a disabled BoxCollider2D, an Animator and a NetworkIdentity, and is
    /// then registered through Prefab.
    /// </summary>
    static GameObject Card(string name, string tag, string sprite)
    {
        var card = Scenes.Make(name);
        card.tag = tag;
        card.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite);
        card.AddComponent<BoxCollider2D>().enabled = false;
        card.AddComponent<Animator>();
        card.AddComponent<NetworkIdentity>();
        return Prefab(card);
    }

    static Sprite Portrait(string name)
    {
        // An 8×8 texture named after the portrait, cut over its full area with the pivot at its
        // centre.
        var texture = new Texture2D(8, 8) { name = name };
        return Sprite.Create(texture, new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f));
    }

    /// <summary>A lobby row: 0 portrait, 1 name, 2 ready label, 3 separator, 4 partner mark, 5 partner button.</summary>
    static GameObject LobbyRow()
    {
        // Children come out in the order set by the summary: Frame, Name, Ready, Separator,
        // Partner, SelectPartner.
        var row = Scenes.Make("Player_Info");
        Img("Avatar", Scenes.Make("Frame", row.transform).transform);
        Label("Name", row.transform);
        Label("State", Scenes.Make("Ready", row.transform).transform);
        Scenes.Make("Separator", row.transform);
        Img("Partner", row.transform);
        Btn("SelectPartner", row.transform, null);
        // The row becomes a prefab but is not registered with NetworkLoop.
        PlayerLoop.MakePrefab(row);
        return row;
    }

    /// <summary>A networked player at the table: 0-3 seat frames, 4 portrait, 5 turn mark, 6 name, 7 the Taj badge.</summary>
    static CaptainsMessPlayer Player(string name, GameObject row)
    {
        var go = Scenes.Make(name);
        var p = go.AddComponent<ExamplePlayerScript>();
        go.AddComponent<NetworkIdentity>();
        var t = go.transform;
        // Four inactive frames that alternate: 0 and 2 are PartnerFrame, 1 and 3 are EnemyFrame.
        for (int i = 0; i < 4; i++) Scenes.Make(i % 2 == 0 ? "PartnerFrame" : "EnemyFrame", t, false);
        Img("Avatar", Scenes.Make("Portrait", t).transform);
        Scenes.Make("Turn", t);
        p.nameField = Label("Name", t);
        Scenes.Make("Taj", t, false);
        foreach (var sound in new[] { "HakamPopUpSound", "ShuffleCard", "Mindi_Sound", "PLayerGetMindi", "EnmyGetMindi" })
        {
            // All five audio sources go on the same player object.
            var audio = go.AddComponent<AudioSource>();
            audio.clip = new AudioClip { name = sound };
            // Each sound name must be a public field of ExamplePlayerScript. Otherwise GetField
            // returns null and SetValue throws.
            typeof(ExamplePlayerScript).GetField(sound).SetValue(p, audio);
        }
        p.Player_Info = row;
        p.img = new Sprite("DefaultAvatar");
        p.OurPartner = new Sprite("OurPartner");
        p.Enemypartner = new Sprite("EnemyPartner");
        p.Uncheck = new Sprite("Uncheck");
        p.Readybtn_ForServer = new Sprite("ReadyHost");
        // Each of these arrays holds two sprites, at index 0 and 1.
        p.ReadySprite_Server = new[] { new Sprite("ReadyHost"), new Sprite("ReadyHostOn") };
        p.ReadySprite = new[] { new Sprite("Ready"), new Sprite("ReadyOn") };
        p.YouWon = new Sprite("YouWon");
        p.YouLose = new Sprite("YouLose");
        // Trump sprites follow the Suits order: Trumpc, Trumpf, Trumpk, Trumpl.
        p.HakamSymbol = Suits.Select(x => new Sprite("Trump" + x)).ToArray();
        // Three entries, "1 deck", "2 decks" and "3 decks", each holding a Hide sprite at 0 and a
        // Katte sprite at 1.
        p.T_Name = Enumerable.Range(1, 3).Select(d => new ExamplePlayerScript.TableName
        {
            TableType = d + " deck" + (d > 1 ? "s" : ""),
            Table_Name = new[] { new Sprite("Table" + d + "Hide"), new Sprite("Table" + d + "Katte") }
        }).ToArray();
        // Slot i sits at x = (i - 6) * 0.4, so slot 0 is at -2.4 and slot 12 at 2.4.
        p.PositionOfCards = Enumerable.Range(0, 13).Select(i => new Vector3((i - 6) * 0.4f, -3.5f, -i * 0.01f)).ToArray();
        // Four seat offsets, with index 0 being the player's own seat.
        p.PLayerPosition4 = new[] { new Vector3(0, 60, 0), new Vector3(90, 0, 0), new Vector3(0, -90, 0), new Vector3(-90, 0, 0) };
        // The min and max fields hold the same array object, so writing an element through one
        // field changes the other as well.
        p.AnchorMIn4 = p.AnchorMax4 = new[] { new Vector2(0.5f, 0), new Vector2(0, 0.5f), new Vector2(0.5f, 1), new Vector2(1, 0.5f) };
        p.PLayerPosition6 = p.PLayerPosition6_Mitab = new[] { new Vector3(0, 60, 0), new Vector3(90, -60, 0), new Vector3(90, 60, 0),
            new Vector3(0, -90, 0), new Vector3(-90, 60, 0), new Vector3(-90, -60, 0) };
        p.AnchorMIn6 = p.AnchorMax6 = new[] { new Vector2(0.5f, 0), new Vector2(0, 0.3f), new Vector2(0, 0.7f), new Vector2(0.5f, 1),
            new Vector2(1, 0.7f), new Vector2(1, 0.3f) };
        // Only the seats other than "Me" get letters.
        p.posCharacter_4 = new[] { "L", "U", "R" };
        p.posCharacter_6 = new[] { "L", "LU", "U", "RU", "R" };
        string[] seats4 = { "Me", "Left", "Up", "Right" }, seats6 = { "Me", "Left", "LeftUp", "Up", "RightUp", "Right" };
        p.HighestAnimationName4_Normal = p.HighestAnimationName4_Mitab = seats4.Select(x => x + "HighestCard").ToArray();
        p.HighestAnimationName6_Normal = p.HighestAnimationName6_Mitab = seats6.Select(x => x + "HighestCard").ToArray();
        p.HighestAnimationDissableName4_Normal = p.HighestAnimationDissableName4_Mitab = seats4.Select(x => x + "HighestCardDisable").ToArray();
        p.HighestAnimationDissableName6_Normal = p.HighestAnimationDissableName6_Mitab = seats6.Select(x => x + "HighestCardDisable").ToArray();
        // Skip(1) drops "Me", which gives LeftShuffle, UpShuffle and RightShuffle.
        p.Playershuffle4 = seats4.Skip(1).Select(x => x + "Shuffle").ToArray();
        p.Playershuffle6 = seats6.Skip(1).Select(x => x + "Shuffle").ToArray();
        // Gives six names: Left, LeftUp, Up, RightUp, Right, then Me, each with "HideTrump" added,
        // so Me comes last.
        p.HideHakamCardAnimation = seats6.Skip(1).Append("Me").Select(x => x + "HideTrump").ToArray();
        // One name per suit in Suits order, such as OurSocketc.
        p.OurSocketCardAnimation = Suits.Select(x => "OurSocket" + x).ToArray();
        p.EnemySocketCardAnimation = Suits.Select(x => "EnemySocket" + x).ToArray();
        // The player is registered only after all of its children and fields are set.
        Prefab(go);
        return p;
    }

    /// <summary>0 the 4-player layout (winners' portraits in 2-3, losers' in 4-5), 1 the 6-player layout (3-5, 6-8), 2 exit,
    /// 3 play again, 4-5 the winners' and the losers' tens by suit, 6-7 their totals.</summary>
    static GameObject WinningScreen()
    {
        // Root children come out as the summary lists them: FourPlayers, SixPlayers, Exit,
        // PlayAgain, WinnersTens, LosersTens, WinnersTotal, LosersTotal.
        var screen = Scenes.Make("WinningScreen");
        screen.AddComponent<NetworkIdentity>();
        var t = screen.transform;
        var four = Scenes.Make("FourPlayers", t).transform;
        Img("Result", four);
        Label("Title", four);
        // i % 2 numbers each group: Winner0 and Winner1 become children 2-3, Loser0 and Loser1
        // children 4-5.
        for (int i = 0; i < 4; i++) Img("Avatar", Scenes.Make((i < 2 ? "Winner" : "Loser") + i % 2, four).transform);
        var six = Scenes.Make("SixPlayers", t).transform;
        Img("Result", six);
        Label("Title", six);
        Scenes.Make("Frame", six);
        // After Result, Title and Frame, the winners sit at children 3-5 and the losers at 6-8.
        for (int i = 0; i < 6; i++) Img("Avatar", Scenes.Make((i < 3 ? "Winner" : "Loser") + i % 3, six).transform);
        Btn("Exit", t, null);
        Btn("PlayAgain", t, null, false);
        foreach (var team in new[] { "WinnersTens", "LosersTens" })
        {
            var tens = Scenes.Make(team, t).transform;
            // These suits come in the order Chatti, Kali, Fali, Lali, which differs from Socket's
            // Kali, Chatti, Lali, Fali.
            foreach (var suit in new[] { "Chatti", "Kali", "Fali", "Lali" })
                Label("Count", Scenes.Make("Value", Scenes.Make(suit, tens).transform).transform).text = "0";
        }
        Label("WinnersTotal", t);
        Label("LosersTotal", t);
        // The screen starts in its closed animation state.
        screen.GetComponent<Animator>().Play("WinningScreenDisableAnimation");
        return screen;
    }

    // ---- parts ----

    static Text Label(string name, Transform parent) => Scenes.Make(name, parent).AddComponent<Text>();

    static Image Img(string name, Transform parent, bool active = true)
    {
        // Each image gets a sprite named after its object.
        var image = Scenes.Make(name, parent, active).AddComponent<Image>();
        image.sprite = new Sprite(name);
        return image;
    }

    /// <summary>A button with the editor's OnClick wiring to a public method of WIFIMUltiplayerHandle (none: wired by the scripts).</summary>
    static Button Btn(string name, Transform parent, string method, bool active = true, object arg = null)
    {
        // The Image is added next to the Button. arg becomes the persistent call's argument, and a
        // null method leaves the button unwired.
        var b = Scenes.Make(name, parent, active).AddComponent<Button>();
        b.gameObject.AddComponent<Image>();
        if (method != null) b.onClick.AddPersistentListener(h, method, arg);
        return b;
    }
}
