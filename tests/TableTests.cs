/*
 * Plays the single-player table scene: the menu is started, its play button pressed, and then the
 * player's own typed commands are run, each followed by one frame. Helpers build a table, open a
 * game and wait for the human's turn. PlayToEnd plays his cards until the winning screen and hands
 * each finished trick to a callback, so a test can check who took it. Some tests go through the
 * game's own flow; others call the table's scoring methods directly with chosen cards and team
 * counts. Random is seeded from a counter for each table, and xUnit makes a new instance for every
 * test, so a test sees the same deals on every run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game against the computer (scene 2), reached from the menu's play button and driven
/// through the frame loop; buttons and cards are pressed with the player's own commands.</summary>
public class TableTests : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    static readonly Commands Player = new Commands();
    /// <summary>
    /// seed starts at 0 in each test instance and goes up by one per Table call, so a test's first
    /// table is seeded 1 and its second 2.
    /// </summary>
    int seed;

    public TableTests() => Console.SetOut(log);

    public void Dispose()
    {
        Console.SetOut(console);
        WWW.WebRoot = null;
    }

    static CardShuffle T => CardShuffle.instance;
    static string Anim(GameObject go) => go.GetComponent<Animator>().CurrentState;
    static string Anim(Component c) => Anim(c.gameObject);
    /// <summary>
    /// A card counts as tappable only when it is active in the hierarchy and its BoxCollider2D is
    /// enabled.
    /// </summary>
    static bool Tappable(GameObject card) => card.activeInHierarchy && card.GetComponent<BoxCollider2D>().enabled;
    /// <summary>
    /// The human sits in the last seat, index totalPlayear - 1: 3 at four players, 5 at six.
    /// </summary>
    static List<GameObject> Hand => T.Playears[T.totalPlayear - 1].TotalCards;
    static bool WinningScreenOpen => Anim(T.WinningScreen) == "WinningScreenAnimation";

    /// <summary>A typed command, then one frame.</summary>
    static void Run(string line)
    {
        Player.Run(line);
        PlayerLoop.Frame(PlayerLoop.FrameTime);
    }
    /// <summary>
    /// Card names contain a space, as in k07 d0, so the parent/name path is quoted for the command
    /// line.
    /// </summary>
    static void Tap(GameObject card) => Run("tap \"" + card.transform.parent.name + "/" + card.name + "\"");
    static void Back()
    {
        Input.Press(KeyCode.Escape);
        PlayerLoop.Frame(PlayerLoop.FrameTime);
    }

    /// <summary>Scene 1 on a fresh phone (prefs set before the Starts), then the menu's play button: scene 2.</summary>
    void Table(params (string key, int value)[] prefs)
    {
        // Walks up from the folder of the test binaries until one holding stubs/web is found.
        var web = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(web.FullName, "stubs", "web"))) web = web.Parent;
        WWW.WebRoot = Path.Combine(web.FullName, "stubs", "web");
        foreach (var f in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(Purchaser).GetField(f, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        TestGame.Start(1);
        // Random is seeded after the start and before any frame runs, so each Table call in a test
        // gets its own fixed seed.
        UnityEngine.Random.InitState(++seed);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        PlayerLoop.Step(0.5f);
        // The menu gets 0.5 s of frames before its play button is pressed, and another 0.5 s
        // before SinglePlayer must be the active scene.
        Run("click Canvas/PlayOffline");
        PlayerLoop.Step(0.5f);
        Assert.Equal("SinglePlayer", PlayerLoop.ActiveSceneName);
    }

    /// <summary>A table, its mode, and game time until the human may touch his cards.</summary>
    void Game(string dock = "Dock1", string mode = "KatteMode")
    {
        Table();
        Run("click " + dock);
        Run("click " + mode);
        MyTurn();
    }

    static void MyTurn()
    {
        // Up to 200 steps of 0.25 s, 50 s of game time, waiting for the turn marker and touch
        // permission to be on together.
        for (int i = 0; i < 200 && !(T.MyTurn.activeSelf && T.AllowToTouchCard); i++) PlayerLoop.Step(0.25f);
        Assert.True(T.MyTurn.activeSelf && T.AllowToTouchCard);
    }

    /// <summary>The human's turns played with taps (a face-down card when he must hide the trump, else
    /// the first card he may play) until the winning screen; each finished trick is handed to judge.</summary>
    static void PlayToEnd(Action<List<GameObject>, int> judge = null)
    {
        // trick copies the table's cards between steps; it is complete when it holds one card per
        // player, and finished once the table shows something else.
        var trick = new List<GameObject>();
        int leader = 0;
        // At most 3000 steps of 0.1 s, 300 s of game time.
        for (int i = 0; i < 3000 && !WinningScreenOpen; i++)
        {
            PlayerLoop.Step(0.1f);
            var table = T.CardsInRunningUttar;
            if (trick.Count == T.totalPlayear && !table.SequenceEqual(trick))
            {
                judge?.Invoke(trick, leader);
                trick = new List<GameObject>();
            }
            // The leader is taken as RunningPlayearId at the moment the first card of a new trick
            // appears.
            if (trick.Count == 0 && table.Count > 0) leader = T.RunningPlayearId;
            // Only a longer table replaces trick, so a cleared table cannot wipe the last trick
            // before it is judged.
            if (table.Count > trick.Count) trick = table.ToList();
            if (!T.MyTurn.activeSelf || !T.AllowToTouchCard) continue;
            // The human plays the first card in his hand that he may tap, or else a face-down card
            // from Back.
            var card = Hand.FirstOrDefault(Tappable) ?? T.Back.FirstOrDefault(Tappable);
            if (card == null) continue;
            Tap(card);
            // Each card is played with two taps of it, as in every card play of these tests.
            Tap(card);
            // After a face-down card, 1 s more passes before the next check.
            if (card.tag == "Back") PlayerLoop.Step(1f);
        }
        Assert.True(WinningScreenOpen);
    }

    // ---- the jobs ----

    [Fact]
    public void ChoosingATableOpensTheModesForFourOrSixPlayersOrTheNotEnoughCoinsPanel()
    {
        Table();
        Run("click Dock1");
        // Dock1 sets Click to 1 with four seats and opens the first deck's mode panel, which
        // PannelDissableButton closes.
        Assert.Equal((1, 4, "1", "ClickOnFirstDeck"), (T.Click, T.Playears.Length, T.BackBtnEvent, Anim(T.GameModePannel)));
        Assert.True(T.PannelDissableButton.gameObject.activeSelf);
        Run("click PannelDissableButton");
        Assert.Equal(("GoToMainScreenOpen", "PanelDissableAnimation"), (T.BackBtnEvent, Anim(T.GameModePannel)));
        Run("click Dock2");
        Assert.Equal((2, 4, "Clickon2nDeckAnimation"), (T.Click, T.Playears.Length, Anim(T.GameModePannel)));
        Run("click PannelDissableButton");
        Run("click Dock3");
        // Dock3 is the six-player table.
        Assert.Equal((3, 6, "ClickOnThireDeckAnimation"), (T.Click, T.Playears.Length, Anim(T.GameModePannel)));

        // With 60 coins, Dock3 must open the not-enough-coins panel and leave Click at 0.
        Table(("Coins", 60));
        Run("click Dock3");
        Assert.Equal(("NotEnoughCoinOpen", "SettingPannelEnable"), (T.BackBtnEvent, Anim(T.Not_enough_coins_panel)));
        Assert.Equal(0, T.Click);
        Run("click Not_enough_coins_panel/OK");
        Assert.Equal("SettingPannelDisable", Anim(T.Not_enough_coins_panel));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void ChosenStakeIsMarkedKeptAcrossARestartAndStakesAboveTheBalanceAreLocked()
    {
        Table();
        Run("click TablePrice");
        Assert.Equal(("TablePriceOpen", "PopExitScreen"), (T.BackBtnEvent, Anim(T.TablePannel)));
        // Price2 sets the stake to 1000; Price5 is locked at the 5000 balance and leaves 1000
        // chosen, while Price4 carries no lock.
        Run("click TablePannel/Price2");
        Assert.Equal(1000, T.SelectedTable);
        Run("click TablePannel/Price5");
        Assert.Equal(1000, T.SelectedTable);
        Assert.True(GameObject.Find("Price5/Lock") != null && GameObject.Find("Price4/Lock") == null);
        Run("click TablePannelDissable");
        // Restart reloads the table; stake index 2 and 1000 must survive, and only Price2 shows
        // its child at index 2.
        Run("click Canvas/WinningScreen/Restart");
        PlayerLoop.Step(0.5f);
        Assert.Equal((2, 1000), (T.tableIndex, T.SelectedTable));
        Assert.Equal(new[] { "Price2" }, T.tablePriceButton.Where(b => b.transform.GetChild(2).gameObject.activeSelf).Select(b => b.name));
    }

    [Fact]
    public void EitherModeChargesTheStakeFillsThePotDrawsTheFirstPlayerAndDealsThirteenEach()
    {
        foreach (var (dock, mode, seats) in new[] { ("Dock2", "KatteMode", 4), ("Dock3", "HideMode", 6) })
        {
            Table();
            Run("click " + dock);
            Run("click " + mode);
            // Choosing the mode charges the 100 stake at once, 5000 to 4900, and counts one game
            // played; GameMode is 1 for KatteMode and 0 for HideMode.
            Assert.Equal((4900, 4900, 1), (T.PlayerCoin, PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("TotalGamePlayed")));
            Assert.Equal(mode == "KatteMode" ? 1 : 0, T.GameMode);
            PlayerLoop.Step(2.5f);
            // After 2.5 s the pot shows 100 per seat: 400 at four players, 600 at six.
            Assert.Equal((seats * 100).ToString(), T.CoinText.text);
            // The drawing deck is the one whose first card has an animator state, and its first
            // seats cards are the draw. The seat of the highest tag must be T.Check: tags 3, 11,
            // 7, 5 give 1.
            var draw = T.All.Single(g => g.Allcards[0].GetComponent<Animator>().CurrentState != "").Allcards.Take(seats).ToList();
            Assert.Equal(draw.IndexOf(draw.OrderByDescending(c => int.Parse(c.tag)).First()), T.Check);
            PlayerLoop.Step(5f);
            // After 5 s more, every seat holds 13 cards and no card is in two hands.
            Assert.All(T.Playears, p => Assert.Equal(13, p.TotalCards.Count));
            Assert.Equal(13 * seats, T.Playears.SelectMany(p => p.TotalCards).Distinct().Count());
            PlayerLoop.Step(seats * 2.7f);
            // After seats × 2.7 s, the human's 13 cards must have played the states card1 to
            // card13. In HideMode, when the draw fell on the human's seat, they are looked for in
            // Back; otherwise in his hand and on the table.
            var dealt = mode == "HideMode" && T.Check == seats - 1 ? T.Back.ToList() : T.Playears[seats - 1].TotalCards.Concat(T.CardsInRunningUttar).ToList();
            Assert.Equal(Enumerable.Range(1, 13).Select(i => "card" + i), dealt.Select(c => c.GetComponent<Animator>().CurrentState).Where(s => s.StartsWith("card")).OrderBy(s => int.Parse(s.Substring(4))));
        }
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void HideModeIsPlayedToTheEndEachTrickGoingToItsHighestCardWithItsTensToTheWinnersTeam()
    {
        Game("Dock3", "HideMode");
        var tens = new int[2];
        var hands = new int[2];
        PlayToEnd((trick, leader) =>
        {
            // The winner is worked out independently: trump is the hakam's suit once revealed,
            // else the led suit; the deciding suit is trump if any trump was laid, else the led
            // suit; the highest tag of that suit wins, and a later card beats an equal one.
            char led = trick[0].name[0], trump = T.HakamPadi ? T.Hakam.name[0] : led;
            char suit = trick.Any(c => c.name[0] == trump) ? trump : led;
            int best = trick.Select((c, i) => (c, i)).Where(x => x.c.name[0] == suit).OrderBy(x => int.Parse(x.c.tag)).ThenBy(x => x.i).Last().i;
            // Seats count on from the leader: leader 4 with best index 3 gives seat 1. Odd seats,
            // the human's side, score for team 0 and even seats for team 1.
            int winner = (leader + best) % 6, team = winner % 2 == 1 ? 0 : 1;
            Assert.True(winner == T.RunningPlayearId, string.Join(",", trick.Select(c => c.name)) + " leader " + leader + " padi " + T.HakamPadi + " " + T.Hakam?.name + " got " + T.RunningPlayearId + " TU " + T.TotalUttar);
            // Cards tagged 9 are counted as the trick's tens.
            tens[team] += trick.Count(c => c.tag == "9");
            hands[team]++;
            // After every trick, the running tens and tricks of each team must match the table's
            // own counts.
            Assert.Equal((tens[0], tens[1], hands[0], hands[1]), (T.team[0].TotalMindi, T.team[1].TotalMindi, T.team[0].TotalHand, T.team[1].TotalHand));
        });
        Assert.True(T.HakamPadi && T.Hakam != null);
        Assert.Equal(hands[0] + hands[1], T.team[0].TotalHand + T.team[1].TotalHand);
        // The first four Text values under PlayerSocket and EnemySocket must add up to each team's
        // tens.
        Assert.Equal(tens[0], GameObject.Find("PlayerSocket").GetComponentsInChildren<Text>().Take(4).Sum(t => int.Parse(t.text)));
        Assert.Equal(tens[1], GameObject.Find("EnemySocket").GetComponentsInChildren<Text>().Take(4).Sum(t => int.Parse(t.text)));
        Assert.Equal(hands[0].ToString(), T.OurHandText.text);
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void AFinishedGameIsPaidAndCountedAndContinueDealsTheNextAtTheSameTableWhileTheOtherButtonsLeave()
    {
        Game();
        PlayToEnd();
        // The human's team wins on more tens, or on equal tens with at least as many tricks.
        bool won = T.team[0].TotalMindi > T.team[1].TotalMindi || (T.team[0].TotalMindi == T.team[1].TotalMindi && T.team[0].TotalHand >= T.team[1].TotalHand);
        // A win adds back twice the 100 stake to the 4900, giving 5100; a loss leaves 4900.
        Assert.Equal(won ? 5100 : 4900, PlayerPrefs.GetInt("Coins"));
        Assert.Equal((1, won ? 1 : 0), (PlayerPrefs.GetInt("TotalGamePlayed"), PlayerPrefs.GetInt("TotalGameWon")));
        Assert.Equal("WinningScreenOpen", T.BackBtnEvent);

        // Continue shows a video ad, clears the trick labels and charges the next stake: 5100 to
        // 5000 or 4900 to 4800.
        Run("click Canvas/WinningScreen/Continue");
        Assert.Contains("Unity Ads video shown", log.ToString());
        Assert.Equal(won ? 5000 : 4800, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(("", ""), (T.OurHandText.text, T.EnemyHandText.text));
        PlayerLoop.Step(9f);
        // Nine seconds later a new game at the same table is on its first trick, and a second game
        // has been counted.
        Assert.Equal((1, 1, 2), (T.Click, T.TotalUttar, PlayerPrefs.GetInt("TotalGamePlayed")));
        // All 52 cards are in the hands, plus a face-down hakam when one is set aside.
        Assert.Equal(52, T.Playears.Sum(p => p.TotalCards.Count) + (T.Hakam != null ? 1 : 0));
        Assert.DoesNotContain(T.Dock1Cards.Except(Hand), Tappable);

        var table = T;
        // Exit and Restart each reload SinglePlayer: the old CardShuffle then compares equal to
        // null and a new instance exists.
        Run("click Canvas/WinningScreen/Exit");
        PlayerLoop.Step(0.5f);
        Assert.True(table == null && T != null && PlayerLoop.ActiveSceneName == "SinglePlayer");
        table = T;
        Run("click Canvas/WinningScreen/Restart");
        PlayerLoop.Step(0.5f);
        Assert.True(table == null && T != null);
        Run("click BacktolobbyButon");
        PlayerLoop.Step(1f);
        // Back to lobby loads the menu and saves From as set; Home also leads to the menu.
        Assert.Equal(("MainCanvas", "set"), (PlayerLoop.ActiveSceneName, PlayerPrefs.GetString("From")));
        Run("click Canvas/PlayOffline");
        PlayerLoop.Step(0.5f);
        Run("click Canvas/WinningScreen/Home");
        PlayerLoop.Step(0.5f);
        Assert.Equal("MainCanvas", PlayerLoop.ActiveSceneName);

        // No ad ever ready: Continue waits for one a while, then deals the next game all the same.
        Game();
        PlayToEnd();
        // isInitialized is cleared by reflection so no ad is ever ready; after waiting, Continue
        // must still deal, with HUD_panel hidden and the winning screen shut 9 s later.
        typeof(UnityEngine.Advertisements.Advertisement).GetField("isInitialized", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        Run("click Canvas/WinningScreen/Continue");
        PlayerLoop.Step(9f);
        Assert.Equal((false, false), (T.HUD_panel.activeSelf, WinningScreenOpen));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void TableSwitchesHelpExitPopupAndTheBackKeyInEachState()
    {
        Table();
        // Each dock's panel closes with its own animation on back, and back resets BackBtnEvent to
        // GoToMainScreenOpen.
        foreach (var (dock, closed) in new[] { ("Dock1", "PanelDissableAnimation"), ("Dock2", "CentePannelDissable"), ("Dock3", "RightPannelDissable") })
        {
            Run("click " + dock);
            Back();
            Assert.Equal(("GoToMainScreenOpen", closed, false), (T.BackBtnEvent, Anim(T.GameModePannel), T.PannelDissableButton.gameObject.activeSelf));
        }
        Run("click TablePrice");
        Back();
        Assert.Equal(("GoToMainScreenOpen", "PopScreenDisable"), (T.BackBtnEvent, Anim(T.TablePannel)));
        Run("click OfferBtn");
        Back();
        Assert.Equal(("GoToMainScreenOpen", "PurchasePannelDissableAnimation"), (T.BackBtnEvent, Anim(T.Store)));
        // Player.Run with no frame after it puts the back press in the same frame as the click;
        // 0.5 s later the rewarded panel must be shut and HUD_panel hidden.
        Player.Run("click GetChipsBtn");
        Back();
        PlayerLoop.Step(0.5f);
        Assert.Equal(("GoToMainScreenOpen", "SettingPannelDisable", false), (T.BackBtnEvent, Anim(T.RewardedVideoAdsPanel), T.HUD_panel.activeSelf));
        Run("click GetChipsBtn");
        PlayerLoop.Step(0.5f);
        Assert.Equal(("RewardedVideoAdsPanelOpen", "SettingPannelEnable"), (T.BackBtnEvent, Anim(T.RewardedVideoAdsPanel)));
        Back();
        Assert.Equal(("GoToMainScreenOpen", "SettingPannelDisable"), (T.BackBtnEvent, Anim(T.RewardedVideoAdsPanel)));

        Run("click Dock1");
        Run("click KatteMode");
        // Back during a game opens the exit panel rather than leaving.
        Back();
        Assert.Equal(("SettingPanelClose", "PopExitScreen"), (T.BackBtnEvent, Anim(T.ExitPanel)));
        Run("click ExitPanel/SoundSwitch");
        Run("click ExitPanel/VibrationSwitch");
        Assert.Equal((0, 0, "SoundSwitchOff", "SwitchOff"), (PlayerPrefs.GetInt("Sound"), PlayerPrefs.GetInt("Vibrate"), Anim(T.SoundSwitch), Anim(T.VibrationSwitch)));
        // muted marks the log length once sound and vibration are off, so only later output is
        // searched for sound and vibration lines.
        int muted = log.ToString().Length;
        Run("click ExitPanel/Help");
        PlayerLoop.Step(20f);
        Assert.DoesNotContain("AudioSource.Play", log.ToString().Substring(muted));
        Assert.DoesNotContain("Handheld.Vibrate", log.ToString().Substring(muted));
        // Help shows an interstitial first; back from help returns to SettingPanelOpen.
        Assert.Contains("Ad interstitial shown", log.ToString());
        Assert.Equal(("HelpScreenOpen", "InfoScreenEnable", "PopScreenDisable"), (T.BackBtnEvent, Anim(T.InforMationScreen), Anim(T.ExitPanel)));
        Back();
        Assert.Equal(("SettingPanelOpen", "InfoScreenDisable"), (T.BackBtnEvent, Anim(T.InforMationScreen)));
        Run("click BackButton");
        Back();
        // After BackButton, a back press must close the exit panel and leave BackBtnEvent at
        // SettingPanelOpen.
        Assert.Equal(("SettingPanelOpen", "PopScreenDisable"), (T.BackBtnEvent, Anim(T.ExitPanel)));
        Assert.Equal(0, PlayerLoop.ErrorCount);

        Table();
        // Back on a table with no game open leaves for the menu and saves From as set.
        Back();
        PlayerLoop.Step(0.2f);
        Assert.Equal(("MainCanvas", "set"), (PlayerLoop.ActiveSceneName, PlayerPrefs.GetString("From")));
    }

    [Fact]
    public void TheTablesStoreAnswersUnpaidFreeChipsPayAThousandAndShareRateAndMoreGamesLeaveTheApp()
    {
        Table();
        Run("click OfferBtn");
        Assert.Equal(("PurchaseScreenOpen", "PurchasePannelEnableAnimation"), (T.BackBtnEvent, Anim(T.Store)));
        Run("click Store/5000Coins");
        PlayerLoop.Step(0.5f);
        // The unpaid store purchase fails, and coins stay at 5000.
        Assert.Contains("OnPurchaseFailed: FAIL", log.ToString());
        Assert.Equal(5000, PlayerPrefs.GetInt("Coins"));
        Run("click Store/Close");
        Assert.Equal(("GoToMainScreenOpen", "PurchasePannelDissableAnimation"), (T.BackBtnEvent, Anim(T.Store)));

        Run("click GetChipsBtn");
        PlayerLoop.Step(0.5f);
        Assert.Equal("Watch full Video to get 1000 chips.", T.RewardeVideoAvailableText.text);
        Run("click WatchRewardedAdsBtn");
        // The video pays 1000 to both the saved balance and the table's PlayerCoin; the next game
        // charges 100 of it, 6000 to 5900.
        Assert.Equal((6000, 6000, "GoToMainScreenOpen"), (PlayerPrefs.GetInt("Coins"), T.PlayerCoin, T.BackBtnEvent));
        Run("click Dock1");
        Run("click KatteMode");
        Assert.Equal(5900, PlayerPrefs.GetInt("Coins"));

        Table();
        Run("click ShareBtn");
        Run("click RateUsBtn");
        Run("click MoreGamesBtn");
        PlayerLoop.Step(0.5f);
        // Share, RateUs and More Games each hand off outside the app, as the three log lines show.
        Assert.Contains("Android intent started: action=android.intent.action.SEND", log.ToString());
        Assert.Contains("Application.OpenURL market://details?id=com.example.cardgame", log.ToString());
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.cardappone", log.ToString());
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    // ---- the rules the game rests on ----

    [Fact]
    public void TheHumanMustFollowSuitWhenHeCanAndElseAnyCardHeLaysBecomesTrumpInKatteMode()
    {
        // Up to ten games are played until both cases have occurred: an off-suit card refused
        // while holding the led suit, and a trump chosen when unable to follow.
        bool followed = false, chose = false;
        for (int game = 0; game < 10 && !(followed && chose); game++)
        {
            Game();
            // The loop stops before the human's last card; he is seat 3 of four.
            while (!WinningScreenOpen && !(followed && chose) && T.Playears[3].TotalCards.Count > 1)
            {
                var trick = T.CardsInRunningUttar.ToList();
                if (trick.Count > 0)
                {
                    char led = trick[0].name[0];
                    bool holds = Hand.Any(c => c.name[0] == led);
                    // While he holds the led suit, exactly the cards of that suit are tappable;
                    // otherwise his whole hand is.
                    Assert.Equal(holds ? Hand.Where(c => c.name[0] == led) : Hand, Hand.Where(Tappable));
                    var other = Hand.FirstOrDefault(c => c.name[0] != led);
                    if (holds && other != null)
                    {
                        // Tapping an off-suit card while holding the led suit must leave the
                        // number of cards on the table unchanged.
                        Tap(other);
                        Tap(other);
                        Assert.Equal(trick.Count, T.CardsInRunningUttar.Count);
                        followed = true;
                    }
                    // When he cannot follow and no trump is revealed yet, TimeForHakam must be
                    // set.
                    if (!holds && !T.HakamPadi) Assert.True(T.TimeForHakam);
                }
                var card = Hand.First(Tappable);
                bool choosing = T.TimeForHakam;
                Tap(card);
                Tap(card);
                Assert.Contains(card, T.CardsInRunningUttar);
                // A card laid while TimeForHakam is set must become Hakam, with HakamPadi set.
                if (choosing) Assert.True(chose = T.Hakam == card && T.HakamPadi);
                // Waits up to 25 s for his next turn or the end of the game.
                for (int i = 0; i < 100 && !WinningScreenOpen && !(T.MyTurn.activeSelf && T.AllowToTouchCard); i++) PlayerLoop.Step(0.25f);
            }
        }
        Assert.True(followed && chose);
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void TheTricksHighestCardWinsThatOfTheLedSuitOrTheHighestTrumpLaterCardsWinningTies()
    {
        Table();
        Run("click Dock2");
        // Cards are picked by name from Dock2's deck; the first letter is the suit, as the
        // hide-mode judge also reads it.
        List<GameObject> Trick(params string[] names) => names.Select(n => T.Dock2Cards.Single(c => c.name == n)).ToList();
        // Without a trump, k13 beats the other k cards (index 1); an equal k13 laid later wins
        // (index 3); f13 is off the led k suit and counts for nothing, leaving k10 at index 1.
        Assert.Equal(1, T.CheckHighestCard(Trick("k07 d0", "k13 d0", "k09 d0", "k10 d1")));
        Assert.Equal(3, T.CheckHighestCard(Trick("k07 d0", "k13 d0", "k09 d0", "k13 d1")));
        Assert.Equal(1, T.CheckHighestCard(Trick("k07 d0", "k10 d0", "f13 d0", "k09 d0")));
        // With f revealed as trump, f07 beats k13; between two trumps, f10 beats f09; with no
        // trump laid, c13 and l13 are off-suit and k10 wins.
        T.HakamPadi = true;
        T.Hakam = T.Dock2Cards.Single(c => c.name == "f07 d0");
        Assert.Equal(2, T.CheckHighestCard(Trick("k07 d0", "k13 d0", "f07 d1", "k09 d0")));
        Assert.Equal(1, T.CheckHighestCard(Trick("k07 d0", "f10 d0", "f09 d0", "k13 d0")));
        Assert.Equal(2, T.CheckHighestCard(Trick("k07 d0", "c13 d0", "k10 d0", "l13 d1")));
        Assert.Equal(7, T.TotalUttar);
    }

    [Fact]
    public void AtSixPlayersAComputerTakesTheSuitOfItsFirstPartnerThatHasOneAndElseOfItsSecond()
    {
        Game("Dock3");
        // Every seat's HakamUttar is cleared so only the suits added below count.
        foreach (var p in T.Playears) p.HakamUttar.Clear();
        T.Playears[4].HakamUttar.Add('k');
        // With only seat 4 holding k, CheckTheHakamKapatPlayer(0, 2) answers k; once seat 2 holds
        // f, seat 2's f is taken instead.
        Assert.Equal('k', T.CheckTheHakamKapatPlayer(0, 2));
        T.Playears[2].HakamUttar.Add('f');
        Assert.Equal('f', T.CheckTheHakamKapatPlayer(0, 2));
    }

    [Fact]
    public void TensOfATrickAreCountedForTheTeamOfItsWinnerOddSeatsBeingTheHumansSide()
    {
        Game();
        var trick = new[] { "k09 d1", "c09 d1", "k07 d1", "l13 d1" }.Select(n => GameObject.Find("Deck/" + n)).ToList();
        // Seat 1 is odd, so team 0 takes the trick: one trick and its two 9-tagged cards, one k
        // and one c, with KaliMindi and ChattiMindi at 1 each.
        T.HideAllRunningCards(trick, 1);
        Assert.Equal((1, 2, 1, 1, 0), (T.team[0].TotalHand, T.team[0].TotalMindi, T.team[0].KaliMindi, T.team[0].ChattiMindi, T.team[1].TotalMindi));
        // Seat 2 is even, so a one-card trick holding k09 gives team 1 one trick and one ten.
        T.HideAllRunningCards(trick.Take(1).ToList(), 2);
        Assert.Equal((1, 1, 1), (T.team[1].TotalHand, T.team[1].TotalMindi, T.team[1].KaliMindi));
        PlayerLoop.Step(0.3f);
        // 0.3 s later the labels show one trick for each team and 1 Mindi.
        Assert.Equal(("1", "1"), (T.OurHandText.text, T.EnemyHandText.text));
        Assert.Equal("1 Mindi", T.MindiText.text);
    }

    [Fact]
    public void AGameEndsOnMoreThanHalfTheTensOrHalfWithSevenTricksOrAllTensAndAWinPaysTwiceTheStake()
    {
        // (our tens, our tricks, their tens, their tricks) before a trick holding `tens` tens goes to `seat`
        foreach (var (ours, hands, theirs, tens, seat, result) in new[]
        {
            (2, 3, 1, 1, 3, "You Won"), (1, 3, 2, 1, 2, "You Lose"), (1, 6, 2, 1, 1, "You Won"),
            (2, 5, 2, 0, 3, ""), (3, 3, 0, 1, 1, "You Won Coat"), (0, 3, 3, 1, 0, "You Lose Coat"),
        })
        {
            Game();
            (T.team[0].TotalMindi, T.team[0].TotalHand, T.team[1].TotalMindi) = (ours, hands, theirs);
            // Skip(1 - tens) drops k09 when tens is 0, leaving a three-card trick without a ten;
            // with tens 1 all four cards go.
            var trick = new[] { "k09 d1", "k07 d1", "k10 d1", "k11 d1" }.Skip(1 - tens).Take(4 - (1 - tens)).Select(n => GameObject.Find("Deck/" + n)).ToList();
            // Four players give four tens: (2,3,1,1,3) leaves us 3, more than half, a win;
            // (1,6,2,1,1) gives 2 tens with 7 tricks, a win; (2,5,2,0,3) gives 2 tens with 6
            // tricks and no end; all four tens on one side shows Coat.
            T.HideAllRunningCards(trick, seat);
            PlayerLoop.Step(1.3f);
            // The expected text is the result sprite's name, plus Coat when the Coat animator
            // plays PopExitScreen, or empty when no result panel shows.
            Assert.Equal(result, T.ShowResultPannel.activeSelf ? T.ResultText.sprite.name + (Anim(T.Coat) == "PopExitScreen" ? " Coat" : "") : "");
            PlayerLoop.Step(1.5f);
            Assert.Equal(result != "", WinningScreenOpen);
            // A win adds twice the 100 stake back, 4900 to 5100, and counts one game won.
            Assert.Equal(result.StartsWith("You Won") ? (5100, 1) : (4900, 0), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("TotalGameWon")));
        }
        Back();
        PlayerLoop.Step(0.2f);
        Assert.Equal("MainCanvas", PlayerLoop.ActiveSceneName);
    }

    [Fact]
    public void AStakeAboveTheBalanceStepsDownAtStartCannotBeChosenAndCannotOpenATable()
    {
        // A saved stake index of 4 above a 1200 balance steps down to index 2, 1000; the buttons
        // at indices 3 to 5 are disabled, with their lock child at index 3 showing.
        Table(("Coins", 1200), ("SelectedTablePrice", 4));
        Assert.Equal((2, 1000), (T.tableIndex, T.SelectedTable));
        Assert.Equal(new[] { true, true, true, false, false, false }, T.tablePriceButton.Select(b => b.enabled));
        Assert.Equal(new[] { false, false, false, true, true, true }, T.tablePriceButton.Select(b => b.transform.GetChild(3).gameObject.activeSelf));
        // Clicking the locked Price3 keeps 1000; HideMode then charges it, 1200 to 200.
        Run("click TablePannel/Price3");
        Assert.Equal(1000, T.SelectedTable);
        Run("click Dock1");
        Run("click HideMode");
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));

        // At 60 coins even stake 100 is too much: the index falls to 0, every price button is
        // disabled, and Dock1 opens the not-enough-coins panel without charging.
        Table(("Coins", 60), ("SelectedTablePrice", 3));
        Assert.Equal((0, 100), (T.tableIndex, T.SelectedTable));
        Assert.DoesNotContain(T.tablePriceButton, b => b.enabled);
        Run("click Dock1");
        Assert.Equal(("NotEnoughCoinOpen", 60), (T.BackBtnEvent, PlayerPrefs.GetInt("Coins")));
        Back();
        Assert.Equal(("GoToMainScreenOpen", "SettingPannelDisable"), (T.BackBtnEvent, Anim(T.Not_enough_coins_panel)));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }
}
