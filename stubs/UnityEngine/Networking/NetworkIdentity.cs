// Stand-in for UNet's NetworkIdentity: the component that gives an object its netId. The stand-in
// keeps here which peer knows the object (the server, this process's client), whether it is this
// client's own player, which connection owns it, and the name of the prefab it was made from
// (recorded when the scene registers the prefab, copied by Instantiate).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Networking
{
    public sealed class NetworkIdentity : Component
    {
        // Every object spawned in this process, by netId (server and client side share it on a host).
        internal static readonly Dictionary<uint, NetworkIdentity> spawned = new Dictionary<uint, NetworkIdentity>();

        internal string prefabName = "";
        internal uint id;
        internal bool onServer, onClient, localPlayer;
        internal NetworkConnection owner;

        public NetworkInstanceId netId => new NetworkInstanceId(id);

        internal static NetworkIdentity Find(NetworkInstanceId netId) =>
            spawned.TryGetValue(netId.Value, out var found) && found != null && found.gameObject != null ? found : null;

        internal NetworkBehaviour[] Behaviours() => gameObject.GetComponents<NetworkBehaviour>();

        /// <summary>The live spawned objects in spawn order (destroyed ones are forgotten).</summary>
        internal static List<NetworkIdentity> Live()
        {
            foreach (var key in spawned.Where(p => p.Value == null || p.Value.gameObject == null).Select(p => p.Key).ToList())
                spawned.Remove(key);
            return spawned.OrderBy(p => p.Key).Select(p => p.Value).ToList();
        }
    }
}
