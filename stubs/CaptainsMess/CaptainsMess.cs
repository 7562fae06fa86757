// Stand-in for the lobby library on top of UNet (CaptainsMess, its network manager and its
// discovery client/server), with the members the scripts call. One peer hosts (a server with its
// own client), the others join by connecting to the configured address until a host answers (as
// the library's discovery would find a host on the Wi-Fi). The host seats each player in the first
// free lobby slot, offers the table while a seat is free, starts a countdown when every seated
// player is ready and there are minPlayers, and then starts the game; the listener hears of it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

public class CaptainsMess : MonoBehaviour
{
    public int maxPlayers = 4;
    public int minPlayers = 4;
    public float countdownDuration = 3f;
    public CaptainsMessNetworkManager networkManager;
    /// <summary>The human player's prefab, made for each player who joins.</summary>
    public CaptainsMessPlayer playerPrefab;
    public CaptainsMessPlayer AIPlayerPrefab;
    public Sprite[] AIPlayerImage;
    public string[] AIPlayerName;
    public List<int> SelectedPLayerNum = new List<int>();

    public void StartHosting() => networkManager.StartHosting(this);
    public void StartJoining() => networkManager.StartJoining(this);
    public void Cancel() => networkManager.Cancel();
    /// <summary>Seconds left before the game starts (0 when no countdown runs).</summary>
    public float CountdownTimer() => networkManager.countdownLeft;
}

/// <summary>Joining side of the discovery: a host may only be looked for when searching is allowed.</summary>
public class CaptainsMessDiscoveryClient
{
    public bool AllowToSearching = true;
}

/// <summary>Hosting side of the discovery: the table is offered to joiners while it broadcasts.</summary>
public class CaptainsMessDiscoveryServer
{
    internal bool broadcasting;
    public void RestartBroadcast()
    {
        // Only sets the flag that ServerMessage checks on each Join and logs; no packet goes out,
        // unlike the library's discovery server, which sends its broadcast over the local network.
        broadcasting = true;
        Debug.Log("CaptainsMess: the table is offered to joiners again");
    }
}

public class CaptainsMessNetworkManager : MonoBehaviour
{
    // Lobby messages: joiner -> host, then host -> joiner.
    const byte Join = 1, Ready = 2, Welcome = 10, Refused = 11, Countdown = 12, Started = 13;
    enum Role { None, Searching, Joined, Host }

    internal static CaptainsMessNetworkManager current;

    public CaptainsMessPlayer[] lobbySlots = new CaptainsMessPlayer[0];
    public int maxPlayers = 4;
    public CaptainsMessDiscoveryClient discoveryClient = new CaptainsMessDiscoveryClient();
    public CaptainsMessDiscoveryServer discoveryServer = new CaptainsMessDiscoveryServer();

    CaptainsMess mess;
    Role role;
    bool started, counting;
    internal float countdownLeft;
    float retryAt;
    string refusal, turnedAway;

    public int NumPlayers() => lobbySlots.Count(p => p != null);
    public bool HasGameStarted() => started;
    public void SetMaxPlayers(int count)
    {
        maxPlayers = count;
        Array.Resize(ref lobbySlots, count);
    }

    CaptainsMessListener Listener => FindObjectOfType<CaptainsMessListener>();
    static string Where => NetworkLoop.Address + ":" + NetworkLoop.Port;

    void Awake() => current = this;

    void OnDestroy()
    {
        if (current != this) return;
        Cancel();
        current = null;
    }

    void Update()
    {
        NetworkLoop.Poll();
        if (role == Role.Searching && !NetworkClient.Connecting && !NetworkClient.active && Time.time >= retryAt)
            NetworkClient.Connect(NetworkLoop.Address, NetworkLoop.Port);
        if (role == Role.Host && !started) CheckReady();
    }

    void Hook()
    {
        NetworkServer.Disconnected = ServerDisconnected;
        NetworkServer.LobbyMessage = ServerMessage;
        NetworkServer.Unspawned = identity => Unseat(identity.GetComponent<CaptainsMessPlayer>());
        NetworkClient.Connected = () => NetworkClient.SendToServer(Link.Lobby, Message(Join, w => { w.Write(LocalName()); w.Write(""); }));
        NetworkClient.Disconnected = ClientDisconnected;
        NetworkClient.LobbyMessage = ClientMessage;
        NetworkClient.Entered = Entered;
        NetworkClient.Left = identity => Unseat(identity.GetComponent<CaptainsMessPlayer>());
    }

    static string LocalName() => PlayerPrefs.GetString("PlayerName", "Guest");

    static byte[] Message(byte type, Action<NetworkWriter> body)
    {
        var w = new NetworkWriter();
        w.Write(type);
        body(w);
        return w.ToArray();
    }

    // ---- host ----

    internal void StartHosting(CaptainsMess owner)
    {
        if (role != Role.None) return;
        mess = owner;
        mess.SelectedPLayerNum.Clear();
        lobbySlots = new CaptainsMessPlayer[maxPlayers];
        Hook();
        if (!NetworkServer.Listen(NetworkLoop.Address, NetworkLoop.Port)) return;
        role = Role.Host;
        started = counting = false;
        turnedAway = null;
        discoveryServer.broadcasting = true;
        NetworkClient.StartLocalClient();
        var local = NetworkServer.AddLocalConnection();
        PlayerLoop.Guard(() => Listener?.OnServerCreated());
        Seat(local, LocalName(), "");
    }

    void Seat(NetworkConnection conn, string playerName, string image)
    {
        int free = Array.IndexOf(lobbySlots, null);
        var player = Instantiate(mess.playerPrefab.gameObject).GetComponent<CaptainsMessPlayer>();
        player.NetworkplayerIndex = free;
        player.Networkslot = (byte)free;
        player.NetworkPlayerName = playerName;
        player.NetworkPlayer_img_string = image;
        lobbySlots[free] = player;
        NetworkServer.Spawn(player.gameObject, conn);
        Debug.Log("CaptainsMess: " + playerName + " seated in lobby slot " + free + " (" + NumPlayers() + "/" + maxPlayers + ")");
    }

    void ServerMessage(NetworkConnection conn, NetworkReader reader)
    {
        byte type = reader.ReadByte();
        if (type == Join)
        {
            string playerName = reader.ReadString(), image = reader.ReadString();
            if (!discoveryServer.broadcasting || started || NumPlayers() >= maxPlayers)
            {
                string why = started ? "the game has started" : "the table is full";
                NetworkServer.Send(conn, Link.Lobby, Message(Refused, w => w.Write(why)));
                if (turnedAway != playerName + why) Debug.Log("CaptainsMess: " + playerName + " turned away: " + why);
                turnedAway = playerName + why;
                return;
            }
            NetworkServer.Send(conn, Link.Lobby, Message(Welcome, w => w.Write(maxPlayers)));
            NetworkServer.SetReady(conn);
            Seat(conn, playerName, image);
        }
        else if (type == Ready)
        {
            bool value = reader.ReadBoolean();
            var player = lobbySlots.FirstOrDefault(p => p != null && p.connectionToClient == conn);
            if (player != null) SetReady(player, value);
        }
    }

    internal void RequestReady(CaptainsMessPlayer player, bool value)
    {
        if (role == Role.Host) SetReady(player, value);
        else if (player.isLocalPlayer) NetworkClient.SendToServer(Link.Lobby, Message(Ready, w => w.Write(value)));
    }

    void SetReady(CaptainsMessPlayer player, bool value)
    {
        if (player.ready == value) return;
        player.Networkready = value;
        PlayerLoop.Guard(() => player.OnClientReady(value));
    }

    void CheckReady()
    {
        if (NumPlayers() >= maxPlayers) discoveryServer.broadcasting = false;
        bool allReady = NumPlayers() >= mess.minPlayers && lobbySlots.All(p => p == null || p.ready);
        if (allReady && !counting)
        {
            counting = true;
            countdownLeft = mess.countdownDuration;
            Broadcast(Countdown, true);
        }
        else if (!allReady && counting)
        {
            counting = false;
            countdownLeft = 0f;
            Broadcast(Countdown, false);
        }
        else if (counting && (countdownLeft = Math.Max(0f, countdownLeft - Time.deltaTime)) == 0f)
        {
            counting = false;
            started = true;
            discoveryServer.broadcasting = false;
            Broadcast(Started, true);
            var players = lobbySlots.Where(p => p != null).ToList();
            PlayerLoop.Guard(() => Listener?.OnStartGame(players));
        }
    }

    void Broadcast(byte type, bool value)
    {
        NetworkServer.SendToReady(Link.Lobby, Message(type, w => w.Write(value)));
        Announce(type, value);
    }

    void Announce(byte type, bool value)
    {
        Debug.Log("CaptainsMess: " + (type == Started ? "the game starts" : value ? "countdown started" : "countdown cancelled"));
        if (type == Countdown) PlayerLoop.Guard(() => { if (value) Listener?.OnCountdownStarted(); else Listener?.OnCountdownCancelled(); });
    }

    void ServerDisconnected(NetworkConnection conn)
    {
        Debug.Log("CaptainsMess: " + conn + " went away");
        if (!started) discoveryServer.broadcasting = true;
        else if (lobbySlots.Count(p => p != null && p.connectionToClient != conn) < mess.minPlayers)
            PlayerLoop.Guard(() => Listener?.OnAbortGame());
    }

    // ---- joiner ----

    internal void StartJoining(CaptainsMess owner)
    {
        if (role != Role.None || !discoveryClient.AllowToSearching) return;
        mess = owner;
        Hook();
        role = Role.Searching;
        retryAt = 0f;
        refusal = null;
        Debug.Log("CaptainsMess: looking for a table at " + Where);
    }

    void ClientMessage(NetworkReader reader)
    {
        byte type = reader.ReadByte();
        if (type == Welcome)
        {
            role = Role.Joined;
            SetMaxPlayers(reader.ReadInt32());
            Debug.Log("CaptainsMess: joined the table at " + Where);
        }
        else if (type == Refused)
        {
            string why = reader.ReadString();
            if (why != refusal) Debug.Log("CaptainsMess: the table at " + Where + " did not take us: " + why);
            refusal = why;
            NetworkClient.Shutdown();
            retryAt = Time.time + 1f;
        }
        else
        {
            bool value = reader.ReadBoolean();
            if (type == Started) started = true;
            Announce(type, value);
        }
    }

    void ClientDisconnected()
    {
        if (role == Role.Searching) { retryAt = Time.time + 1f; return; }
        if (role != Role.Joined) return;
        Debug.Log("CaptainsMess: the host went away");
        PlayerLoop.Guard(() => Listener?.OnLeftLobby());
        Cancel();
    }

    // ---- every peer ----

    void Entered(NetworkIdentity identity)
    {
        var player = identity.GetComponent<CaptainsMessPlayer>();
        if (player == null) return;
        Seat(player);
        player.OnClientEnterLobby();
        if (player.isLocalPlayer) Listener?.OnJoinedLobby();
    }

    /// <summary>Keeps this peer's lobby slots in step with the player's seat.</summary>
    internal void Seat(CaptainsMessPlayer player)
    {
        if (player.slot >= lobbySlots.Length) Array.Resize(ref lobbySlots, player.slot + 1);
        if (lobbySlots[player.slot] == player) return;
        Unseat(player);
        lobbySlots[player.slot] = player;
    }

    void Unseat(CaptainsMessPlayer player)
    {
        for (int i = 0; i < lobbySlots.Length; i++)
            if (player != null && ReferenceEquals(lobbySlots[i], player)) lobbySlots[i] = null;
    }

    /// <summary>Stops hosting, joining or searching; the network objects go.</summary>
    internal void Cancel()
    {
        if (role == Role.None) return;
        Debug.Log("CaptainsMess: " + (role == Role.Host ? "hosting" : "joining") + " stopped");
        role = Role.None;
        started = counting = false;
        countdownLeft = 0f;
        discoveryServer.broadcasting = false;
        NetworkClient.DestroyAll();
        NetworkLoop.Shutdown();
        Array.Clear(lobbySlots, 0, lobbySlots.Length);
    }
}
