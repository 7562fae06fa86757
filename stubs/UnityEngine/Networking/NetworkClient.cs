// Stand-in for UNet's NetworkClient: this process's client. On a host it is local (it shares the
// server's objects and gets the RPCs through a queue); on a joiner it is a TCP link to the host's
// address, where it makes the objects the server spawns from the registered prefabs, applies their
// state, runs the RPCs and sync list changes through the scripts' registered handlers, and sends
// the commands of its own player object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class NetworkClient
    {
        static Link link;
        static TcpClient pending;
        static Task connecting;
        static bool local;
        static readonly Queue<byte[]> localQueue = new Queue<byte[]>();

        // The lobby's hooks.
        internal static Action Connected, Disconnected;
        internal static Action<NetworkReader> LobbyMessage;
        internal static Action<NetworkIdentity> Entered, Left;

        public static bool active { get; private set; }
        internal static bool Connecting => connecting != null;

        internal static void StartLocalClient()
        {
            local = true;
            active = true;
        }

        /// <summary>Starts connecting to the host; Poll reports Connected, or Disconnected when no host answered.</summary>
        internal static void Connect(string address, int port)
        {
            pending = new TcpClient();
            connecting = pending.ConnectAsync(address, port);
        }

        internal static void Shutdown()
        {
            link?.Close();
            link = null;
            pending?.Dispose();
            pending = null;
            connecting = null;
            local = false;
            active = false;
            localQueue.Clear();
        }

        internal static void SendToServer(byte kind, byte[] payload)
        {
            if (link != null) link.Send(kind, payload);
            else if (!local) Debug.LogWarning("NetworkClient: not connected");
        }

        internal static void QueueLocal(byte[] raw) => localQueue.Enqueue(raw);

        /// <summary>Called once a frame: finishes a connect, handles what arrived from the server.</summary>
        internal static void Poll()
        {
            if (connecting != null && connecting.IsCompleted)
            {
                bool ok = connecting.Status == TaskStatus.RanToCompletion && pending.Connected;
                connecting = null;
                if (ok) { link = new Link(pending); active = true; pending = null; PlayerLoop.Guard(() => Connected?.Invoke()); }
                else { pending.Dispose(); pending = null; PlayerLoop.Guard(() => Disconnected?.Invoke()); }
            }
            if (local)
            {
                for (int n = localQueue.Count; n > 0 && local; n--) Run(localQueue.Dequeue());
                return;
            }
            if (link == null) return;
            foreach (var (kind, payload) in link.Receive())
            {
                if (link == null) return;
                var reader = new NetworkReader(payload);
                switch (kind)
                {
                    case Link.Spawn: SpawnFromServer(reader); break;
                    case Link.Unspawn:
                        var gone = NetworkIdentity.Find(reader.ReadNetworkId());
                        if (gone != null) { StopLocal(gone); NetworkIdentity.spawned.Remove(gone.id); Object.Destroy(gone.gameObject); }
                        break;
                    case Link.State: ApplyState(reader); break;
                    case Link.Script: Run(payload); break;
                    case Link.Lobby: PlayerLoop.Guard(() => LobbyMessage?.Invoke(reader)); break;
                }
            }
            if (link != null && link.Closed)
            {
                link = null;
                active = false;
                PlayerLoop.Guard(() => Disconnected?.Invoke());
            }
        }

        static void SpawnFromServer(NetworkReader reader)
        {
            var netId = reader.ReadNetworkId();
            string prefabName = reader.ReadString();
            bool own = reader.ReadBoolean();
            var states = new byte[reader.ReadPackedUInt32()][];
            for (int i = 0; i < states.Length; i++) states[i] = reader.ReadBytes();
            if (NetworkIdentity.Find(netId) != null) return;
            var prefab = NetworkLoop.Prefab(prefabName);
            if (prefab == null) { Debug.LogError("NetworkClient: no registered prefab " + prefabName + " to spawn " + netId); return; }
            var obj = Object.Instantiate(prefab);
            var identity = obj.GetComponent<NetworkIdentity>();
            identity.id = netId.Value;
            NetworkIdentity.spawned[identity.id] = identity;
            var scripts = identity.Behaviours();
            for (int i = 0; i < scripts.Length && i < states.Length; i++)
            {
                var script = scripts[i];
                var state = new NetworkReader(states[i]);
                PlayerLoop.Guard(() => script.OnDeserialize(state, true));
            }
            StartLocal(identity, own);
        }

        static void ApplyState(NetworkReader reader)
        {
            var identity = NetworkIdentity.Find(reader.ReadNetworkId());
            int index = (int)reader.ReadPackedUInt32();
            var state = new NetworkReader(reader.ReadBytes());
            var scripts = identity != null ? identity.Behaviours() : new NetworkBehaviour[0];
            if (index < scripts.Length) PlayerLoop.Guard(() => scripts[index].OnDeserialize(state, false));
        }

        /// <summary>The object starts on this client: OnStartClient, the lobby's entry, OnStartLocalPlayer.</summary>
        internal static void StartLocal(NetworkIdentity identity, bool own)
        {
            identity.onClient = true;
            identity.localPlayer = own;
            foreach (var script in identity.Behaviours()) PlayerLoop.Guard(script.OnStartClient);
            PlayerLoop.Guard(() => Entered?.Invoke(identity));
            if (own) foreach (var script in identity.Behaviours()) PlayerLoop.Guard(script.OnStartLocalPlayer);
        }

        internal static void StopLocal(NetworkIdentity identity)
        {
            if (!identity.onClient) return;
            identity.onClient = false;
            PlayerLoop.Guard(() => Left?.Invoke(identity));
        }

        /// <summary>Runs a woven RPC or a sync list change through the handler its script registered.</summary>
        static void Run(byte[] raw)
        {
            var reader = NetworkBehaviour.ReadHeader(raw, out short type, out int hash, out var identity);
            var table = type == MsgType.Rpc ? NetworkBehaviour.rpcs : type == NetworkServer.SyncListMsg ? NetworkBehaviour.syncLists : null;
            if (identity == null || table == null || !table.TryGetValue(hash, out var entry)) return;
            NetworkBehaviour.Invoke(identity, entry, reader);
        }

        /// <summary>Forgets every object this client made (the link to the host is gone).</summary>
        internal static void DestroyAll()
        {
            foreach (var identity in NetworkIdentity.Live())
            {
                NetworkIdentity.spawned.Remove(identity.id);
                if (identity.onClient) StopLocal(identity);
                Object.Destroy(identity.gameObject);
            }
        }
    }
}
