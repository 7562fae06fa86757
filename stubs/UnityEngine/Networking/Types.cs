// Stand-in for UNet (UnityEngine.Networking): the attributes the scripts carry (markers only, as the
// weaver's output is already in the scripts), NetworkInstanceId, NetworkConnection, MsgType,
// NetworkCRC, the legacy NetworkPlayer that WIFIMUltiplayerHandle's handler names, and the
// NetworkSystem / Match namespaces the scripts import. Worked out from the scripts' calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SyncVarAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class CommandAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ServerAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ClientAttribute : Attribute { }

    /// <summary>The id a spawned object has on every peer; GameObjects travel as this.</summary>
    public struct NetworkInstanceId : IEquatable<NetworkInstanceId>
    {
        readonly uint value;
        internal NetworkInstanceId(uint value) { this.value = value; }
        internal uint Value => value;
        public bool Equals(NetworkInstanceId other) => value == other.value;
        public override bool Equals(object obj) => obj is NetworkInstanceId id && Equals(id);
        public override int GetHashCode() => (int)value;
        public override string ToString() => value.ToString();
        public static bool operator ==(NetworkInstanceId a, NetworkInstanceId b) => a.value == b.value;
        public static bool operator !=(NetworkInstanceId a, NetworkInstanceId b) => a.value != b.value;
    }

    /// <summary>One client as the server sees it: the host's own client, or a TCP link.</summary>
    public class NetworkConnection
    {
        static int nextId;
        readonly int connectionId = nextId++;
        internal Link link;
        internal bool isReady;
        public override string ToString() => "connection " + connectionId + (link == null ? " (local)" : "");
    }

    /// <summary>The message types the woven senders write in their header.</summary>
    public class MsgType
    {
        public const short Rpc = 2;
        public const short Command = 5;
    }

    /// <summary>The channel each networked script registered (all use channel 0 here).</summary>
    public class NetworkCRC
    {
        static readonly Dictionary<string, int> channels = new Dictionary<string, int>();
        public static void RegisterBehaviour(string name, int channel) => channels[name] = channel;
    }

    /// <summary>The legacy networking's peer, as the (never called) OnPlayerConnected handler names it.</summary>
    public struct NetworkPlayer
    {
        public string ipAddress { get; internal set; }
        public int port { get; internal set; }
    }
}

namespace UnityEngine.Networking.NetworkSystem { internal static class Namespace { } }
namespace UnityEngine.Networking.Match { internal static class Namespace { } }
