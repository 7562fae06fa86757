// Stand-in for UNet's NetworkServer: the host's side. It listens on TCP (address and port from
// NetworkLoop), spawns objects on the clients from their registered prefabs (netId, prefab name, the
// owner's flag and each script's OnSerialize state), sends the scripts' changed SyncVars once a frame
// and before each RPC, relays RPCs to every client (the host's own client through a local queue, run
// on the next poll) and runs the commands a client sends for its own player object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        internal const short SyncListMsg = 50;   // the stand-in's own header type for sync list changes

        static TcpListener listener;
        static uint lastNetId;
        static readonly List<NetworkConnection> connections = new List<NetworkConnection>();
        internal static NetworkConnection localConnection;

        // The lobby's hooks: a connection came or went, a lobby message arrived, an object left.
        internal static Action<NetworkConnection> Disconnected;
        internal static Action<NetworkConnection, NetworkReader> LobbyMessage;
        internal static Action<NetworkIdentity> Unspawned;

        public static bool active { get; private set; }

        internal static bool Listen(string address, int port)
        {
            try
            {
                listener = new TcpListener(IPAddress.Parse(address), port);
                listener.Start();
            }
            catch (Exception e) when (e is SocketException || e is FormatException)
            {
                Debug.LogError("NetworkServer: cannot listen on " + address + ":" + port + ": " + e.Message);
                listener = null;
                return false;
            }
            active = true;
            Debug.Log("NetworkServer: listening on " + address + ":" + port);
            return true;
        }

        internal static void Shutdown()
        {
            if (!active) return;
            foreach (var conn in connections) conn.link?.Close();
            connections.Clear();
            localConnection = null;
            listener?.Stop();
            listener = null;
            active = false;
            Debug.Log("NetworkServer: stopped");
        }

        internal static NetworkConnection AddLocalConnection()
        {
            localConnection = new NetworkConnection { isReady = true };
            return localConnection;
        }

        /// <summary>Called once a frame: takes new connections, handles what arrived, sends changed state.</summary>
        internal static void Poll()
        {
            if (!active) return;
            while (listener.Pending())
            {
                var conn = new NetworkConnection { link = new Link(listener.AcceptTcpClient()) };
                connections.Add(conn);
            }
            foreach (var conn in connections.ToList())
            {
                foreach (var (kind, payload) in conn.link.Receive())
                {
                    if (!active) return;
                    if (kind == Link.Script) RunCommand(conn, payload);
                    else if (kind == Link.Lobby) PlayerLoop.Guard(() => LobbyMessage?.Invoke(conn, new NetworkReader(payload)));
                }
                if (conn.link.Closed && active)
                {
                    connections.Remove(conn);
                    PlayerLoop.Guard(() => Disconnected?.Invoke(conn));
                    DestroyPlayersForConnection(conn);
                }
            }
            FlushState();
        }

        static void RunCommand(NetworkConnection conn, byte[] raw)
        {
            var reader = NetworkBehaviour.ReadHeader(raw, out short type, out int hash, out var identity);
            if (type != MsgType.Command || identity == null || !NetworkBehaviour.commands.TryGetValue(hash, out var entry)) return;
            if (identity.owner != conn)
            {
                Debug.LogWarning("NetworkServer: command for " + identity.name + " from " + conn + ", which does not own it: dropped");
                return;
            }
            NetworkBehaviour.Invoke(identity, entry, reader);
        }

        // ---- objects ----

        public static void Spawn(GameObject obj) => Spawn(obj, null);

        internal static void Spawn(GameObject obj, NetworkConnection owner)
        {
            var identity = obj.GetComponent<NetworkIdentity>();
            if (!active || identity == null) { Debug.LogError("NetworkServer.Spawn: " + obj.name + (active ? " has no NetworkIdentity" : ": server not active")); return; }
            if (identity.onServer && NetworkIdentity.Find(identity.netId) == identity) return;
            identity.id = ++lastNetId;
            identity.onServer = true;
            identity.owner = owner;
            NetworkIdentity.spawned[identity.id] = identity;
            foreach (var script in identity.Behaviours()) { script.ClearDirtyBits(); PlayerLoop.Guard(script.OnStartServer); }
            FlushState();
            foreach (var conn in connections.Where(c => c.isReady)) SendSpawn(conn, identity);
            if (localConnection != null) NetworkClient.StartLocal(identity, owner == localConnection);
        }

        static void SendSpawn(NetworkConnection conn, NetworkIdentity identity)
        {
            var w = new NetworkWriter();
            w.Write(identity.netId);
            w.Write(identity.prefabName);
            w.Write(identity.owner == conn);
            var scripts = identity.Behaviours();
            w.WritePackedUInt32((uint)scripts.Length);
            foreach (var script in scripts)
            {
                var state = new NetworkWriter();
                script.OnSerialize(state, true);
                w.Write(state.ToArray());
            }
            conn.link.Send(Link.Spawn, w.ToArray());
        }

        /// <summary>The connection now sees the game: every spawned object is sent to it, then what follows.</summary>
        internal static void SetReady(NetworkConnection conn)
        {
            FlushState();
            conn.isReady = true;
            foreach (var identity in NetworkIdentity.Live().Where(i => i.onServer)) SendSpawn(conn, identity);
        }

        internal static void Send(NetworkConnection conn, byte kind, byte[] payload) => conn.link?.Send(kind, payload);
        internal static void SendToReady(byte kind, byte[] payload)
        {
            foreach (var conn in connections.Where(c => c.isReady)) conn.link.Send(kind, payload);
        }

        /// <summary>Removes the object from the clients (it stays on the server).</summary>
        public static void UnSpawn(GameObject obj)
        {
            var identity = obj != null ? obj.GetComponent<NetworkIdentity>() : null;
            if (identity == null || !identity.onServer) return;
            identity.onServer = false;
            NetworkIdentity.spawned.Remove(identity.id);
            var w = new NetworkWriter();
            w.Write(identity.netId);
            SendToReady(Link.Unspawn, w.ToArray());
            PlayerLoop.Guard(() => Unspawned?.Invoke(identity));
            if (localConnection != null) NetworkClient.StopLocal(identity);
        }

        public static void Destroy(GameObject obj)
        {
            UnSpawn(obj);
            if (obj != null) Object.Destroy(obj);
        }

        public static GameObject FindLocalObject(NetworkInstanceId netId) => NetworkIdentity.Find(netId)?.gameObject;

        public static void DestroyPlayersForConnection(NetworkConnection conn)
        {
            foreach (var identity in NetworkIdentity.Live().Where(i => i.onServer && i.owner == conn && conn != null)) Destroy(identity.gameObject);
        }

        // ---- state and messages to the clients ----

        /// <summary>Sends every changed SyncVar (OnSerialize with the dirty bits) to the ready clients.</summary>
        internal static void FlushState()
        {
            foreach (var identity in NetworkIdentity.Live().Where(i => i.onServer))
            {
                var scripts = identity.Behaviours();
                for (int i = 0; i < scripts.Length; i++)
                {
                    if (!scripts[i].IsDirty) continue;
                    var state = new NetworkWriter();
                    scripts[i].OnSerialize(state, false);
                    scripts[i].ClearDirtyBits();
                    var w = new NetworkWriter();
                    w.Write(identity.netId);
                    w.WritePackedUInt32((uint)i);
                    w.Write(state.ToArray());
                    SendToReady(Link.State, w.ToArray());
                }
            }
        }

        /// <summary>A woven RPC or a sync list change; RPCs also go to the host's own client.</summary>
        internal static void SendToClients(byte[] raw, bool toLocalClient)
        {
            FlushState();
            SendToReady(Link.Script, raw);
            if (toLocalClient && localConnection != null) NetworkClient.QueueLocal(raw);
        }
    }
}
