// The UNet stand-in's own transport (no Unity API): one TCP connection carrying framed messages,
// each a 4-byte length, a kind byte and the payload. Reads never block: the frame loop polls the
// socket and every message is handled on the main thread, inside the frame.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace UnityEngine.Networking
{
    internal sealed class Link
    {
        // Message kinds. Server to client: Spawn, Unspawn, State, Script (RPC, sync list), Lobby.
        // Client to server: Script (command), Lobby.
        internal const byte Spawn = 1, Unspawn = 2, State = 3, Script = 4, Lobby = 5;

        readonly TcpClient tcp;
        readonly NetworkStream stream;
        byte[] buffer = new byte[1 << 16];
        int filled;

        public bool Closed { get; private set; }

        public Link(TcpClient tcp)
        {
            this.tcp = tcp;
            tcp.NoDelay = true;
            stream = tcp.GetStream();
        }

        public void Send(byte kind, byte[] payload)
        {
            if (Closed) return;
            var frame = new byte[5 + payload.Length];
            BitConverter.GetBytes(1 + payload.Length).CopyTo(frame, 0);
            frame[4] = kind;
            payload.CopyTo(frame, 5);
            try { stream.Write(frame, 0, frame.Length); }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException) { Close(); }
        }

        /// <summary>The whole messages that have arrived; marks the link closed when the other end went away.</summary>
        public List<(byte kind, byte[] payload)> Receive()
        {
            var messages = new List<(byte, byte[])>();
            if (Closed) return messages;
            try
            {
                while (tcp.Available > 0)
                {
                    if (filled == buffer.Length) Array.Resize(ref buffer, buffer.Length * 2);
                    int n = stream.Read(buffer, filled, buffer.Length - filled);
                    if (n <= 0) { Close(); break; }
                    filled += n;
                }
                if (!Closed && tcp.Client.Poll(0, SelectMode.SelectRead) && tcp.Available == 0) Close();
            }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException) { Close(); }
            int at = 0;
            while (filled - at >= 4)
            {
                int length = BitConverter.ToInt32(buffer, at);
                if (filled - at - 4 < length) break;
                var payload = new byte[length - 1];
                Array.Copy(buffer, at + 5, payload, 0, length - 1);
                messages.Add((buffer[at + 4], payload));
                at += 4 + length;
            }
            Array.Copy(buffer, at, buffer, 0, filled - at);
            filled -= at;
            return messages;
        }

        public void Close()
        {
            if (Closed) return;
            Closed = true;
            try { tcp.Close(); } catch (Exception) { }
        }
    }
}
