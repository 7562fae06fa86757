// Scene 2, the game against the computer: the object "Cards" carrying CardShuffle, the card objects
// (one deck, two decks and three decks share their objects, as the Wi-Fi game's AssignDeck builds
// them), the face-down cards of Hide mode, the draw, the UI under "Canvas" with its buttons wired as
// the editor's OnClick would hold them, and the arrays whose lengths and values the scripts index.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Index 0 is unused, so a rank number from 1 to 13 indexes its label directly: 1 gives "2", 10
    /// gives "J", 13 gives "A".
    /// </summary>
    static readonly string[] Ranks = { "", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A" };
    /// <summary>
    /// Suit letters map to the names used in card sprite names.
    /// </summary>
    static readonly Dictionary<char, string> Suits = new Dictionary<char, string> { { 'c', "Chatti" }, { 'f', "Fali" }, { 'k', "Kali" }, { 'l', "Lali" } };
    /// <summary>
    /// Every card is placed at y 10, above the roughly -5..5 the camera shows.
    /// </summary>
    static readonly Vector3 OffTable = new Vector3(0f, 10f, 0f);

    static void BuildSinglePlayer()
    {
        // Cards holds the CardShuffle, and cs collects every reference and array it reads.
        var cardsGo = Make("Cards");
        var cs = cardsGo.AddComponent<CardShuffle>();

        // ---- cards: deck 0 whole, decks 1 and 2 ranks 7-13 less the 8s the Wi-Fi game leaves out ----
        var deck = Make("Deck").transform;
        // decks[d] holds the cards of deck d. Decks 1 and 2 start at rank 7.
        var decks = new List<GameObject>[3];
        for (int d = 0; d < 3; d++)
        {
            decks[d] = new List<GameObject>();
            foreach (var suit in "cfkl")
                for (int rank = d == 0 ? 1 : 7; rank <= 13; rank++)
                {
                    // The name carries the suit letter, the two-digit rank and the deck. For
                    // example, suit k, rank 10, deck 0 gives "k10 d0", with tag "10" and face
                    // sprite "Kali J".
                    string name = suit + rank.ToString("00") + " d" + d;
                    // Deck 0 keeps all 52 cards. Deck 1 drops rank 8 in every suit, leaving 4×6 =
                    // 24. Deck 2 drops rank 8 only in f and c, leaving 28 - 2 = 26.
                    if ((d == 1 && rank == 8) || (d == 2 && rank == 8 && (suit == 'f' || suit == 'c'))) continue;
                    decks[d].Add(Card(name, rank.ToString(), Suits[suit] + " " + Ranks[rank], deck, cs));
                }
        }
        cs.Dock1Cards = decks[0].ToArray();
        // The tag holds the rank, so int.Parse(tag) > 6 keeps deck 0's ranks 7..13, which is 28
        // cards. Adding deck 1's 24 makes Dock2Cards 52 cards.
        cs.Dock2Cards = decks[0].Where(c => int.Parse(c.tag) > 6).Concat(decks[1]).ToArray();
        // Dock3Cards is Dock2Cards plus deck 2's 26 cards: 78 cards, sharing every object with the
        // smaller decks.
        cs.Dock3Cards = cs.Dock2Cards.Concat(decks[2]).ToArray();

        // One back sprite is shared by the face-down cards, BackCard and LastBackCard.
        var backSprite = new Sprite("card back");
        cs.BackCardSprite = backSprite;
        var backs = Make("BackCards").transform;
        // The thirteen face-down cards are named "1".."13" and tagged "Back". They take the shared
        // back sprite, so no face name is built.
        cs.Back = Enumerable.Range(1, 13).Select(i => Card(i.ToString(), "Back", null, backs, cs, backSprite)).ToArray();

        // The draw for the first player: one suit a group, so no two seats draw the same rank.
        var draw = Make("Draw").transform;
        // The draw uses three suits in the order c, k, f, with no l. Each card is tagged 1..13 and
        // named like "c01 draw".
        cs.All = "ckf".Select(suit => new CardShuffle.AllColors
        {
            Allcards = Enumerable.Range(1, 13).Select(r => Card(suit + r.ToString("00") + " draw", r.ToString(), Suits[suit] + " " + Ranks[r], draw, null)).ToArray()
        }).ToArray();

        // BackCard starts inactive, and its PlaySound points back to the same CardShuffle.
        cs.BackCard = SpriteObject("BackCard", null, backSprite, false);
        cs.BackCard.AddComponent<Animator>();
        cs.BackCard.AddComponent<PlaySound>().card = cs;
        cs.LastBackCard = SpriteObject("LastBackCard", null, backSprite, false);
        // Tableinfo starts with no sprite; show prints sprite= only once a sprite is set.
        cs.Tableinfo = SpriteObject("Tableinfo", null, null, false);
        cs.T_Name = new[] { "1 deck 4 players", "2 decks 4 players", "3 decks 6 players" }
            .Select(t => new CardShuffle.TableName { Table_Name = new[] { new Sprite(t + " Hide"), new Sprite(t + " Katte") } }).ToArray();

        // ---- places (world units, the camera sees about -9..9 by -5..5) and clip names ----
        cs.PositionOfCards = Enumerable.Range(0, 13).Select(i => new Vector3(i - 6f, -4f, 0f)).ToArray();
        // The 4-player table has three opponent places and the 6-player table five, in the same
        // left-to-right order as seats4 and seats6 without Down.
        cs.AllPLayearPosition = new[] { new Vector3(-8f, 0f, 0f), new Vector3(0f, 4f, 0f), new Vector3(8f, 0f, 0f) };
        cs.AllPLayearPosition6 = new[] { new Vector3(-8f, -1f, 0f), new Vector3(-6f, 3.5f, 0f), new Vector3(0f, 4f, 0f), new Vector3(6f, 3.5f, 0f), new Vector3(8f, -1f, 0f) };
        cs.Positionof6Players = new[] { new Vector3(-400f, -50f, 0f), new Vector3(-300f, 180f, 0f), new Vector3(0f, 220f, 0f), new Vector3(300f, 180f, 0f), new Vector3(400f, -50f, 0f) };
        // ToArray gives the Mitab array its own copy, so writing to one array leaves the other
        // unchanged.
        cs.Positionof6PlayersMitab = cs.Positionof6Players.ToArray();
        string[] seats4 = { "Left", "Up", "Right", "Down" }, seats6 = { "Left", "LeftUp", "Up", "RightUp", "Right", "Down" };
        // Take drops Down, the player's own seat, from the deal and hide arrays. For example,
        // CardAnimation4 is DealLeft, DealUp, DealRight.
        cs.CardAnimation4 = seats4.Take(3).Select(s => "Deal" + s).ToArray();
        cs.CardAnimation6 = seats6.Take(5).Select(s => "6PlayerDeal" + s).ToArray();
        cs.HideCardAnimation4 = seats4.Take(3).Select(s => s + "HideCard").ToArray();
        cs.HideCardAnimation = seats6.Take(5).Select(s => "6Player" + s + "HideCard").ToArray();
        // These arrays keep every seat with Down last: four entries for 4 players, six for 6.
        cs.HakamOpenAnimation4 = seats4.Select(s => s + "OpenHakamAnimation").ToArray();
        cs.HakamOpenAnimation6 = seats6.Select(s => "6Player" + s + "OpenHakamAnimation").ToArray();
        cs.Coin4Animation = seats4.Select(s => s + "CoinAnimation").ToArray();
        cs.Coin6Animation = seats6.Select(s => "6Player" + s + "CoinAnimation").ToArray();
        cs.TimeforHukam4 = seats4.Select(s => s + "TimeforHakam").ToArray();
        cs.TimeforHukam6 = seats6.Select(s => "6Player" + s + "TimeforHakam").ToArray();
        // The socket clip names are numbered from 1: OurSocketCard1..OurSocketCard4.
        cs.OurSocketCardAnimation = Enumerable.Range(1, 4).Select(i => "OurSocketCard" + i).ToArray();
        cs.EnemySocketCardAnimation = Enumerable.Range(1, 4).Select(i => "EnemySocketCard" + i).ToArray();
        cs.AdId = new List<string> { "video", "rewardedVideo" };
        cs.Name = new[] { "Aarav", "Bhavna", "Chirag", "Deepa", "Eshan", "Farida", "Gopal", "Hema", "Ishaan", "Jaya",
            "Kiran", "Leela", "Mohan", "Nisha", "Omkar", "Priya", "Rohan", "Sita", "Tarun", "Uma" };
        // The avatars follow Name's order, so index i of AIPlayerImage belongs to Name[i].
        cs.AIPlayerImage = cs.Name.Select(n => new Sprite("avatar " + n)).ToArray();
        // HakamSymbol runs in suit order c, k, f, l (Chatti, Kali, Fali, Lali). That differs from
        // the draw's c, k, f and the socket's Kali, Chatti, Lali, Fali.
        cs.HakamSymbol = "ckfl".Select(s => new Sprite("trump " + Suits[s])).ToArray();
        cs.YouWon = new Sprite("You Won");
        cs.YouLose = new Sprite("You Lose");
        cs.MySprite = new Sprite("my avatar");

        // ---- sounds ----
        var audio = Make("Audio", cardsGo.transform).transform;
        // Each sound is a child object under Audio with an AudioSource whose clip bears the
        // object's name.
        AudioSource Sound(string name)
        {
            var source = Make(name, audio).AddComponent<AudioSource>();
            source.clip = new AudioClip { name = name };
            return source;
        }
        cs.ShuffleCard = Sound("ShuffleCard"); cs.ButtonClick = Sound("ButtonClick"); cs.Pickmindi = Sound("Pickmindi");
        cs.GetMindi = Sound("GetMindi"); cs.EnymyGetMindi = Sound("EnymyGetMindi"); cs.WinningSound = Sound("WinningSound");
        cs.CoinSound = Sound("CoinSound"); cs.HakamSound = Sound("HakamSound");

        // ---- the table's lobby ----
        var canvas = Make("Canvas");
        // The UI gets its own root Canvas, separate from the Cards root, so UI paths start with
        // Canvas/.
        canvas.AddComponent<Canvas>();
        var ui = canvas.transform;
        // Unlike the menu's Button helper, Btn adds no Image and wires the listener to
        // CardShuffle. The optional argument is stored with it, as SelectTable's price index is.
        Button Btn(string name, Transform parent, string method, object arg = null, bool active = true)
        {
            var b = Make(name, parent, active).AddComponent<Button>();
            if (method != null) b.onClick.AddPersistentListener(cs, method, arg);
            return b;
        }
        // Panel returns an active object whose Animator has been put into its closed state.
        Animator Panel(string name, Transform parent, string closedState)
        {
            var a = Make(name, parent).AddComponent<Animator>();
            a.Play(closedState);
            return a;
        }
        Text Label(string name, Transform parent, string text = "")
        {
            var t = Make(name, parent).AddComponent<Text>();
            t.text = text;
            return t;
        }

        var lobby = Make("Lobby", ui).transform;
        cs.PlayOfflineText = Make("PlayOfflineText", lobby).AddComponent<Image>();
        cs.Dock1 = Btn("Dock1", lobby, "clickonFirstDock");
        cs.Dock2 = Btn("Dock2", lobby, "clickonSecoundDock");
        cs.Dock3 = Btn("Dock3", lobby, "clickonThirdDock");
        // Each deck button's label is named Text, reachable as Canvas/Lobby/Dock1/Text.
        Label("Text", cs.Dock1.transform, "1 deck, 4 players");
        Label("Text", cs.Dock2.transform, "2 decks, 4 players");
        Label("Text", cs.Dock3.transform, "3 decks, 6 players");
        cs.TablePrice = Btn("TablePrice", lobby, "ClickOnTablePrice");
        Label("Text", cs.TablePrice.transform, "Stake");
        cs.BacktolobbyButon = Btn("BacktolobbyButon", lobby, "ClickOnBackToLobby");
        cs.RateUsBtn = Btn("RateUsBtn", lobby, "ClickOnRateUs").gameObject;
        cs.OfferBtn = Btn("OfferBtn", lobby, "ClickOnGetOffers").gameObject;
        cs.SoundButton = Btn("SoundOnOffBtn", lobby, "ClickOnSound");
        // SoundButton and SoundOnOffBtn refer to the same object, stored as a Button and as a
        // GameObject.
        cs.SoundOnOffBtn = cs.SoundButton.gameObject;
        Make("Icon", cs.SoundButton.transform).AddComponent<Image>();
        cs.ShareBtn = Btn("ShareBtn", lobby, "ClickOnShare").gameObject;
        cs.GetChipsBtn = Btn("GetChipsBtn", lobby, "ClickOnGetChips").gameObject;
        Btn("MoreGamesBtn", lobby, "MoreGame_single");
        var stars = Make("Stars", lobby).transform;
        cs.Star = Enumerable.Range(0, 3).Select(i => Make("Star" + i, stars).AddComponent<Image>()).ToArray();
        // Every star gets an Animator after creation, so show can print anim= once a state is
        // played.
        foreach (var s in cs.Star) s.gameObject.AddComponent<Animator>();

        // As in the menu, each pop-up's closing backdrop starts inactive, before its panel is
        // made.
        cs.PannelDissableButton = Btn("PannelDissableButton", ui, "ClickOnPannelDissableButton", null, false);
        cs.GameModePannel = Panel("GameModePannel", ui, "PanelDissableAnimation").gameObject;
        cs.KatteMode = Btn("KatteMode", cs.GameModePannel.transform, "ClickonKatteMode");
        cs.HideMode = Btn("HideMode", cs.GameModePannel.transform, "ClickonHideMode");
        Label("Text", cs.KatteMode.transform, "Katte: the first who cannot follow suit names the trump");
        Label("Text", cs.HideMode.transform, "Hide: the first player hides the trump");

        cs.tablePrice = new[] { 100, 500, 1000, 2500, 5000, 10000 };
        cs.TablePannelDissable = Btn("TablePannelDissable", ui, "ClickOnDissableTablePannel", null, false);
        cs.TablePannel = Panel("TablePannel", ui, "PopScreenDisable").gameObject;
        // Button i calls SelectTable(i) and shows tablePrice[i]: Price3 calls SelectTable(3) and
        // shows 2500. Its children are Amount, Coin, an inactive Selected and an inactive Lock.
        cs.tablePriceButton = cs.tablePrice.Select((price, i) =>
        {
            var b = Btn("Price" + i, cs.TablePannel.transform, "SelectTable", i);
            Label("Amount", b.transform, price.ToString());
            Make("Coin", b.transform).AddComponent<Image>();
            Make("Selected", b.transform, false).AddComponent<Image>();
            Make("Lock", b.transform, false).AddComponent<Image>();
            return b;
        }).ToArray();
        // This backdrop has no listener, and tablePricePannel has no buttons.
        cs.tablePricePannelDisable_btn = Btn("tablePricePannelDisable_btn", ui, null, null, false).gameObject;
        cs.tablePricePannel = Panel("tablePricePannel", ui, "PopScreenDisable").gameObject;

        // The backdrop and the OK button both call Close_Not_enough_coins_panel.
        cs.Not_enough_coins_panel_disable = Btn("Not_enough_coins_panel_disable", ui, "Close_Not_enough_coins_panel", null, false).gameObject;
        cs.Not_enough_coins_panel = Panel("Not_enough_coins_panel", ui, "SettingPannelDisable").gameObject;
        Label("Text", cs.Not_enough_coins_panel.transform, "Not enough coins for this table");
        Btn("OK", cs.Not_enough_coins_panel.transform, "Close_Not_enough_coins_panel");

        // ---- the game's HUD, shown when a mode is chosen ----
        var hud = Make("Table", ui).transform;
        cs.PlayerSocket = Socket("PlayerSocket", hud);
        cs.EnemySocket = Socket("EnemySocket", hud);
        // The hands label is added after Socket's five suit children, so it is child 5 of each
        // socket.
        cs.OurHandText = Label("OurHands", cs.PlayerSocket.transform);
        cs.EnemyHandText = Label("EnemyHands", cs.EnemySocket.transform);
        // The pot display starts inactive, with the Pot text as its child.
        cs.ChipBet = Make("ChipBet", hud, false).AddComponent<Image>();
        cs.CoinText = Label("Pot", cs.ChipBet.transform);
        cs.MindiText = Label("MindiText", hud);
        // MindiText, HakamPopup and TimeForHukam each get an Animator for the scripts to play.
        cs.MindiText.gameObject.AddComponent<Animator>();
        cs.HakamPopup = Make("HakamPopup", hud).AddComponent<Image>();
        cs.HakamPopup.gameObject.AddComponent<Animator>();
        Make("Symbol", cs.HakamPopup.transform).AddComponent<Image>();
        cs.TimeForHukam = Make("TimeForHukam", hud);
        cs.TimeForHukam.AddComponent<Animator>();
        cs.MyTurn = Make("MyTurn", hud, false);
        Label("Text", cs.MyTurn.transform, "Your turn");
        var me = Make("Me", hud).transform;
        Label("Name", me, "You");
        // The crown under Me starts inactive.
        cs.MyTaj = Make("Crown", me, false).AddComponent<Image>();
        cs.BackButton = Btn("BackButton", hud, "CLickonBAckButton", null, false);
        // The seat counts (3 and 5) are one less than the coin counts (4 and 6), which equal the
        // lengths of seats4 and seats6.
        cs.Players4 = Seats("Players4", 3, hud);
        cs.Players6 = Seats("Players6", 5, hud);
        cs.Coins4 = Coins("Coins4", 4, hud);
        cs.Coins6 = Coins("Coins6", 6, hud);
        // The five BackPile objects start inactive.
        cs.SetThe6Player = Enumerable.Range(0, 5).Select(i => Make("BackPile" + i, hud, false)).ToArray();

        // The result panel starts inactive, and its two images each get an Animator.
        cs.ShowResultPannel = Make("ShowResultPannel", hud, false);
        cs.ResultText = Make("ResultText", cs.ShowResultPannel.transform).AddComponent<Image>();
        cs.ResultText.gameObject.AddComponent<Animator>();
        cs.Coat = Make("Coat", cs.ShowResultPannel.transform).AddComponent<Image>();
        cs.Coat.gameObject.AddComponent<Animator>();

        // Winning screen: 0 the 4-player layout, 1 the 6-player one, 2/3 the teams' totals, 4/5 the
        // winners' and losers' tens by suit (Chatti, Kali, Fali, Lali), then the buttons.
        var win = Panel("WinningScreen", ui, "WinningScreenDisableAnimation").transform;
        cs.WinningScreen = win.gameObject;
        // Layout4 holds Winner0, Winner1, Loser0, Loser1 after two rings. Layout6 holds
        // Winner0..Winner2 and Loser0..Loser2 after three rings.
        Layout("Layout4", 2, 4, win);
        Layout("Layout6", 3, 6, win);
        cs.WinningTamText = Label("Winners", win);
        cs.LosingTamText = Label("Losers", win);
        // Each suit child holds Card/Count, for example
        // Canvas/WinningScreen/WinnersMindi/Kali/Card/Count.
        foreach (var row in new[] { "WinnersMindi", "LosersMindi" })
        {
            var r = Make(row, win).transform;
            foreach (var suit in new[] { "Chatti", "Kali", "Fali", "Lali" })
                Label("Count", Make("Card", Make(suit, r).transform).transform);
        }
        Btn("Continue", win, "ClickOnContinueButton");
        Btn("Restart", win, "ClickonRestartButton");
        Btn("Exit", win, "ClickOnExitButton");
        // Exit and Home are also found in ExitPanel; their full paths tell them apart.
        Btn("Home", win, "ClickOnHomeBtn");
        Btn("Lobby", win, "ClickOnBackToLobby");

        // ---- popups: settings / exit, help, store, free chips, loading ----
        cs.PopScreenDisable = Btn("PopScreenDisable", ui, "CLickOnDissableExitScreen", null, false);
        cs.ExitPanel = Panel("ExitPanel", ui, "PopScreenDisable").gameObject;
        var exit = cs.ExitPanel.transform;
        Btn("Resume", exit, "CLickOnDissableExitScreen");
        Btn("Exit", exit, "ClickOnExitButton");
        Btn("Home", exit, "ClickOnHomeBtn");
        Btn("Help", exit, "ClickOnInforMationScreen");
        // Btn is a local function, so it is passed to Switch as a delegate; Switch cannot reach it
        // otherwise.
        cs.SoundSwitch = Switch("SoundSwitch", exit, Btn, "ClickOnSoundButton");
        cs.VibrationSwitch = Switch("VibrationSwitch", exit, Btn, "ClickOnVibrateButton");
        cs.InforMationScreen = Panel("InforMationScreen", ui, "InfoScreenDisable").gameObject;
        Label("Text", cs.InforMationScreen.transform, "How to play");
        Btn("Close", cs.InforMationScreen.transform, "ClickOnInforMationScreenDisable");

        cs.Store = Panel("Store", ui, "PurchasePannelDissableAnimation").gameObject;
        var store = cs.Store.transform;
        // The store buttons get no listeners here. Their price labels are all named Price, for
        // example Canvas/Store/5000Coins/Price.
        cs._5000CoinBtn = Btn("5000Coins", store, null).gameObject;
        cs._10000CoinBtn = Btn("10000Coins", store, null).gameObject;
        cs._20000CoinBtn = Btn("20000Coins", store, null).gameObject;
        cs._50000CoinBtn = Btn("50000Coins", store, null).gameObject;
        cs._100000CoinBtn = Btn("100000Coins", store, null).gameObject;
        cs.RemoveAdsBtn = Btn("RemoveAds", store, null).gameObject;
        cs._5000Coin = Label("Price", cs._5000CoinBtn.transform);
        cs._10000Coin = Label("Price", cs._10000CoinBtn.transform);
        cs._20000Coin = Label("Price", cs._20000CoinBtn.transform);
        cs._50000Coin = Label("Price", cs._50000CoinBtn.transform);
        cs._100000Coin = Label("Price", cs._100000CoinBtn.transform);
        cs.RemoveAds = Label("Price", cs.RemoveAdsBtn.transform);
        cs.CloseBtn_PurChasePanel = Btn("Close", store, null).gameObject;
        // The restore-failed backdrop has no listener. The panel's Close button is also unwired.
        cs.DisableRestore_failed_btn = Btn("DisableRestore_failed_btn", ui, null, null, false).gameObject;
        cs.Restore_failed_panel = Panel("Restore_failed_panel", ui, "SettingPannelDisable").gameObject;
        cs.Message = Label("Message", cs.Restore_failed_panel.transform);
        cs.CloseBtn_Restore_Failed_PurChasePanel = Btn("Close", cs.Restore_failed_panel.transform, null).gameObject;

        cs.DisableRewardedVideoAdsBtn = Btn("DisableRewardedVideoAdsBtn", ui, "CloseRewardedVideoPanel", null, false);
        cs.RewardedVideoAdsPanel = Panel("RewardedVideoAdsPanel", ui, "SettingPannelDisable").gameObject;
        cs.RewardeVideoAvailableText = Label("Text", cs.RewardedVideoAdsPanel.transform);
        Label("Dots", cs.RewardeVideoAvailableText.transform);
        // The watch button starts inactive, beside an active Close.
        cs.WatchRewardedAdsBtn = Btn("WatchRewardedAdsBtn", cs.RewardedVideoAdsPanel.transform, "WatchRewardedAds", null, false).gameObject;
        Btn("Close", cs.RewardedVideoAdsPanel.transform, "CloseRewardedVideoPanel");

        cs.HUD_panel = Make("HUD_panel", ui, false);
        Label("Text", cs.HUD_panel.transform, "Loading...");
        // Both loading overlays start inactive with "Loading..." text.
        Make("Spinner", cs.HUD_panel.transform).AddComponent<HUD_Rotate>().x = -360;
        cs.Loading_Screen = Make("Loading_Screen", ui, false);
        Label("Text", cs.Loading_Screen.transform, "Loading...");
    }

    /// <summary>A card: sprite, collider (off until the game lets it be touched), animator, and its CardController.</summary>
    static GameObject Card(string name, string tag, string face, Transform parent, CardShuffle cs, Sprite sprite = null)
    {
        // A face sprite is named from the face text unless a sprite is passed in, as it is for the
        // face-down cards. The tag holds the rank number or "Back".
        var go = SpriteObject(name, parent, sprite ?? new Sprite(face), true);
        go.tag = tag;
        go.transform.position = OffTable;
        // With the collider disabled, show omits [tap] and the tap command refuses the card until
        // a script enables the collider.
        go.AddComponent<BoxCollider2D>().enabled = false;
        // A disabled Animator prints (off) after its state in show.
        go.AddComponent<Animator>().enabled = false;
        // Only cards given a CardShuffle get a CardController pointing back at it.
        if (cs != null) go.AddComponent<CardController>().card = cs;
        return go;
    }

    static GameObject SpriteObject(string name, Transform parent, Sprite sprite, bool active)
    {
        var go = Make(name, parent, active);
        // The sprite may be null, in which case show prints no sprite= for the object.
        go.AddComponent<SpriteRenderer>().sprite = sprite;
        return go;
    }

    /// <summary>A team's tens: children 0..3 the socket cards for Kali, Chatti, Lali, Fali (and a fifth), each Card/Count.</summary>
    static Image Socket(string name, Transform parent)
    {
        // The socket starts inactive with its own Animator. Its five children follow in the listed
        // order, each with an Animator and a Count text starting at "0".
        var socket = Make(name, parent, false).AddComponent<Image>();
        socket.gameObject.AddComponent<Animator>();
        foreach (var suit in new[] { "Kali", "Chatti", "Lali", "Fali", "All" })
        {
            var card = Make(suit, socket.transform);
            card.AddComponent<Animator>();
            Make("Count", Make("Card", card.transform).transform).AddComponent<Text>().text = "0";
        }
        return socket;
    }

    /// <summary>The computer seats: avatar, with 0 the turn ring, 1 the name, 2 the crown for a ten taken.</summary>
    static Image[] Seats(string name, int count, Transform parent)
    {
        var group = Make(name, parent).transform;
        return Enumerable.Range(0, count).Select(i =>
        {
            // Each seat starts inactive. Its ring and crown also start inactive, while the name is
            // always active under it.
            var seat = Make("Seat" + i, group, false).AddComponent<Image>();
            Make("Ring", seat.transform, false).AddComponent<Image>();
            Make("Name", seat.transform).AddComponent<Text>();
            Make("Crown", seat.transform, false).AddComponent<Image>();
            return seat;
        }).ToArray();
    }

    static Image[] Coins(string name, int count, Transform parent)
    {
        var group = Make(name, parent).transform;
        return Enumerable.Range(0, count).Select(i =>
        {
            // Coins start inactive, each with its own Animator.
            var coin = Make("Coin" + i, group, false).AddComponent<Image>();
            coin.gameObject.AddComponent<Animator>();
            return coin;
        }).ToArray();
    }

    /// <summary>A winning-screen layout: rings first, then one avatar slot (Frame/Avatar) a player.</summary>
    static void Layout(string name, int rings, int players, Transform parent)
    {
        var layout = Make(name, parent, false).transform;
        for (int i = 0; i < rings; i++) Make("Ring" + i, layout).AddComponent<Image>();
        // The first half of the players are winners and the rest losers; the suffix is i %
        // (players / 2). For 6 players, i = 4 gives "Loser1".
        for (int i = 0; i < players; i++) Make("Avatar", Make((i < players / 2 ? "Winner" : "Loser") + i % (players / 2), layout).transform).AddComponent<Image>();
    }

    static Image Switch(string name, Transform parent, System.Func<string, Transform, string, object, bool, Button> btn, string method)
    {
        // The delegate is called with no argument and active set to true. The Image and Animator
        // go on the button object, with a Knob child.
        var image = btn(name, parent, method, null, true).gameObject.AddComponent<Image>();
        image.gameObject.AddComponent<Animator>();
        Make("Knob", image.transform).AddComponent<Image>();
        return image;
    }
}
