// Stand-in for UNet's NetworkWriter and NetworkReader: the byte encoding of the woven messages and
// synced state. Ints and hashes go as 7-bit groups (the stand-in's own packing), strings as a packed
// length and UTF-8, a GameObject as the netId of its NetworkIdentity (0 for none).
using System;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public class NetworkWriter
    {
        readonly MemoryStream stream = new MemoryStream();
        readonly BinaryWriter binary;

        public NetworkWriter() { binary = new BinaryWriter(stream); }

        public void Write(short value) => binary.Write(value);
        public void Write(int value) => binary.Write(value);
        public void Write(bool value) => binary.Write(value);
        internal void Write(float value) => binary.Write(value);
        internal void Write(byte value) => binary.Write(value);
        internal void Write(byte[] bytes) { WritePackedUInt32((uint)bytes.Length); binary.Write(bytes); }
        public void Write(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value ?? "");
            WritePackedUInt32((uint)bytes.Length);
            binary.Write(bytes);
        }
        public void Write(Vector3 value) { Write(value.x); Write(value.y); Write(value.z); }
        public void Write(NetworkInstanceId value) => WritePackedUInt32(value.Value);
        public void Write(GameObject value)
        {
            var identity = value != null ? value.GetComponent<NetworkIdentity>() : null;
            Write(identity != null ? identity.netId : default(NetworkInstanceId));
        }

        /// <summary>
        /// Each byte carries 7 bits, lowest group first, with the top bit set while more follow, so
        /// 300 goes as 0xAC 0x02 and ReadPackedUInt32 must undo exactly this. UNet's own writer
        /// instead writes values up to 240 as one byte and larger ones behind a marker byte.
        /// </summary>
        public void WritePackedUInt32(uint value)
        {
            do
            {
                byte low = (byte)(value & 0x7F);
                value >>= 7;
                binary.Write(value != 0 ? (byte)(low | 0x80) : low);
            } while (value != 0);
        }

        internal byte[] ToArray() { binary.Flush(); return stream.ToArray(); }
    }

    public class NetworkReader
    {
        readonly BinaryReader binary;

        internal NetworkReader(byte[] bytes) { binary = new BinaryReader(new MemoryStream(bytes)); }

        internal short ReadInt16() => binary.ReadInt16();
        public int ReadInt32() => binary.ReadInt32();
        public bool ReadBoolean() => binary.ReadBoolean();
        internal byte ReadByte() => binary.ReadByte();
        internal byte[] ReadBytes() => binary.ReadBytes((int)ReadPackedUInt32());
        public string ReadString() => Encoding.UTF8.GetString(binary.ReadBytes((int)ReadPackedUInt32()));
        public Vector3 ReadVector3() => new Vector3(binary.ReadSingle(), binary.ReadSingle(), binary.ReadSingle());
        public NetworkInstanceId ReadNetworkId() => new NetworkInstanceId(ReadPackedUInt32());
        /// <summary>The object with that netId on this peer, or null when it is unknown here.</summary>
        public GameObject ReadGameObject() => NetworkIdentity.Find(ReadNetworkId())?.gameObject;

        public uint ReadPackedUInt32()
        {
            uint value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = binary.ReadByte();
                value |= (uint)(b & 0x7F) << shift;
                if ((b & 0x80) == 0) return value;
            }
        }
    }
}
