// Stand-in for the lobby library's CaptainsMessPlayer: the networked lobby player that
// ExamplePlayerScript derives from. Its own synced fields (seat, ready flag, name, portrait, turn,
// coins) use the dirty bits below 4096 and go before the derived script's in OnSerialize; the ready
// flag goes through the server, and the lobby calls OnClientEnterLobby / OnClientReady on every peer.
using UnityEngine;
using UnityEngine.Networking;

public class CaptainsMessPlayer : NetworkBehaviour
{
    const uint OwnBits = 4095u;

    [SyncVar] public int playerIndex;
    [SyncVar] public byte slot;
    [SyncVar] public bool ready;
    [SyncVar] public int version;
    [SyncVar] public string PlayerName = "";
    [SyncVar] public string Player_img_string = "";
    [SyncVar] public bool Myturn_flag;
    [SyncVar] public int playerCoin;

    public int NetworkplayerIndex { get => playerIndex; set => SetSyncVar(value, ref playerIndex, 1u); }
    public byte Networkslot { get => slot; set => SetSyncVar(value, ref slot, 2u); }
    public bool Networkready { get => ready; set => SetSyncVar(value, ref ready, 4u); }
    public int Networkversion { get => version; set => SetSyncVar(value, ref version, 8u); }
    public string NetworkPlayerName { get => PlayerName; set => SetSyncVar(value, ref PlayerName, 16u); }
    public string NetworkPlayer_img_string { get => Player_img_string; set => SetSyncVar(value, ref Player_img_string, 32u); }
    public bool NetworkMyturn_flag { get => Myturn_flag; set => SetSyncVar(value, ref Myturn_flag, 64u); }
    public int NetworkplayerCoin { get => playerCoin; set => SetSyncVar(value, ref playerCoin, 128u); }

    /// <summary>The lobby row of this player: rows are named by seat.</summary>
    public int Block => slot;

    public CaptainsMessNetworkManager networkManager => CaptainsMessNetworkManager.current;

    public bool IsReady() => ready;
    public void SendReadyToBeginMessage() => networkManager.RequestReady(this, true);
    public void SendNotReadyToBeginMessage() => networkManager.RequestReady(this, false);

    /// <summary>Called on every peer when this player's object arrives in the lobby.</summary>
    public virtual void OnClientEnterLobby() { }
    /// <summary>Called on every peer when this player's ready flag changes.</summary>
    public virtual void OnClientReady(bool readyState) { }

    public override bool OnSerialize(NetworkWriter writer, bool initialState)
    {
        uint bits = initialState ? OwnBits : syncVarDirtyBits & OwnBits;
        if (!initialState) writer.WritePackedUInt32(bits);
        if ((bits & 1u) != 0) writer.WritePackedUInt32((uint)playerIndex);
        if ((bits & 2u) != 0) writer.WritePackedUInt32(slot);
        if ((bits & 4u) != 0) writer.Write(ready);
        if ((bits & 8u) != 0) writer.WritePackedUInt32((uint)version);
        if ((bits & 16u) != 0) writer.Write(PlayerName);
        if ((bits & 32u) != 0) writer.Write(Player_img_string);
        if ((bits & 64u) != 0) writer.Write(Myturn_flag);
        if ((bits & 128u) != 0) writer.WritePackedUInt32((uint)playerCoin);
        return bits != 0;
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {
        uint bits = initialState ? OwnBits : reader.ReadPackedUInt32();
        bool wasReady = ready;
        byte wasSlot = slot;
        if ((bits & 1u) != 0) playerIndex = (int)reader.ReadPackedUInt32();
        if ((bits & 2u) != 0) slot = (byte)reader.ReadPackedUInt32();
        if ((bits & 4u) != 0) ready = reader.ReadBoolean();
        if ((bits & 8u) != 0) version = (int)reader.ReadPackedUInt32();
        if ((bits & 16u) != 0) PlayerName = reader.ReadString();
        if ((bits & 32u) != 0) Player_img_string = reader.ReadString();
        if ((bits & 64u) != 0) Myturn_flag = reader.ReadBoolean();
        if ((bits & 128u) != 0) playerCoin = (int)reader.ReadPackedUInt32();
        if (initialState || networkManager == null) return;
        if (slot != wasSlot) networkManager.Seat(this);
        if (ready != wasReady) OnClientReady(ready);
    }
}
