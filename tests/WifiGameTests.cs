using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Wi-Fi game (scene 3 after the start): each job runs two phones as player processes on
/// loopback, host Asha (seat 0) and joiner Ben (seat 1) with two computer players, in --fast mode
/// stepped together a tenth of a second at a time, so that a whole game takes seconds. A small bot
/// reads `show` and taps a playable card of the phone whose turn it is. The rules the game rests on
/// that are plain methods of the scripts run in-process on a hosting phone.
/// </summary>
public class WifiGameTests : IDisposable
{
    const string Lobby = "Canvas/PlayerTable/PlayerTable_Inner";
    readonly int port = TestGame.FreePort();
    readonly System.Random random = new System.Random(7);
    GamePhone host, ben;
    GamePhone[] phones = new GamePhone[0];

    public void Dispose()
    {
        foreach (var phone in new[] { host, ben }) phone?.Dispose();
    }

    // ---- the table and the bot ----

    /// <summary>Both phones run a tenth of a second of game time, n times.</summary>
    void Step(int n = 1)
    {
        for (int i = 0; i < n; i++)
        {
            var marks = phones.Select(p => p.Post("wait 0.1")).ToList();
            for (int j = 0; j < phones.Length; j++) phones[j].WaitFor(marks[j]);
        }
    }

    void Until(Func<bool> done, float seconds, string what)
    {
        for (float t = 0; !done(); t += 0.1f)
        {
            if (t > seconds) throw new TimeoutException(what + "\n---- host:\n" + Tail(host) + "\n---- ben:\n" + Tail(ben));
            Step();
        }
    }

    static string Tail(GamePhone p) => p == null ? "" : p.Output.Substring(Math.Max(0, p.Output.Length - 3000));

    /// <summary>Host and joiner at a 4-player table (or the dock's) with two computer players (or as many), everyone ready, the game started.</summary>
    void StartTable(string mode, int benCoins = 0, string dock = "Dock1", int computers = 2)
    {
        host = new GamePhone(port);
        ben = new GamePhone(port, benCoins);
        phones = new[] { host, ben };
        host.Run("wait 2", "type PLayerProfilePannel/Name Asha", "click Canvas/PlayWithWifi", "click CreateTable", "wait 1",
            "click Canvas/" + dock, "click " + mode, "click TableInformationPannel/CreateTable", "wait 1");
        ben.Run("wait 2", "type PLayerProfilePannel/Name Ben", "click Canvas/PlayWithWifi", "click JoinTable");
        Until(() => host.Output.Contains("Ben seated in lobby slot 1"), 20, "Ben joins");
        host.Run(Enumerable.Repeat("click " + Lobby + "/AddComputerPlayer", computers).ToArray());
        Step(15);
        host.Run("click " + Lobby + "/ReadyBtn");
        Step(3);
        ben.Run("click " + Lobby + "/ReadyBtn");
        Until(() => ben.Output.Contains("the game starts"), 30, "the game starts");
    }

    record Card(string Name, float X, float Y, bool Tap, string Anim, string Tint)
    {
        public char Suit => Name[0];
        public int Rank => int.Parse(Name.Substring(1, 2));
        public bool InHand => Y == -3.5f;
        public bool OnTable => Regex.IsMatch(Anim, "PickCardAnimation|carduttar") && Y != 10f;
    }

    /// <summary>The cards as the phone shows them: its hand is the row at y -3.5, played cards lie on the table.</summary>
    static List<Card> Cards(GamePhone p) =>
        Regex.Matches(p.Run("show \"Cards (2)(Clone)\""), @"^\s+(\w\d\d d\d)\(Clone\)  sprite=\w+(\(RGBA[^)]*\)\))? at \((-?[\d.]+),(-?[\d.]+)\)( \[tap\])?( anim=(\S+))?", RegexOptions.Multiline)
            .Select(m => new Card(m.Groups[1].Value, float.Parse(m.Groups[3].Value), float.Parse(m.Groups[4].Value), m.Groups[5].Success, m.Groups[7].Value, m.Groups[2].Value))
            .ToList();

    static bool MyTurn(GamePhone p) => Regex.IsMatch(p.Run("show Canvas/MyTurn"), "^  Turn$", RegexOptions.Multiline);

    static string Trump(GamePhone p) => Regex.Match(p.Run("show Canvas/HakamPopup"), "HakamPopupAnimation(.|\n)*image=Trump(\\w)").Groups[2].Value;

    static int[] Hands(GamePhone p) => new[] { "PlayerSocket", "EnemySocket" }
        .Select(s => int.Parse(Regex.Match(p.Run("show Canvas/" + s + "/Hands"), "Count  \"(\\d+)\"").Groups[1].Value)).ToArray();

    /// <summary>When it is the phone's turn, taps a playable card twice (the hidden trump's back card in hide mode); returns the card.</summary>
    Card PlayIfMyTurn(GamePhone p, Action<List<Card>> check = null)
    {
        if (p == null || !MyTurn(p)) return null;
        var back = Regex.Match(p.Run("show \"AllBackCards(Clone)\""), @"^\s+(\d+\(Clone\)).*\[tap\]", RegexOptions.Multiline);
        if (back.Success)
        {
            p.Run("tap \"" + back.Groups[1].Value + "\"", "wait 0.1", "tap \"" + back.Groups[1].Value + "\"");
            return null;
        }
        var cards = Cards(p);
        var playable = cards.Where(c => c.InHand && c.Tap).ToList();
        if (playable.Count == 0) return null;
        check?.Invoke(cards);
        var card = playable[random.Next(playable.Count)];
        p.Run("tap \"" + card.Name + "(Clone)\"", "wait 0.1", "tap \"" + card.Name + "(Clone)\"");
        return card;
    }

    /// <summary>Plays on until the condition holds (checked before each turn is taken).</summary>
    void PlayUntil(Func<bool> done, float seconds, string what)
    {
        for (int i = 0; !done(); i++)
        {
            Assert.True(i < seconds * 10, what + "\n" + Tail(host));
            Step();
            if (i % 5 == 0) foreach (var p in phones) PlayIfMyTurn(p);
        }
    }

    bool Over(GamePhone p) => p.Run("show \"Canvas/WinningScreen(Clone)\"").Contains("anim=WinningScreenAnimation");

    /// <summary>Plays on until the winning screen shows on every phone still at the table.</summary>
    void PlayToTheEnd(float seconds = 300)
    {
        for (float t = 0; !phones.All(Over); t += 1f)
        {
            Assert.True(t < seconds, "no winning screen\n" + Tail(host));
            for (int i = 0; i < 10; i++)
            {
                Step();
                if (i % 5 == 0) foreach (var p in phones) PlayIfMyTurn(p);
            }
        }
    }

    /// <summary>The trick's winner by the rules: the highest trump, else the highest card of the led suit (a later equal card wins).</summary>
    static int Winner(List<(int seat, Card card)> trick, char trump)
    {
        char suit = trick.Any(t => t.card.Suit == trump) ? trump : trick[0].card.Suit;
        var best = trick[0];
        foreach (var t in trick.Where(t => t.card.Suit == suit)) if (best.card.Suit != suit || t.card.Rank >= best.card.Rank) best = t;
        return best.seat;
    }

    // ---- the jobs ----

    [Fact]
    public void TheDealGivesEveryPhoneItsOwnThirteenCardsAndTheFirstPlayerTheTurn()
    {
        StartTable("KatteMode");
        // The draw: one card a seat, shown on both phones, before the deal.
        Until(() => phones.All(p => Cards(p).Count(c => c.Anim.EndsWith("HighestCard")) == 4), 10, "the draw");
        Until(() => phones.All(p => Cards(p).Count(c => c.InHand) == 13), 20, "13 cards in each hand");
        var hands = phones.Select(p => Cards(p).Where(c => c.InHand).Select(c => c.Name).ToList()).ToList();
        Assert.Empty(hands[0].Intersect(hands[1]));
        Assert.Equal(13, hands[0].Distinct().Count());
        // The first player, human or computer, gets the turn: his phone says so, or his card comes to the table.
        Until(() => phones.Any(MyTurn) || Cards(host).Any(c => c.OnTable), 5, "the first lead");
        Assert.False(phones.All(MyTurn));
        Assert.DoesNotContain("Exception", host.Output + ben.Output);
    }

    [Fact]
    public void AtSixPlayersEveryPhoneKeepsTheSixSeatsAfterTheDeal()
    {
        StartTable("KatteMode", dock: "Dock3", computers: 4);
        Until(() => phones.Any(MyTurn) || Cards(host).Any(c => c.OnTable), 40, "the first lead");
        // Each phone sees the other five seats from its own: left, left-up, up, right-up, right.
        foreach (var (p, neighbour, tag) in new[] { (host, "Ben", "L"), (ben, "Asha", "R") })
        {
            var canvas = p.Run("show Canvas");
            Assert.Equal(new[] { "L", "LU", "R", "RU", "U" }, Regex.Matches(canvas, @"Player\(Clone\)  tag=(\w+)").Select(m => m.Groups[1].Value).OrderBy(t => t, StringComparer.Ordinal));
            Assert.Matches("ExamplePlayer\\(Clone\\)  tag=" + tag + "\n(    .*\n)*?    Name  \"" + neighbour + "\"", canvas);
        }
        Assert.DoesNotContain("Exception", host.Output + ben.Output);
    }

    [Fact]
    public void ATrickGoesRoundThePhonesToItsHighestCardAndTheWinnerLeadsTheNext()
    {
        StartTable("KatteMode");
        var trick = new List<(int seat, Card card)>();
        var benSaw = new HashSet<string>();
        string hostCard = null;
        int? nextLead = null;
        for (float t = 0; nextLead == null; t += 0.1f)
        {
            Assert.True(t < 60, "no second trick\n" + Tail(host));
            Step();
            foreach (var p in phones)
            {
                var played = PlayIfMyTurn(p, cards =>
                {
                    // Follow suit: with a card of the led suit in hand, only those may be played.
                    var led = trick.Count > 0 && trick.Count < 4 ? trick[0].card.Suit : (char?)null;
                    var hand = cards.Where(c => c.InHand).ToList();
                    if (led != null && hand.Any(c => c.Suit == led))
                        Assert.All(hand, c => Assert.Equal(c.Suit == led, c.Tap));
                });
                if (p == host && played != null) hostCard = played.Name;
            }
            // The table as the host sees it: his own card, left is seat 1, up seat 2, right seat 3.
            var table = Cards(host).Where(c => c.OnTable).ToList();
            benSaw.UnionWith(Cards(ben).Where(c => c.OnTable).Select(c => c.Name));
            foreach (var c in table.Where(c => trick.All(x => x.card.Name != c.Name)))
                trick.Add((c.Name == hostCard ? 0 : c.Anim.StartsWith("Left") ? 1 : c.Anim.StartsWith("Up") ? 2 : 3, c));
            if (trick.Count > 4) nextLead = trick[4].seat;
            if (trick.Count == 4 && table.Count == 0 && phones.Any(MyTurn)) nextLead = MyTurn(host) ? 0 : 1;
        }
        // The card shows on every phone; the hand goes to the highest card's team on both phones.
        Assert.Subset(benSaw, trick.Take(4).Select(t => t.card.Name).ToHashSet());
        var first = trick.Take(4).ToList();
        var offSuit = first.FirstOrDefault(t => t.card.Suit != first[0].card.Suit);
        int winner = Winner(first, offSuit.card?.Suit ?? ' ');
        Assert.Equal(winner, nextLead);
        var hostHands = Hands(host);
        Assert.Equal(winner % 2 == 0 ? new[] { 1, 0 } : new[] { 0, 1 }, hostHands);
        Assert.Equal(hostHands.Reverse(), Hands(ben));
        Assert.DoesNotContain("Exception", host.Output + ben.Output);
    }

    [Fact]
    public void TrumpIsTheFirstUnfollowedCardInKatteModeAndTheHiddenCardInHideModeOnEveryPhone()
    {
        foreach (var mode in new[] { "KatteMode", "HideMode" })
        {
            StartTable(mode);
            var seen = new List<string>();
            char firstOffSuit = ' ';
            // The hidden trump shows 2 s after a player could not follow: the table is watched that long after it.
            for (int i = 0, after = 0; Trump(host) == "" || after++ < 25; i++)
            {
                Assert.True(i < 2000, mode + ": no trump\n" + Tail(host));
                Step();
                foreach (var p in phones) PlayIfMyTurn(p);
                var table = Cards(host).Where(c => c.OnTable).Select(c => c.Name).ToList();
                if (table.Count == 0) seen.Clear();
                foreach (var c in table.Except(seen).ToList())
                {
                    if (firstOffSuit == ' ' && seen.Count > 0 && c[0] != seen[0][0]) firstOffSuit = c[0];
                    seen.Add(c);
                }
            }
            string trump = Trump(host);
            Assert.Equal(trump, Trump(ben));
            // Katte: the suit of the first card that did not follow. Hide: the hidden card, shown once a player could not
            // follow with his hand (the hidden card goes back to its hider, who may then follow with it).
            if (mode == "KatteMode") Assert.Equal(firstOffSuit.ToString(), trump);
            // The trump's cards are tinted green in the hand (darker while another suit must be followed).
            foreach (var p in phones)
                Assert.All(Cards(p).Where(c => c.InHand && c.Suit == trump[0]), c => Assert.Matches("122, 216, 177|38, 96, 72", c.Tint));
            Assert.DoesNotContain("Exception", host.Output + ben.Output);
            host.Dispose();
            ben.Dispose();
        }
    }

    [Fact]
    public void TheGameEndsWithTheSameResultOnEveryPhonePaysTheWinnersAndPlaysAgain()
    {
        // Ben has just the stake: a loser cannot play again, a winner can.
        StartTable("KatteMode", benCoins: 100);
        PlayToTheEnd();
        string Result(GamePhone p) => Regex.Replace(p.Run("show \"Canvas/WinningScreen(Clone)\""), "^.*(Avatar|PlayAgain|> show|! no active).*\n", "", RegexOptions.Multiline);
        Assert.Equal(Result(host), Result(ben));
        Assert.Matches("Total Hands = \\d+ / Total Mindis = \\d+", Result(host));
        bool hostWon = host.Run("show Canvas/ResultTextImage").Contains("image=YouWon");
        Assert.Contains(hostWon ? "image=YouLose" : "image=YouWon", ben.Run("show Canvas/ResultTextImage"));
        Assert.Contains("i Coins = " + (hostWon ? 5100 : 4900), host.Prefs);
        Assert.Contains("i Coins = " + (hostWon ? 0 : 200), ben.Prefs);
        var winner = hostWon ? host : ben;
        Assert.Contains("i TotalGamePlayed = 1", winner.Prefs);
        Assert.Contains("i TotalGameWon = 1", winner.Prefs);
        Assert.DoesNotContain("TotalGameWon", (hostWon ? ben : host).Prefs);

        host.Run("click \"Canvas/WinningScreen(Clone)/PlayAgain\"");
        Step(20);
        if (hostWon)
            foreach (var p in phones) Assert.Contains("OnePlayerNotEnoughCoinPanel  anim=SettingPannelEnable", p.Run("show Canvas/OnePlayerNotEnoughCoinPanel"));
        else
        {
            Assert.Contains("i Coins = 100", ben.Prefs);
            Assert.Contains("i Coins = 4800", host.Prefs);
            Until(() => phones.All(p => Cards(p).Count(c => c.InHand) == 13), 30, "a new deal");
        }
        Assert.DoesNotContain("Exception", host.Output + ben.Output);
    }

    [Fact]
    public void APlayerWhoLeavesIsReplacedByAComputerAndTheGameGoesOnToItsEnd()
    {
        StartTable("KatteMode");
        // Ben plays a card that does not end the trick and leaves at once, before the next seat's turn.
        PlayUntil(() => Hands(host).Sum() >= 1 && MyTurn(ben) && Cards(ben).Any(c => c.InHand && c.Tap) && Cards(host).Count(c => c.OnTable) < 3, 120, "Ben's turn after a trick");
        Assert.NotNull(PlayIfMyTurn(ben));
        ben.Run("key escape", "wait 0.2", "click ExitPanel/Exit");
        Until(() => ben.Output.Contains("Scene loaded: 1"), 5, "Ben back in the menu");
        phones = new[] { host };
        Step(5);
        Assert.Contains("DestroyThis", host.Output);
        var seat = Regex.Match(host.Run("show Canvas"), "ExampleAIPlayer\\(Clone\\)  tag=L\n(    .*\n)*?    Name  \"(.*)\"");
        Assert.EndsWith("(computer)", seat.Groups[2].Value);
        Assert.DoesNotContain("\"Ben\"", host.Run("show Canvas"));
        PlayToTheEnd();
        Assert.Matches("i Coins = (5100|4900)", host.Prefs);
        Assert.DoesNotContain("Exception", host.Output);
    }

    // ---- the rules, in-process on a hosting phone ----

    static ExamplePlayerScript HostAtATable()
    {
        TestGame.Start(1);
        NetworkLoop.Port = TestGame.FreePort();
        PlayerLoop.Step(0.5f);
        foreach (var b in new[] { "Canvas/PlayWithWifi", "CreateTable" }) GameObject.Find(b).GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Step(0.5f);
        foreach (var b in new[] { "Canvas/Dock1", "GameModePannel/KatteMode", "TableInformationPannel/CreateTable" })
            GameObject.Find(b).GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Step(1f);
        return GameObject.Find("ExamplePlayer(Clone)").GetComponent<ExamplePlayerScript>();
    }

    static SyncListString List(params string[] cards)
    {
        var list = new SyncListString();
        foreach (var c in cards) list.Add(c + "(Clone)");
        return list;
    }

    static bool Tappable(string card) => GameObject.Find(card + "(Clone)").GetComponent<BoxCollider2D>().enabled;

    [Fact]
    public void FollowSuitOnlyTheLedSuitIsPlayableWhenTheHandHoldsIt()
    {
        var me = HostAtATable();
        ExampleGameSession.instance.NetworkHakam = "l05 d0(Clone)";
        ExampleGameSession.instance.CardInRunningUtter.Add("k05 d0(Clone)");
        me.EnableThePErticulerCardColliders_AfterHakam(List("k02 d0", "k13 d0", "c05 d0", "l09 d0"), 'k');
        Assert.Equal(new[] { true, true, false, false }, new[] { "k02 d0", "k13 d0", "c05 d0", "l09 d0" }.Select(Tappable));
        // Without the led suit every card may be played, the trump too.
        me.EnableThePErticulerCardColliders_AfterHakam(List("c05 d0", "l09 d0", "f11 d0"), 'k');
        Assert.All(new[] { "c05 d0", "l09 d0", "f11 d0" }, c => Assert.True(Tappable(c)));
        // The first card of a trick narrows every other human's hand the same way.
        me.EnableTheAllPlayerCollider(List("f03 d0", "c07 d0", "f12 d0"), 'f');
        Assert.Equal(new[] { true, false, true }, new[] { "f03 d0", "c07 d0", "f12 d0" }.Select(Tappable));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void TheTricksHighestCardWinsAndATrumpBeatsTheLedSuit()
    {
        var me = HostAtATable();
        var session = ExampleGameSession.instance;
        // Before a trump is set: the led suit's highest card; of two equal ranks (two decks) the later one.
        Assert.Equal(2, me.CheckHighestCardInRunningUtter(List("c05 d0", "c09 d0", "c13 d0", "c02 d0")));
        Assert.Equal(2, me.CheckHighestCardInRunningUtter(List("k10 d1", "k07 d0", "k10 d2", "k08 d0")));
        // A higher card of another suit does not win, on the table nor in the computer players' view of the trick.
        Assert.Equal(2, me.CheckHighestCardInRunningUtter(List("c05 d0", "f13 d0", "c11 d0", "c02 d0")));
        Assert.Equal("c11 d0(Clone)", me.CompairTheResultCardOfCardsInRunningUttar(List("c05 d0", "f13 d0", "c11 d0", "c02 d0")).name);
        Assert.Equal(2, session.HighestIndex);
        session.NetworkHakamPadi = true;
        session.NetworkHakam = "l04 d0(Clone)";
        // With a trump: the only trump wins however low; of two trumps the higher.
        Assert.Equal(3, me.CheckHighestCardInRunningUtter(List("c05 d0", "c13 d0", "c09 d0", "l02 d0")));
        Assert.Equal(1, me.CheckHighestCardInRunningUtter(List("c05 d0", "l12 d0", "c13 d0", "l03 d0")));
        // No trump in the trick: the led suit's highest; another suit does not win.
        Assert.Equal(2, me.CheckHighestCardInRunningUtter(List("c05 d0", "f13 d0", "c11 d0", "c02 d0")));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void AComputerPlayerWithTheLedSuitFollowsItWhenATenIsInTheTrick()
    {
        var me = HostAtATable();
        var session = ExampleGameSession.instance;
        session.NetworkGamemode = 0;
        session.NetworkHakamPadi = true;
        session.NetworkHakam = "k04 d0(Clone)";
        // Trump led, a ten in the trick, the partner's queen highest: no rule picks a card, and the seat holds one trump.
        session.CardInRunningUtter.Add("k09 d0(Clone)");
        session.CardInRunningUtter.Add("k12 d0(Clone)");
        session.NetworkHighestIndex = 1;
        foreach (var c in new[] { "k02 d0", "c05 d0", "f06 d0", "l07 d0", "c11 d0", "f12 d0" }) me.LocalPlayerDeck.Add(c + "(Clone)");
        me.Kali.Add("k02 d0(Clone)");
        for (int i = 0; i < 20; i++)
            Assert.Equal("k02 d0(Clone)", me.PickTheForthCardAfterHakam('k', me, GameObject.Find("k12 d0(Clone)")).name);
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void TheDrawsHighlightThatCannotFindTheDrawFallsBackToTheSixSeatsOnceAndEndsOnce()
    {
        var me = HostAtATable();
        // The draw is not on this phone yet: the four seats' highlight fails, and so does its six-seat fallback.
        Assert.Empty(me.DecideHighest);
        me.PlayHighestCardAnimation(me.HighestAnimationName4_Normal);
        // A six-seat draw arrives before the highlight ends: it ends once, with the six seats' clips.
        foreach (var c in new[] { "c02 d0", "c03 d0", "c04 d0", "c05 d0", "c06 d0", "c07 d0" }) me.DecideHighest.Add(c + "(Clone)");
        PlayerLoop.Step(2.1f);
        Assert.Equal(new[] { "MeHighestCardDisable", "LeftHighestCardDisable", "LeftUpHighestCardDisable", "UpHighestCardDisable" },
            new[] { "c02 d0", "c03 d0", "c04 d0", "c05 d0" }.Select(c => GameObject.Find(c + "(Clone)").GetComponent<Animator>().CurrentState));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }

    [Fact]
    public void AGameEndsWhenATeamHasTheTensToWin()
    {
        var me = HostAtATable();
        var session = ExampleGameSession.instance;
        (bool over, bool won, bool coat) Result(int ours, int theirs, int ourHands, int theirHands)
        {
            session.GameOver = false;
            me.MyTeamWin = me.MindiCoat = false;
            me.team[0].TotalMindi = ours; me.team[0].TotalHand = ourHands;
            me.team[1].TotalMindi = theirs; me.team[1].TotalHand = theirHands;
            me.RpcSetResultForWinningScreen();
            return (session.GameOver, me.MyTeamWin, me.MindiCoat);
        }
        // One deck has four tens: three of them end the game once the other team has one.
        Assert.Equal((true, true, false), Result(3, 1, 6, 5));
        Assert.Equal((true, false, false), Result(1, 3, 8, 3));
        Assert.Equal((false, false, false), Result(3, 0, 7, 2));
        // Two each: seven hands end it, and the hands decide.
        Assert.Equal((true, true, false), Result(2, 2, 7, 4));
        Assert.Equal((false, false, false), Result(2, 2, 6, 5));
        // All four: the coat.
        Assert.Equal((true, false, true), Result(0, 4, 3, 9));
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }
}

/// <summary>
/// A phone for a whole game: the player as a process in --fast mode (game time passes only during
/// a wait), its own data folder, commands in and output read; Run returns once the phone has done
/// the commands (a marker `show @n` answers "no active object @n" after them).
/// </summary>
sealed class GamePhone : Phone
{
    int marks;

    public GamePhone(int port, int coins = 0)
        : base(port, true, coins > 0 ? "i Coins = " + coins + "\ni IsFirstTime = 1\ni date = " + DateTime.Now.Day + "\n" : null) { }

    /// <summary>Sends the commands and a marker; returns the marker's answer to wait for and where the output stood.</summary>
    public (string end, int from) Post(params string[] lines)
    {
        string mark = "@" + ++marks;
        int from;
        lock (output) from = output.Length;
        foreach (var line in lines) process.StandardInput.WriteLine(line);
        process.StandardInput.WriteLine("show " + mark);
        process.StandardInput.Flush();
        return ("! no active object " + mark + "\n", from);
    }

    /// <summary>Waits until the phone has done what was sent; returns what it printed meanwhile.</summary>
    public string WaitFor((string end, int from) sent)
    {
        lock (output)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (true)
            {
                string seen = output.ToString(sent.from, output.Length - sent.from);
                if (seen.Contains(sent.end)) return seen;
                if (DateTime.Now > until || process.HasExited) throw new TimeoutException("no answer to " + sent.end + seen);
                Monitor.Wait(output, 100);
            }
        }
    }

    public string Run(params string[] lines) => WaitFor(Post(lines));
}
