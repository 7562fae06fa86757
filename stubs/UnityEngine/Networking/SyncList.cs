// Stand-in for UNet's SyncListString and SyncListInt: lists whose changes on the server go to every
// remote client as one message each (add, remove, remove-at, clear), handled there by the script's
// registered InvokeSyncList* delegate through HandleMsg. A change made on a client stays local, so a
// client's copy may differ when a server change arrives: a removal that no longer matches is skipped.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Implements only IEnumerable&lt;T&gt; with a read-only indexer, while UNet's
    /// SyncList&lt;T&gt; is an IList&lt;T&gt; whose Insert and indexer setter also send their
    /// changes to clients; here a list can change only through Add, Remove, RemoveAt and Clear.
    /// </summary>
    public abstract class SyncList<T> : IEnumerable<T>
    {
        const byte OpAdd = 0, OpClear = 1, OpRemoveAt = 2, OpRemove = 3;
        readonly List<T> items = new List<T>();
        NetworkBehaviour owner;
        int listHash;

        protected abstract void WriteItem(NetworkWriter writer, T item);
        protected abstract T ReadItem(NetworkReader reader);

        public int Count => items.Count;
        public T this[int index] => items[index];
        public bool Contains(T item) => items.Contains(item);
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        public void Add(T item) { items.Add(item); Send(OpAdd, w => WriteItem(w, item)); }
        public void Clear() { items.Clear(); Send(OpClear, w => { }); }
        public void RemoveAt(int index)
        {
            T item = items[index];
            items.RemoveAt(index);
            Send(OpRemoveAt, w => { w.WritePackedUInt32((uint)index); WriteItem(w, item); });
        }
        public bool Remove(T item)
        {
            if (!items.Remove(item)) return false;
            Send(OpRemove, w => WriteItem(w, item));
            return true;
        }

        /// <summary>Binds the list to its script and the id its changes travel under.</summary>
        public void InitializeBehaviour(NetworkBehaviour beh, int cmdHash) { owner = beh; listHash = cmdHash; }

        void Send(byte op, System.Action<NetworkWriter> args)
        {
            if (owner == null || !owner.isServer) return;
            var w = new NetworkWriter();
            w.Write((short)0);
            w.Write(NetworkServer.SyncListMsg);
            w.WritePackedUInt32((uint)listHash);
            w.Write(owner.GetComponent<NetworkIdentity>().netId);
            w.Write(op);
            args(w);
            NetworkServer.SendToClients(w.ToArray(), false);
        }

        /// <summary>Applies one change message from the server.</summary>
        public void HandleMsg(NetworkReader reader)
        {
            // Unlike UNet's SyncList, which calls its Callback delegate after applying a change,
            // this stub only updates the items, and no change notification follows.
            byte op = reader.ReadByte();
            switch (op)
            {
                case OpAdd: items.Add(ReadItem(reader)); break;
                case OpClear: items.Clear(); break;
                case OpRemoveAt:
                    int index = (int)reader.ReadPackedUInt32();
                    T item = ReadItem(reader);
                    if (index < items.Count && EqualityComparer<T>.Default.Equals(items[index], item)) items.RemoveAt(index);
                    else items.Remove(item);
                    break;
                case OpRemove: items.Remove(ReadItem(reader)); break;
            }
        }

        protected static void Write(NetworkWriter writer, SyncList<T> list)
        {
            writer.WritePackedUInt32((uint)list.items.Count);
            foreach (var item in list.items) list.WriteItem(writer, item);
        }

        protected static void Read(NetworkReader reader, SyncList<T> list)
        {
            list.items.Clear();
            uint count = reader.ReadPackedUInt32();
            for (uint i = 0; i < count; i++) list.items.Add(list.ReadItem(reader));
        }
    }

    public class SyncListString : SyncList<string>
    {
        protected override void WriteItem(NetworkWriter writer, string item) => writer.Write(item);
        protected override string ReadItem(NetworkReader reader) => reader.ReadString();
        public static void WriteInstance(NetworkWriter writer, SyncListString items) => Write(writer, items);
        public static void ReadReference(NetworkReader reader, SyncListString syncList) => Read(reader, syncList);
    }

    public class SyncListInt : SyncList<int>
    {
        protected override void WriteItem(NetworkWriter writer, int item) => writer.WritePackedUInt32((uint)item);
        protected override int ReadItem(NetworkReader reader) => (int)reader.ReadPackedUInt32();
        public static void WriteInstance(NetworkWriter writer, SyncListInt items) => Write(writer, items);
        public static void ReadReference(NetworkReader reader, SyncListInt syncList) => Read(reader, syncList);
    }
}
