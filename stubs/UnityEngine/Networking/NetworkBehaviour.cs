// Stand-in for UNet's NetworkBehaviour: the base of the networked scripts. It carries what their
// woven code calls: the SyncVar setter with its dirty bits, the command and RPC senders, the
// registration of the woven Invoke* handlers by id, OnSerialize/OnDeserialize and the start calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public delegate void CmdDelegate(NetworkBehaviour obj, NetworkReader reader);

        // Handlers by message id, with the script type each belongs to.
        internal static readonly Dictionary<int, (Type type, CmdDelegate handler)> commands = new Dictionary<int, (Type, CmdDelegate)>();
        internal static readonly Dictionary<int, (Type type, CmdDelegate handler)> rpcs = new Dictionary<int, (Type, CmdDelegate)>();
        internal static readonly Dictionary<int, (Type type, CmdDelegate handler)> syncLists = new Dictionary<int, (Type, CmdDelegate)>();

        uint dirtyBits;

        NetworkIdentity identity => GetComponent<NetworkIdentity>();
        public bool isServer => NetworkServer.active && identity != null && identity.onServer;
        public bool isClient => NetworkClient.active && identity != null && identity.onClient;
        public bool isLocalPlayer => identity != null && identity.localPlayer && NetworkClient.active;
        public NetworkConnection connectionToClient => identity?.owner;

        protected uint syncVarDirtyBits => dirtyBits;
        internal void ClearDirtyBits() => dirtyBits = 0;
        internal bool IsDirty => dirtyBits != 0;

        /// <summary>Sets a synced field; on the server a change marks its bit, to go to the clients.</summary>
        protected void SetSyncVar<T>(T value, ref T fieldValue, uint dirtyBit)
        {
            if (EqualityComparer<T>.Default.Equals(value, fieldValue)) return;
            fieldValue = value;
            if (isServer) dirtyBits |= dirtyBit;
        }

        /// <summary>Sends a woven command to the server: only for the client's own player object.</summary>
        protected void SendCommandInternal(NetworkWriter writer, int channelId, string cmdName)
        {
            if (!isLocalPlayer)
            {
                Debug.LogWarning("Trying to send command for object without authority. " + cmdName + " on " + name);
                return;
            }
            NetworkClient.SendToServer(Link.Script, writer.ToArray());
        }

        /// <summary>Sends a woven RPC to every client, the host's own client too.</summary>
        protected void SendRPCInternal(NetworkWriter writer, int channelId, string rpcName)
        {
            if (!isServer)
            {
                Debug.LogWarning("ClientRpc " + rpcName + " called on un-spawned object: " + name);
                return;
            }
            NetworkServer.SendToClients(writer.ToArray(), true);
        }

        /// <summary>Reads a woven message's header (a length placeholder, its type, the member's id, the netId); the arguments follow.</summary>
        internal static NetworkReader ReadHeader(byte[] raw, out short type, out int hash, out NetworkIdentity identity)
        {
            var reader = new NetworkReader(raw);
            reader.ReadInt16();
            type = reader.ReadInt16();
            hash = (int)reader.ReadPackedUInt32();
            identity = NetworkIdentity.Find(reader.ReadNetworkId());
            return reader;
        }

        /// <summary>Runs a registered handler on the object's script of the type that registered it.</summary>
        internal static void Invoke(NetworkIdentity identity, (Type type, CmdDelegate handler) entry, NetworkReader reader)
        {
            var script = identity.Behaviours().FirstOrDefault(b => entry.type.IsInstanceOfType(b));
            if (script != null) PlayerLoop.Guard(() => entry.handler(script, reader));
        }

        protected static void RegisterCommandDelegate(Type invokeClass, int cmdHash, CmdDelegate func) => commands[cmdHash] = (invokeClass, func);
        protected static void RegisterRpcDelegate(Type invokeClass, int cmdHash, CmdDelegate func) => rpcs[cmdHash] = (invokeClass, func);
        protected static void RegisterSyncListDelegate(Type invokeClass, int cmdHash, CmdDelegate func) => syncLists[cmdHash] = (invokeClass, func);

        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
        public virtual void OnStartServer() { }
        public virtual void OnStartClient() { }
        public virtual void OnStartLocalPlayer() { }
    }
}
