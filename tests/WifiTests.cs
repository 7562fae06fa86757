/*
 * Drives the Wi-Fi table scene end to end in two ways. The multi-phone facts start one Phone
 * process per player, all sharing the port picked for the test instance, and send each phone text
 * commands on standard input. They then wait on or inspect the text each phone writes back: Expect
 * walks forward through a phone's output, and Show brackets the answer to a show command. The
 * first phone opened is the host, and joiners are confirmed through its output. The single-phone
 * facts load the scene in-process with TestGame, invoke button handlers directly and advance time
 * with PlayerLoop.Step. Dispose quits every phone the test started.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
/// The Wi-Fi table (scene 3): each job runs the player as a user does, one process a phone with its
/// own data folder, host and joiners on a free loopback port, commands in and output read; the
/// lobby's branches that need one phone only run through the builders and the frame loop.
/// </summary>
public class WifiTests : IDisposable
{
    /// <summary>
    /// Phones in the order they were opened; Join reads phones[0]'s output, so Host must be called
    /// before any Join.
    /// </summary>
    readonly List<Phone> phones = new List<Phone>();
    /// <summary>
    /// xUnit builds a new instance for each fact, so each test gets its own port and its phones
    /// meet only each other.
    /// </summary>
    readonly int port = TestGame.FreePort();

    public void Dispose()
    {
        // Each phone is asked to quit and is killed if it lingers; shutdown errors are swallowed
        // inside Phone.Dispose, so every phone is disposed.
        foreach (var phone in phones) phone.Dispose();
    }

    /// <summary>A phone past the splash, named in the menu's profile, that opened the Wi-Fi table as host or joiner.</summary>
    Phone Open(string name, bool host)
    {
        var phone = new Phone(port);
        phones.Add(phone);
        // The four commands are queued in one write and the player runs them in order; the short
        // wait comes before the profile name is typed.
        phone.Send("wait 2", "type PLayerProfilePannel/Name " + name, "click Canvas/PlayWithWifi", "click " + (host ? "CreateTable" : "JoinTable"));
        // Consuming output up to the scene load means later Expect calls on this phone only search
        // text that came after it.
        phone.Expect("Scene loaded: 3");
        return phone;
    }

    Phone Host(string name, string deck = "Dock1", string mode = "KatteMode")
    {
        var host = Open(name, true);
        // The defaults pick deck one in the first game mode, which gives the four-seat table the
        // later facts assume.
        host.Send("click " + deck, "click " + mode, "click TableInformationPannel/CreateTable");
        host.Expect("seated in lobby slot 0");
        return host;
    }

    Phone Join(string name, string seat)
    {
        var phone = Open(name, false);
        // The joiner is passed as alsoShow so a timeout also prints its output; the seat must
        // match exactly, for example "Ben seated in lobby slot 1".
        phones[0].Expect(name + " seated in lobby slot " + seat, phone);
        return phone;
    }

    const string Lobby = "Canvas/PlayerTable/PlayerTable_Inner";

    /// <summary>
    /// Finds the line that is exactly eight spaces plus the row name, so "1" does not match "10",
    /// and captures the following lines indented ten spaces, which are that row's children in the
    /// show tree. For example "\n        1\n          Name  \"Ben\"\n" yields the Name line. It
    /// returns an empty string when the row is absent.
    /// </summary>
    static string Row(string show, string row) => Regex.Match(show, "\n        " + row + "\n((          .*\n)+)").Groups[1].Value;

    [Fact]
    public void HostATableChoosesDeckModeAndStakeAndOpensItsLobby()
    {
        var host = Open("Asha", true);
        host.Send("click Canvas/SelectTableButton", "click SelectTablePannel/Price500", "click Canvas/Dock3", "click HideMode");
        var info = host.Show("Canvas/TableInformationPannel");
        Assert.Contains("\"table price = 500\"", info);
        Assert.Contains("\"number of deck = 3\"", info);
        Assert.Contains("\"game mode = hide\"", info);
        Assert.Contains("\"total allow player = 6\"", info);
        host.Send("click TableInformationPannel/CreateTable");
        // The count is checked against the six-player capacity that the information panel reported
        // for this stake, deck and mode.
        host.Expect("seated in lobby slot 0 (1/6)");
        // Gives the lobby a second to build its rows before the tree is read.
        host.Send("wait 1");
        var lobby = host.Show(Lobby);
        Assert.Contains("TableName  image=Table3Hide", lobby);
        Assert.Contains("\"500\"", lobby);
        Assert.Contains("\"Players : 1/6\"", lobby);
        Assert.Contains("Name  \"Asha\"", Row(lobby, "0"));
        Assert.Contains("AddComputerPlayer  [button]", lobby);
        Assert.DoesNotContain("Exception", host.Output);
    }

    [Fact]
    public void ASecondPhoneJoinsAndBothLobbiesListBothPlayers()
    {
        var host = Host("Asha");
        var joiner = Join("Ben", "1");
        joiner.Expect("joined the table at 127.0.0.1:" + port);
        // Expect only proves that the join happened; the pause lets both phones receive the
        // updated row list before it is compared.
        Thread.Sleep(1500);
        foreach (var phone in new[] { host, joiner })
        {
            var lobby = phone.Show(Lobby);
            Assert.Contains("\"Players : 2/4\"", lobby);
            Assert.Matches("Name  \"Asha\"(.|\n)*State  \"NOT READY\"", Row(lobby, "0"));
            Assert.Matches("Avatar  image=DefaultAvatar(.|\n)*Name  \"Ben\"(.|\n)*State  \"NOT READY\"", Row(lobby, "1"));
            Assert.DoesNotContain("Exception", phone.Output);
        }
    }

    [Fact]
    public void TheHostSeatsComputerPlayersUpToTheTablesCapacity()
    {
        var host = Host("Asha");
        var joiner = Join("Ben", "1");
        // Two computer players fill seats 2 and 3 of the four-seat table.
        host.Send("click " + Lobby + "/AddComputerPlayer", "click " + Lobby + "/AddComputerPlayer");
        Thread.Sleep(2000);
        var lobby = joiner.Show(Lobby);
        Assert.Contains("\"Players : 4/4\"", lobby);
        foreach (var row in new[] { "2", "3" })
            Assert.Matches("Avatar  image=(.|\n)*Name  \"\\w+ \\(computer\\)\"(.|\n)*State  \"READY!?\"", Row(lobby, row));
        Assert.NotEqual(Regex.Match(Row(lobby, "2"), "Name.*").Value, Regex.Match(Row(lobby, "3"), "Name.*").Value);
        // A third add on a full table only opens the max-players alert; Escape closes it and the
        // count stays at 4/4.
        host.Send("click " + Lobby + "/AddComputerPlayer");
        Assert.Contains("anim=SettingPannelEnable", host.Show("Canvas/MaxAIplayerAddedPanel"));
        host.Send("key escape");
        Assert.Contains("anim=SettingPannelDisable", host.Show("Canvas/MaxAIplayerAddedPanel"));
        Assert.Contains("\"Players : 4/4\"", host.Show(Lobby));
    }

    [Fact]
    public void TheHostsPartnerChoiceReseatsTheTableOnEveryPhone()
    {
        var host = Host("Asha");
        var joiner = Join("Ben", "1");
        // The table is filled first, because partner selection on an unfilled lobby only shows an
        // alert (see the last fact). Content/1 is Ben's row.
        host.Send("click " + Lobby + "/AddComputerPlayer", "click " + Lobby + "/AddComputerPlayer", "wait 1.5",
            "click " + Lobby + "/PartnerSelection", "wait 0.5", "click " + Lobby + "/PlayerListScroll/Viewport/Content/1/SelectPartner", "wait 0.5");
        Assert.Contains("Partner  image=OurPartner", Row(host.Show(Lobby), "1"));
        joiner.Send("click " + Lobby + "/ReadyBtn");
        // The host readies last, after Ben, and the computers need no press; everyone ready starts
        // the game.
        host.Send("wait 0.5", "click " + Lobby + "/ReadyBtn");
        foreach (var phone in phones) phone.Expect("the game starts");
        Thread.Sleep(2500);
        // Ben, seat 1 before, now sits opposite Asha (seat 2): each sees the other at the top.
        Assert.Matches("ExamplePlayer\\(Clone\\)  tag=U\n(    .*\n)*?    Name  \"Ben\"", host.Show("Canvas"));
        Assert.Matches("ExamplePlayer\\(Clone\\)  tag=U\n(    .*\n)*?    Name  \"Asha\"", joiner.Show("Canvas"));
    }

    [Fact]
    public void EveryoneReadyStartsTheCountdownAndTheGameChargesTheStakeOnEveryPhone()
    {
        var host = Host("Asha");
        var joiner = Join("Ben", "1");
        // The host presses ready while Ben has not, so the countdown must not start yet.
        host.Send("click " + Lobby + "/AddComputerPlayer", "click " + Lobby + "/AddComputerPlayer", "wait 1.5", "click " + Lobby + "/ReadyBtn");
        Thread.Sleep(2500);
        Assert.Contains("State  \"READY!\"", Row(joiner.Show(Lobby), "0"));
        Assert.DoesNotContain("countdown started", host.Output);
        joiner.Send("click " + Lobby + "/ReadyBtn");
        joiner.Expect("countdown started");
        Assert.Contains("Status  \"Game Starting in", joiner.Show("ExampleGameSession(Clone)"));
        foreach (var phone in phones) phone.Expect("the game starts");
        Thread.Sleep(2500);
        foreach (var phone in phones)
        {
            // The balance of 4900 and the pot of 400 match a stake of 100 taken from each of the
            // four seats; 100 is the default stake the single-phone facts check.
            Assert.Contains("i Coins = 4900", phone.Prefs);
            Assert.Contains("Pot  \"400\"", phone.Show("Canvas/CoinPanel"));
            var canvas = phone.Show("Canvas");
            Assert.DoesNotContain("PlayerTable", canvas);
            // The lobby is gone and the other three players sit at the left, top and right.
            foreach (var seat in new[] { "L", "U", "R" }) Assert.Contains("(Clone)  tag=" + seat, canvas);
            Assert.Contains("TableType  sprite=Table1Katte", phone.Show("/TableType"));
            Assert.DoesNotContain("Exception", phone.Output);
        }
    }

    [Fact]
    public void AJoinerLeavingRemovesHisRowAlsoAfterASeatIsFilledAgainAndTheHostLeavingSendsEveryoneToTheMenu()
    {
        var host = Host("Asha");
        var ben = Join("Ben", "1");
        var cleo = Join("Cleo", "2");
        // One computer takes seat 3, so after any single human leaves the lobby reads 3/4.
        host.Send("click " + Lobby + "/AddComputerPlayer");
        Thread.Sleep(1500);
        void Leave(Phone phone)
        {
            phone.Send("click " + Lobby + "/Close");
            phone.Expect("Scene loaded: 1");
            host.Expect("went away");
            Thread.Sleep(500);
        }
        void Rejoin(Phone phone, string name, string seat)
        {
            // The name is not typed again; the phone keeps the profile name from its first visit.
            phone.Send("wait 0.5", "click Canvas/PlayWithWifi", "click JoinTable");
            host.Expect(name + " seated in lobby slot " + seat, phone);
            Thread.Sleep(1500);
        }
        void Listed(Phone[] on, string gone, string name, string seat)
        {
            foreach (var phone in on)
            {
                var lobby = phone.Show(Lobby);
                Assert.Contains("\"Players : 3/4\"", lobby);
                Assert.DoesNotContain("\"" + gone + "\"", lobby);
                Assert.Contains("Name  \"Asha\"", Row(lobby, "0"));
                Assert.Contains("Name  \"" + name + "\"", Row(lobby, seat));
                // Seat 2 faces the host and shows as partner, while seat 1 shows as opponent.
                Assert.Contains("Partner  image=" + (seat == "2" ? "OurPartner" : "EnemyPartner"), Row(lobby, seat));
                // The separator line stands under every row but the last present player's.
                Assert.Contains("Separator", Row(lobby, seat));
                // Row 3 holds the computer, the last present player, so it has no separator.
                Assert.DoesNotContain("Separator", Row(lobby, "3"));
                Assert.DoesNotContain("Exception", phone.Output);
            }
        }
        Leave(ben);
        Listed(new[] { host, cleo }, "Ben", "Cleo", "2");
        // Ben's seat is filled again; then Cleo leaves, and her row goes, not his.
        Rejoin(ben, "Ben", "1");
        Leave(cleo);
        Listed(new[] { host, ben }, "Cleo", "Ben", "1");
        // Two seats free, the lower one filled again.
        Leave(ben);
        Rejoin(ben, "Ben", "1");
        Listed(new[] { host, ben }, "Cleo", "Ben", "1");
        // Escape on the host's lobby closes the table and returns the host to the menu, and the
        // joiner is told the host left.
        host.Send("key escape");
        host.Expect("Scene loaded: 1");
        ben.Expect("the host went away");
        ben.Expect("Scene loaded: 1");
    }

    [Fact]
    public void TheScreensOwnButtonsHelpSoundVibrationBackKeyFreeChipsShareAndRate()
    {
        var phone = Open("Asha", true);
        Assert.Contains("Page  image=HelpPage0", phone.Show("Canvas/WifiHelpPannel"));
        phone.Send("click WifiHelpPannel/NextButton", "wait 0.5");
        var help = phone.Show("Canvas/WifiHelpPannel");
        Assert.Contains("Page  image=HelpPage1", help);
        Assert.Contains("SkipButton  [button] image=Done", help);
        phone.Send("click WifiHelpPannel/PreviousButton", "wait 0.5", "click WifiHelpPannel/SkipButton");
        Assert.Contains("WifiHelpPannel  anim=InfoScreenDisable", phone.Show("Canvas/WifiHelpPannel"));
        phone.Send("click Canvas/HelpBtn", "key escape");
        Assert.Contains("WifiHelpPannel  anim=InfoScreenDisable", phone.Show("Canvas/WifiHelpPannel"));

        // The exit panel's sound switch is used here, and the sound button later turns sound back
        // on, so the prefs end with Sound = 1 and Vibrate = 0.
        phone.Send("click Canvas/BackBtn", "click ExitPanel/SoundSwitch", "click ExitPanel/VibrationSwitch");
        var exit = phone.Show("Canvas/ExitPanel");
        Assert.Contains("SoundSwitch  [button] image=SwitchOn anim=SoundSwitchOff", exit);
        Assert.Contains("VibrationSwitch  [button] image=SwitchOn anim=SwitchOff", exit);
        phone.Send("key escape", "click Canvas/SoundButton");
        Assert.Contains("ExitPanel  anim=PopScreenDisable", phone.Show("Canvas/ExitPanel"));
        Assert.Contains("Icon  image=Soundon", phone.Show("Canvas/SoundButton"));

        // Choosing a deck opens the game mode panel; Escape closes it without creating a table.
        phone.Send("click Canvas/Dock2", "key escape");
        Assert.Contains("GameModePannel  anim=CentePannelDissable", phone.Show("Canvas/GameModePannel"));

        phone.Send("click Canvas/GetChips", "wait 1");
        Assert.Contains("\"Watch full Video to get 1000 chips.\"", phone.Show("Canvas/RewardedVideoAdsPanel"));
        phone.Send("click RewardedVideoAdsPanel/WatchRewardedAdsBtn", "wait 0.5");
        // The rewarded video adds 1000 chips, so the balance reaches 6000, which the saved prefs
        // confirm after leaving.
        phone.Expect("New Score:6000");
        phone.Send("click Canvas/ShareBtn", "click Canvas/RateBtn", "wait 0.5");
        // Share and rate show up only as logged lines: an Android send intent and an OpenURL to a
        // store page.
        phone.Expect("android.intent.action.SEND");
        phone.Expect("Application.OpenURL market://details?id=");
        phone.Send("key escape");
        // With no panel open, Escape leaves the Wi-Fi screen for the menu; the prefs are read only
        // after that.
        phone.Expect("Scene loaded: 1");
        var prefs = phone.Prefs;
        Assert.Contains("i Coins = 6000", prefs);
        Assert.Contains("i Sound = 1", prefs);
        Assert.Contains("i Vibrate = 0", prefs);
    }

    [Fact]
    public void AFullTableTurnsAJoinerAwayUntilASeatIsFreeAgain()
    {
        var host = Host("Asha");
        var ben = Join("Ben", "1");
        // Both computers are queued before Cleo opens, so her join meets a full table.
        host.Send("click " + Lobby + "/AddComputerPlayer", "click " + Lobby + "/AddComputerPlayer");
        var cleo = Open("Cleo", false);
        cleo.Expect("did not take us: the table is full");
        host.Expect("Cleo turned away: the table is full");
        Assert.Contains("\"Players : 4/4\"", host.Show(Lobby));
        ben.Send("click " + Lobby + "/Close");
        // Once Ben's seat frees, the host offers the table again, and Cleo's still-open phone
        // joins on its own, taking seat 1.
        host.Expect("the table is offered to joiners again");
        cleo.Expect("joined the table");
        host.Expect("Cleo seated in lobby slot 1 (4/4)");
    }

    // ---- one phone: through the builders and the frame loop ----

    static void WifiScene(int coins)
    {
        TestGame.Start(1);
        NetworkLoop.Port = TestGame.FreePort();
        PlayerPrefs.SetInt("Coins", coins);
        PlayerLoop.Step(0.5f);
        GameObject.Find("Canvas/PlayWithWifi").GetComponent<Button>().onClick.Invoke();
        GameObject.Find("CreateTable").GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Step(0.5f);
        Assert.Equal(3, PlayerLoop.ActiveSceneIndex);
    }

    /// <summary>
    /// The name of the Animator's current state for the object at the path.
    /// </summary>
    static string Anim(string path) => GameObject.Find(path).GetComponent<Animator>().CurrentState;

    [Fact]
    public void AStakeAboveTheBalanceRefusesEveryDeck()
    {
        // 80 coins is below the default stake of 100, so no deck can be chosen.
        WifiScene(coins: 80);
        var h = WIFIMUltiplayerHandle.instance;
        Assert.Equal(100, h.SelectedTable);
        foreach (var dock in new[] { "Dock1", "Dock2", "Dock3" })
        {
            GameObject.Find("Canvas/" + dock).GetComponent<Button>().onClick.Invoke();
            Assert.Equal("SettingPannelEnable", Anim("Canvas/NotEnoughCoinPanel"));
            // A refused deck leaves the click count at zero; the game mode panel never opens and
            // no server starts.
            Assert.Equal(0, h.Click);
            Input.Press(KeyCode.Escape);
            PlayerLoop.Step(0.1f);
            Assert.Equal("SettingPannelDisable", Anim("Canvas/NotEnoughCoinPanel"));
        }
        Assert.Equal("PanelDissableAnimation", Anim("Canvas/GameModePannel"));
        Assert.False(NetworkServer.active);
    }

    [Fact]
    public void PartnerSelectionBeforeTheLobbyIsFullAsksToFillItAndReadyTogglesOncePerPressAlsoAfterTheLocalPlayerStartsAgain()
    {
        WifiScene(coins: 5000);
        foreach (var b in new[] { "Canvas/Dock1", "GameModePannel/KatteMode", "TableInformationPannel/CreateTable" })
            GameObject.Find(b).GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Step(1f);
        // Only the host sits at the table, so partner selection shows the fill-the-lobby alert and
        // routes Escape to close it; selection does not start.
        GameObject.Find(Lobby + "/PartnerSelection").GetComponent<Button>().onClick.Invoke();
        Assert.Equal("SettingPannelEnable", Anim("Canvas/FillFullLobbyAlertPanel"));
        Assert.Equal("FillFullLobbyAlert", WIFIMUltiplayerHandle.instance.BackBtnEvent);
        Assert.False(ExampleGameSession.instance.StartSelection);
        Input.Press(KeyCode.Escape);
        PlayerLoop.Step(0.1f);
        Assert.Equal("SettingPannelDisable", Anim("Canvas/FillFullLobbyAlertPanel"));
        GameObject.Find(Lobby + "/ReadyBtn").GetComponent<Button>().onClick.Invoke();
        PlayerLoop.Step(0.1f);
        var state = GameObject.Find(Lobby + "/PlayerListScroll/Viewport/Content/0/Ready/State").GetComponent<Text>();
        Assert.Equal("READY!", state.text);
        Assert.Equal("CanvasManager", GameObject.Find("CanvasManager").name);
        // A local player that starts again at the table still toggles ready once per press.
        GameObject.Find("ExamplePlayer(Clone)").GetComponent<ExamplePlayerScript>().OnStartLocalPlayer();
        foreach (var ready in new[] { "NOT READY", "READY!" })
        {
            GameObject.Find(Lobby + "/ReadyBtn").GetComponent<Button>().onClick.Invoke();
            PlayerLoop.Step(0.1f);
            Assert.Equal(ready, state.text);
        }
        // No errors were logged during the whole run.
        Assert.Equal(0, PlayerLoop.ErrorCount);
    }
}

/// <summary>One phone: the player run as a process with its own data folder (with the prefs given, if any), fed commands, its output read.</summary>
class Phone : IDisposable
{
    protected readonly Process process;
    /// <summary>
    /// All stdout and stderr lines, in arrival order, guarded by locking the builder itself.
    /// </summary>
    protected readonly StringBuilder output = new StringBuilder();
    /// <summary>
    /// Offset into output where the next Expect starts searching; it only moves forward.
    /// </summary>
    int mark;
    /// <summary>
    /// A fresh temp folder per phone, so saved prefs never leak between phones or tests.
    /// </summary>
    public readonly string Data = Directory.CreateTempSubdirectory("wifi-phone").FullName;

    public Phone(int port, bool fast = false, string prefs = null)
    {
        // Prefs are written before the process starts so the player loads them at launch.
        if (prefs != null) File.WriteAllText(Path.Combine(Data, "PlayerPrefs.txt"), prefs);
        var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
        // The path to Player.dll next to the test assembly comes first, then data folder, web
        // folder and port; ArgumentList quotes each argument on its own.
        foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", Data, "--web", TestGame.WebFolder(), "--port", port.ToString() })
            start.ArgumentList.Add(arg);
        if (fast) start.ArgumentList.Add("--fast");
        process = Process.Start(start);
        // Both streams feed the same handler and buffer, so error lines can be expected like
        // normal output.
        process.OutputDataReceived += Received;
        process.ErrorDataReceived += Received;
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    void Received(object sender, DataReceivedEventArgs e)
    {
        lock (output)
        {
            // Every line ends with '\n', which the Row and Show patterns rely on; a null at stream
            // end adds an empty line.
            output.Append(e.Data).Append('\n');
            Monitor.PulseAll(output);
        }
    }

    /// <summary>
    /// A snapshot of everything received so far.
    /// </summary>
    public string Output { get { lock (output) return output.ToString(); } }

    /// <summary>The phone's saved PlayerPrefs file.</summary>
    public string Prefs => File.ReadAllText(Path.Combine(Data, "PlayerPrefs.txt"));

    public void Send(params string[] lines)
    {
        // One command per line; the flush makes them reach the player at once.
        foreach (var line in lines) process.StandardInput.WriteLine(line);
        process.StandardInput.Flush();
    }

    /// <summary>Waits until the text appears after what was read so far; returns what came up to it.</summary>
    public string Expect(string text, Phone alsoShow = null)
    {
        // Polls every 50 ms for up to 30 seconds.
        var until = DateTime.Now.AddSeconds(30);
        while (DateTime.Now < until)
        {
            string all = Output;
            // The search starts at mark, so seeing the same text twice needs two occurrences; for
            // example, with mark 0 and text found at 5 with length 3, the call returns characters
            // 0 to 7 and moves mark to 8.
            int at = all.IndexOf(text, mark, StringComparison.Ordinal);
            if (at >= 0)
            {
                var seen = all.Substring(mark, at + text.Length - mark);
                mark = at + text.Length;
                return seen;
            }
            Thread.Sleep(50);
        }
        // The timeout message holds only unread output, plus the other phone's whole output when
        // given.
        throw new TimeoutException("no \"" + text + "\" in:\n" + Output.Substring(mark) + (alsoShow != null ? "\n---- other phone:\n" + alsoShow.Output : ""));
    }

    /// <summary>The show command's answer for a path.</summary>
    public string Show(string path)
    {
        // The "wait 0" echo marks where the show answer ends. The first Expect skips past the
        // echoed show line, so the returned text is the answer followed by "> wait 0".
        Send("show " + path, "wait 0");
        Expect("> show " + path + "\n");
        return Expect("> wait 0");
    }

    public void Dispose()
    {
        try
        {
            if (process.HasExited) return;
            process.StandardInput.WriteLine("quit");
            process.StandardInput.Flush();
            // Asks the player to quit and gives it three seconds before killing its whole process
            // tree.
            if (!process.WaitForExit(3000)) process.Kill(true);
        }
        catch (Exception) { }
    }
}
