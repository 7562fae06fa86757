/*
 * Broadcasts server-to-client remote calls for this player object and wires up its networked
 * commands, client calls and synced lists. Each CallRpc method works only while a server is
 * active. It builds a message from the RPC id, this object's network id and any arguments, and
 * passes it to SendRPCInternal on channel 0. The static constructor gives each declared command,
 * RPC and sync list its id and registers a handler under it, so an incoming message carrying that
 * id reaches the right method. Awake then binds each synced list to the instance under the list id
 * that the static constructor has already set.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Networking.NetworkSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LitJson;
using UnityEngine.Events;
using UnityEngine.Advertisements;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Runs once per instance when Unity creates the component. Each synced list is handed this
    /// behaviour and its id. The id must be the one registered for that list in the static
    /// constructor, or changes to the list would be routed to another handler or to none.
    /// </summary>
    void Awake()
    {
        // The kList ids are static and are set by the static constructor. The runtime runs that
        // constructor before the first instance exists, so these ids already hold their values
        // when Awake reads them.
        PartnerIndex.InitializeBehaviour(this, kListPartnerIndex);
        DecideHighest.InitializeBehaviour(this, kListDecideHighest);
        LocalPlayerDeck.InitializeBehaviour(this, kListLocalPlayerDeck);
        Fali.InitializeBehaviour(this, kListFali);
        Kali.InitializeBehaviour(this, kListKali);
        Chatti.InitializeBehaviour(this, kListChatti);
        Lali.InitializeBehaviour(this, kListLali);
        HakamUttar.InitializeBehaviour(this, kListHakamUttar);
        BackCards.InitializeBehaviour(this, kListBackCards);
    }

    /// <summary>
    /// Asks every client's copy of this object to run RpcsetMyTeamResultText. There are no
    /// arguments, so the message carries only the RPC id and this object's network id.
    /// </summary>
    public void CallRpcsetMyTeamResultText()
    {
        // Only the server may send RPCs. On a pure client the call logs an error and returns
        // without sending anything, so callers on shared code paths need no guard of their own.
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcsetMyTeamResultText called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        // Reserves a two-byte slot at the front for the message length, which the networking
        // library fills in when it finishes the message inside SendRPCInternal. Dropping it would
        // shift every later field.
        networkWriter.Write((short)0);
        // Marks the message as an RPC so the receiving side routes it to RPC dispatch rather than
        // to command or sync-list handling.
        networkWriter.Write(MsgType.Rpc);
        // The registered id tells the receiver which handler to run. It is written packed, so it
        // takes a variable number of bytes rather than a fixed four.
        networkWriter.WritePackedUInt32((uint)kRpcRpcsetMyTeamResultText);
        // Identifies which networked object the call targets. Each client looks this id up to find
        // its own copy of this player.
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // Channel 0 is the first channel in the network configuration. The name string labels the
        // call and is not part of how it is dispatched.
        SendRPCInternal(networkWriter, 0, "RpcsetMyTeamResultText");
    }

    /// <summary>
    /// Has the same argument-free layout as the team result sender above. It differs only in the
    /// RPC id, so the two calls can only be told apart by their registered ids.
    /// </summary>
    public void CallRpcsetEnmyResultText()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcsetEnmyResultText called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcsetEnmyResultText);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendRPCInternal(networkWriter, 0, "RpcsetEnmyResultText");
    }

    /// <summary>
    /// Sends RpcShowTaj with one GameObject argument, which is written after the object's own
    /// network id.
    /// </summary>
    public void CallRpcShowTaj(GameObject obj)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcShowTaj called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcShowTaj);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // A GameObject is not serialized by content. It is written as the network id of its
        // NetworkIdentity, so the receiver can only resolve objects that the network knows about.
        networkWriter.Write(obj);
        SendRPCInternal(networkWriter, 0, "RpcShowTaj");
    }

    /// <summary>
    /// Sends RpcSetHighest_Index_rpc with one integer, packed after the object's network id.
    /// </summary>
    public void CallRpcSetHighest_Index_rpc(int obj)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetHighest_Index_rpc called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcSetHighest_Index_rpc);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // The int is cast to uint for packed encoding. For example, 3 is written as a single byte,
        // while -1 becomes 4294967295 and takes the longest encoding. Casting back to int on read
        // restores -1.
        networkWriter.WritePackedUInt32((uint)obj);
        SendRPCInternal(networkWriter, 0, "RpcSetHighest_Index_rpc");
    }

    /// <summary>
    /// Sends RpcHide_RunningCard_rpc with one string argument, written after the object's network
    /// id.
    /// </summary>
    public void CallRpcHide_RunningCard_rpc(string obj)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcHide_RunningCard_rpc called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcHide_RunningCard_rpc);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // The string is written with the writer's own string encoding. The receiver must read a
        // string at this position, because the fields carry no type tags.
        networkWriter.Write(obj);
        SendRPCInternal(networkWriter, 0, "RpcHide_RunningCard_rpc");
    }

    /// <summary>
    /// Sends RpcSet_Hakam to clients. It has the same one-string layout as the running-card sender,
    /// under its own RPC id.
    /// </summary>
    public void CallRpcSet_Hakam(string obj)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSet_Hakam called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcSet_Hakam);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        networkWriter.Write(obj);
        SendRPCInternal(networkWriter, 0, "RpcSet_Hakam");
    }

    /// <summary>
    /// Sends RpcAllowToHakam with one GameObject, which is written as that object's network id, as
    /// in RpcShowTaj.
    /// </summary>
    public void CallRpcAllowToHakam(GameObject GO)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcAllowToHakam called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcAllowToHakam);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        networkWriter.Write(GO);
        SendRPCInternal(networkWriter, 0, "RpcAllowToHakam");
    }

    /// <summary>
    /// Sends RpcSetTotalUtter with no arguments. The message holds only the RPC id and this
    /// object's network id.
    /// </summary>
    public void CallRpcSetTotalUtter()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetTotalUtter called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcSetTotalUtter);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendRPCInternal(networkWriter, 0, "RpcSetTotalUtter");
    }

    /// <summary>
    /// Sends four arguments in a fixed order: the char, the index, then the two GameObjects. The
    /// receiver reads fields strictly in sequence, so reordering these writes on one side only
    /// would misread every value after the change.
    /// </summary>
    public void CallRpcHideBackCardFromAllPlayer(char c, int index, GameObject GO, GameObject Hide_Card)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcHideBackCardFromAllPlayer called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcHideBackCardFromAllPlayer);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // The char converts implicitly to its numeric code before packing. For example, 'A'
        // becomes 65 and fits in one byte.
        networkWriter.WritePackedUInt32(c);
        // A negative index wraps to a large unsigned value here. It comes back unchanged only if
        // the reader casts it back to int.
        networkWriter.WritePackedUInt32((uint)index);
        networkWriter.Write(GO);
        // The second GameObject follows the first as another network id. Either one is meaningful
        // on clients only if it is a networked object.
        networkWriter.Write(Hide_Card);
        SendRPCInternal(networkWriter, 0, "RpcHideBackCardFromAllPlayer");
    }

    /// <summary>
    /// Sends RpcOnStartedGame with no arguments. Like the other argument-free senders, it carries
    /// only the RPC id and the target object.
    /// </summary>
    public void CallRpcOnStartedGame()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcOnStartedGame called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcOnStartedGame);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendRPCInternal(networkWriter, 0, "RpcOnStartedGame");
    }

    /// <summary>
    /// Sends RpcOnplayAgain with no arguments. It is gated on an active server like every sender
    /// here.
    /// </summary>
    public void CallRpcOnplayAgain()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcOnplayAgain called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcOnplayAgain);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendRPCInternal(networkWriter, 0, "RpcOnplayAgain");
    }

    /// <summary>
    /// Sends RpcSetPostionEnterAIplayer with no arguments, in the same two-field layout as the
    /// other argument-free senders.
    /// </summary>
    public void CallRpcSetPostionEnterAIplayer()
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetPostionEnterAIplayer called on client.");
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Rpc);
        networkWriter.WritePackedUInt32((uint)kRpcRpcSetPostionEnterAIplayer);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendRPCInternal(networkWriter, 0, "RpcSetPostionEnterAIplayer");
    }

    /// <summary>
    /// Hash ids for the commands, RPCs and sync lists, assigned and registered by the static
    /// constructor below.
    /// </summary>
    private static int kCmdCmdSetPatnerImg;
    private static int kCmdCmdClickOnClose;
    private static int kCmdCmdRollDie;
    private static int kCmdCmdPlayAgain;
    private static int kCmdCmdSetProfileImg;
    private static int kCmdCmdAddHakamUtter;
    private static int kCmdCmdSetHideHakam;
    private static int kCmdCmdSendCard;
    private static int kCmdCmdSetImageForCurrentUtter;
    private static int kCmdCmdsetResult;
    private static int kCmdCmdShowTaj;
    private static int kCmdCmdSetHighest_Index_cmd;
    private static int kCmdCmdHide_RunningCard_cmd;
    private static int kCmdCmdSet_Hakam;
    private static int kCmdCmdAllowToHakam;
    private static int kCmdCmdSetTotalUtter;
    private static int kCmdCmdMyTurn_Flag;
    private static int kCmdCmdHideBackCardFromAllPlayer;
    private static int kCmdCmdSetPLayerCoin;
    /// <summary>
    /// Ids for calls that the server sends to clients. The CallRpc methods above write these ids,
    /// and the receiving side looks them up.
    /// </summary>
    private static int kRpcRpcSetPatnerImg;
    private static int kRpcRpcClickOnClose;
    private static int kRpcRpcTakeBackUp;
    private static int kRpcRpcSetPartnerIndexes;
    private static int kRpcRpcClearAllCheckBox;
    private static int kRpcRpcSetProfileImg;
    private static int kRpcRpcSetHideHakam;
    private static int kRpcRpccardFromAiplayer;
    private static int kRpcRpcSendCard;
    private static int kRpcRpcSetImageForCurrentUtter;
    private static int kRpcRpcSetResultForWinningScreen;
    private static int kRpcRpcShowWinningScreen;
    private static int kRpcRpcsetMyTeamResultText;
    private static int kRpcRpcsetEnmyResultText;
    private static int kRpcRpcShowTaj;
    private static int kRpcRpcSetHighest_Index_rpc;
    private static int kRpcRpcHide_RunningCard_rpc;
    private static int kRpcRpcSet_Hakam;
    private static int kRpcRpcAllowToHakam;
    private static int kRpcRpcSetTotalUtter;
    private static int kRpcRpcHideBackCardFromAllPlayer;
    private static int kRpcRpcOnStartedGame;
    private static int kRpcRpcOnplayAgain;
    private static int kRpcRpcSetPostionEnterAIplayer;
    /// <summary>
    /// Ids for the synced lists. Awake passes each one to its list's InitializeBehaviour.
    /// </summary>
    private static int kListPartnerIndex;
    private static int kListDecideHighest;
    private static int kListLocalPlayerDeck;
    private static int kListFali;
    private static int kListKali;
    private static int kListChatti;
    private static int kListLali;
    private static int kListHakamUttar;
    private static int kListBackCards;

    /// <summary>
    /// Runs once for the type, before any instance exists or any static id is read. It pairs each
    /// id with its handler for commands from clients, for RPCs to clients and for sync-list
    /// updates. Sender and receiver share these fixed values, so changing a value here changes what
    /// every peer must agree on.
    /// </summary>
    static ExamplePlayerScript()
    {
        // Each id is assigned just before it is registered. Registering first would store the
        // field's default value instead of the intended id.
        kCmdCmdSetPatnerImg = -1622553569;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetPatnerImg, InvokeCmdCmdSetPatnerImg);
        kCmdCmdClickOnClose = 536912007;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdClickOnClose, InvokeCmdCmdClickOnClose);
        kCmdCmdRollDie = 1101327661;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdRollDie, InvokeCmdCmdRollDie);
        kCmdCmdPlayAgain = -602852234;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdPlayAgain, InvokeCmdCmdPlayAgain);
        kCmdCmdSetProfileImg = 2054055494;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetProfileImg, InvokeCmdCmdSetProfileImg);
        kCmdCmdAddHakamUtter = 1106711535;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdAddHakamUtter, InvokeCmdCmdAddHakamUtter);
        kCmdCmdSetHideHakam = -590314576;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetHideHakam, InvokeCmdCmdSetHideHakam);
        kCmdCmdSendCard = 1288960398;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSendCard, InvokeCmdCmdSendCard);
        kCmdCmdSetImageForCurrentUtter = 814759331;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetImageForCurrentUtter, InvokeCmdCmdSetImageForCurrentUtter);
        kCmdCmdsetResult = -154232023;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdsetResult, InvokeCmdCmdsetResult);
        kCmdCmdShowTaj = 1791540682;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdShowTaj, InvokeCmdCmdShowTaj);
        kCmdCmdSetHighest_Index_cmd = -1126944794;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetHighest_Index_cmd, InvokeCmdCmdSetHighest_Index_cmd);
        kCmdCmdHide_RunningCard_cmd = -1385413853;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdHide_RunningCard_cmd, InvokeCmdCmdHide_RunningCard_cmd);
        kCmdCmdSet_Hakam = -2100380693;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSet_Hakam, InvokeCmdCmdSet_Hakam);
        kCmdCmdAllowToHakam = -911057712;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdAllowToHakam, InvokeCmdCmdAllowToHakam);
        kCmdCmdSetTotalUtter = -1852869334;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetTotalUtter, InvokeCmdCmdSetTotalUtter);
        kCmdCmdMyTurn_Flag = -897880276;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdMyTurn_Flag, InvokeCmdCmdMyTurn_Flag);
        kCmdCmdHideBackCardFromAllPlayer = 216905673;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdHideBackCardFromAllPlayer, InvokeCmdCmdHideBackCardFromAllPlayer);
        kCmdCmdSetPLayerCoin = -1333911074;
        RegisterCommandDelegate(typeof(ExamplePlayerScript), kCmdCmdSetPLayerCoin, InvokeCmdCmdSetPLayerCoin);
        // RPC registrations map each RPC id to the handler that the receiving client runs. This
        // lets a message written by a CallRpc method above reach its matching handler.
        kRpcRpcSetPatnerImg = -1539121419;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetPatnerImg, InvokeRpcRpcSetPatnerImg);
        kRpcRpcClickOnClose = 620344157;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcClickOnClose, InvokeRpcRpcClickOnClose);
        kRpcRpcTakeBackUp = -2027519243;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcTakeBackUp, InvokeRpcRpcTakeBackUp);
        kRpcRpcSetPartnerIndexes = -330162962;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetPartnerIndexes, InvokeRpcRpcSetPartnerIndexes);
        kRpcRpcClearAllCheckBox = 907804803;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcClearAllCheckBox, InvokeRpcRpcClearAllCheckBox);
        kRpcRpcSetProfileImg = 345484848;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetProfileImg, InvokeRpcRpcSetProfileImg);
        kRpcRpcSetHideHakam = -506882426;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetHideHakam, InvokeRpcRpcSetHideHakam);
        kRpcRpccardFromAiplayer = -428257649;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpccardFromAiplayer, InvokeRpcRpccardFromAiplayer);
        kRpcRpcSendCard = 1237575524;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSendCard, InvokeRpcRpcSendCard);
        kRpcRpcSetImageForCurrentUtter = 1914185997;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetImageForCurrentUtter, InvokeRpcRpcSetImageForCurrentUtter);
        kRpcRpcSetResultForWinningScreen = -2007068954;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetResultForWinningScreen, InvokeRpcRpcSetResultForWinningScreen);
        kRpcRpcShowWinningScreen = -616840205;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcShowWinningScreen, InvokeRpcRpcShowWinningScreen);
        kRpcRpcsetMyTeamResultText = -1282680215;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcsetMyTeamResultText, InvokeRpcRpcsetMyTeamResultText);
        kRpcRpcsetEnmyResultText = -259551531;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcsetEnmyResultText, InvokeRpcRpcsetEnmyResultText);
        kRpcRpcShowTaj = 265862452;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcShowTaj, InvokeRpcRpcShowTaj);
        kRpcRpcSetHighest_Index_rpc = 2043692391;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetHighest_Index_rpc, InvokeRpcRpcSetHighest_Index_rpc);
        kRpcRpcHide_RunningCard_rpc = 1785223332;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcHide_RunningCard_rpc, InvokeRpcRpcHide_RunningCard_rpc);
        kRpcRpcSet_Hakam = 601655509;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSet_Hakam, InvokeRpcRpcSet_Hakam);
        kRpcRpcAllowToHakam = -827625562;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcAllowToHakam, InvokeRpcRpcAllowToHakam);
        kRpcRpcSetTotalUtter = 733527316;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetTotalUtter, InvokeRpcRpcSetTotalUtter);
        kRpcRpcHideBackCardFromAllPlayer = 203976883;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcHideBackCardFromAllPlayer, InvokeRpcRpcHideBackCardFromAllPlayer);
        kRpcRpcOnStartedGame = 83967880;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcOnStartedGame, InvokeRpcRpcOnStartedGame);
        kRpcRpcOnplayAgain = 677394785;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcOnplayAgain, InvokeRpcRpcOnplayAgain);
        kRpcRpcSetPostionEnterAIplayer = 1894785711;
        RegisterRpcDelegate(typeof(ExamplePlayerScript), kRpcRpcSetPostionEnterAIplayer, InvokeRpcRpcSetPostionEnterAIplayer);
        // Sync-list registrations let an incoming list update, tagged with one of these ids, reach
        // the handler for that list.
        kListPartnerIndex = -271828670;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListPartnerIndex, InvokeSyncListPartnerIndex);
        kListDecideHighest = 2140607172;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListDecideHighest, InvokeSyncListDecideHighest);
        kListLocalPlayerDeck = 1165903261;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListLocalPlayerDeck, InvokeSyncListLocalPlayerDeck);
        kListFali = 1669320656;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListFali, InvokeSyncListFali);
        kListKali = 1669469611;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListKali, InvokeSyncListKali);
        kListChatti = 2114612773;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListChatti, InvokeSyncListChatti);
        kListLali = 1669499402;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListLali, InvokeSyncListLali);
        kListHakamUttar = 1167922016;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListHakamUttar, InvokeSyncListHakamUttar);
        kListBackCards = 1813473636;
        RegisterSyncListDelegate(typeof(ExamplePlayerScript), kListBackCards, InvokeSyncListBackCards);
        // Adds this behaviour, by name, to the table the networking library uses to compare
        // scripts between server and client.
        NetworkCRC.RegisterBehaviour("ExamplePlayerScript", 0);
    }
}
