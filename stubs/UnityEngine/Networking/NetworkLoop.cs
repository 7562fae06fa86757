// The UNet stand-in's own settings and hooks (not a Unity API; the player and the lobby stand-in
// use them): the address and port the host listens on and the joiners connect to (the player's
// --address and --port), the prefabs a scene registers by name for spawning on clients, and the
// poll that the lobby's manager runs once a frame.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public static class NetworkLoop
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static string Address = "127.0.0.1";
        public static int Port = 7777;

        /// <summary>Registers a prefab (it needs a NetworkIdentity) under its name, as clients will make it.</summary>
        public static void RegisterPrefab(GameObject prefab)
        {
            prefab.GetComponent<NetworkIdentity>().prefabName = prefab.name;
            prefabs[prefab.name] = prefab;
        }

        internal static GameObject Prefab(string name) => prefabs.TryGetValue(name, out var p) && p != null ? p : null;

        /// <summary>One frame of networking: the server's connections, then the client's.</summary>
        internal static void Poll()
        {
            NetworkServer.Poll();
            NetworkClient.Poll();
        }

        /// <summary>Ends hosting and joining and forgets every spawned object.</summary>
        internal static void Shutdown()
        {
            NetworkServer.Shutdown();
            NetworkClient.Shutdown();
            NetworkIdentity.spawned.Clear();
        }
    }
}
