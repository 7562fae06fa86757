/*
 * Carries this player's game actions across the network in both directions, with client-to-server
 * commands going one way and server-to-client RPCs the other. Each CallCmd method either runs its
 * command at once on a host or packs a message (header, handler id, this object's netId, then the
 * arguments) and sends it to the server. Each CallRpc method runs only where a server is active
 * and packs the same kind of message for the clients. On the clients, the static InvokeRpc
 * handlers read the arguments back in the order they were written and call the matching Rpc method
 * on the target ExamplePlayerScript. Writer and reader order must stay in step for every message,
 * or the fields after the first mismatch decode as garbage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Sends the profile-image command to the server, and every other CallCmd method below uses the
    /// same steps. It gives up with an error log if no client is running. On a host it calls the
    /// command directly. Otherwise it builds and sends a network message with no arguments.
    /// </summary>
    public void CallCmdSetProfileImg()
    {
        // Without an active client there is no connection to send on, so the call logs and returns
        // before anything is built.
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetProfileImg called on server.");
            return;
        }

        // On a host the server lives in this process, so the command runs at once and in step with
        // the caller, skipping the network round trip.
        if (base.isServer)
        {
            CmdSetProfileImg();
            return;
        }

        // A fresh writer for each call, so no bytes from an earlier message can leak into this
        // one.
        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        // Two-byte placeholder for the message size. The library's send path fills it in once the
        // whole body is written, so it must stay the first thing written.
        writer.Write((short)0);
        // Message type, so the receiver routes these bytes to command dispatch rather than RPC or
        // other traffic.
        writer.Write(UnityEngine.Networking.MsgType.Command);
        // Handler id of this particular command. The server uses it to pick the command to run, so
        // it has to equal the id registered for that command.
        writer.WritePackedUInt32((uint)kCmdCmdSetProfileImg);
        // netId picks which networked object runs the command on the server side. Looking it up on
        // each call keeps it correct after respawns.
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);

        // Channel 0 is the first configured channel. The name string is used for the library's log
        // and statistics output.
        base.SendCommandInternal(writer, 0, "CmdSetProfileImg");
    }

    /// <summary>
    /// Same steps as CallCmdSetProfileImg, with one GameObject argument.
    /// </summary>
    public void CallCmdAddHakamUtter(GameObject Obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdAddHakamUtter called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdAddHakamUtter(Obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdAddHakamUtter);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        // A GameObject goes over the wire as the netId of its NetworkIdentity, not as its
        // contents. It has to be a networked object for the server to find it again.
        writer.Write(Obj);
        base.SendCommandInternal(writer, 0, "CmdAddHakamUtter");
    }

    /// <summary>
    /// Unlike most commands here, this one passes its first argument as a string, not a GameObject.
    /// The three values are written in parameter order: string, string, then position.
    /// </summary>
    public void CallCmdSetHideHakam(string GO, string cardindex, Vector3 pos)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetHideHakam called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSetHideHakam(GO, cardindex, pos);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSetHideHakam);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(GO);
        writer.Write(cardindex);
        // Written last, so the server must read the two strings before the vector or the floats
        // land in the wrong fields.
        writer.Write(pos);
        base.SendCommandInternal(writer, 0, "CmdSetHideHakam");
    }

    /// <summary>
    /// The string goes before the GameObject. A handler that reads them in the other order would
    /// read the object's netId as string bytes.
    /// </summary>
    public void CallCmdSendCard(string pickCard, GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSendCard called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSendCard(pickCard, obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSendCard);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(pickCard);
        writer.Write(obj);
        base.SendCommandInternal(writer, 0, "CmdSendCard");
    }

    /// <summary>
    /// Single-GameObject command, built the same way as CallCmdAddHakamUtter.
    /// </summary>
    public void CallCmdSetImageForCurrentUtter(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetImageForCurrentUtter called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSetImageForCurrentUtter(obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSetImageForCurrentUtter);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(obj);
        base.SendCommandInternal(writer, 0, "CmdSetImageForCurrentUtter");
    }

    /// <summary>
    /// Carries an int id to the server. Signed values pass as an unsigned packed number.
    /// </summary>
    public void CallCmdsetResult(int Player_ID)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdsetResult called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdsetResult(Player_ID);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdsetResult);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        // The int is cast to uint and packed. For example, 2 takes one byte, while -1 becomes
        // 4294967295 and takes the widest packed form; the unchecked cast back to int on the
        // reading side turns it into -1 again.
        writer.WritePackedUInt32((uint)Player_ID);
        base.SendCommandInternal(writer, 0, "CmdsetResult");
    }

    /// <summary>
    /// One GameObject argument, sent like the other single-object commands.
    /// </summary>
    public void CallCmdShowTaj(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdShowTaj called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdShowTaj(obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdShowTaj);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(obj);
        base.SendCommandInternal(writer, 0, "CmdShowTaj");
    }

    /// <summary>
    /// Sends an index as a packed integer. Small indexes such as 3 fit in one byte on the wire.
    /// </summary>
    public void CallCmdSetHighest_Index_cmd(int i)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetHighest_Index_cmd called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSetHighest_Index_cmd(i);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSetHighest_Index_cmd);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        // Same int-to-uint cast as CallCmdsetResult, so negative indexes still round-trip through
        // the unchecked cast back.
        writer.WritePackedUInt32((uint)i);
        base.SendCommandInternal(writer, 0, "CmdSetHighest_Index_cmd");
    }

    /// <summary>
    /// The argument here is a string even though it is named like an index. The server side must
    /// read a string for it.
    /// </summary>
    public void CallCmdHide_RunningCard_cmd(string i)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdHide_RunningCard_cmd called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdHide_RunningCard_cmd(i);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdHide_RunningCard_cmd);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(i);
        base.SendCommandInternal(writer, 0, "CmdHide_RunningCard_cmd");
    }

    /// <summary>
    /// One string argument, written after the netId like every other argument.
    /// </summary>
    public void CallCmdSet_Hakam(string obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSet_Hakam called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSet_Hakam(obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSet_Hakam);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(obj);
        base.SendCommandInternal(writer, 0, "CmdSet_Hakam");
    }

    /// <summary>
    /// One GameObject argument.
    /// </summary>
    public void CallCmdAllowToHakam(GameObject GO)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdAllowToHakam called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdAllowToHakam(GO);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdAllowToHakam);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(GO);
        base.SendCommandInternal(writer, 0, "CmdAllowToHakam");
    }

    /// <summary>
    /// No arguments, so the message holds only the header, the handler id and the netId.
    /// </summary>
    public void CallCmdSetTotalUtter()
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetTotalUtter called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSetTotalUtter();
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSetTotalUtter);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        base.SendCommandInternal(writer, 0, "CmdSetTotalUtter");
    }

    /// <summary>
    /// One GameObject argument, serialized by network identity.
    /// </summary>
    public void CallCmdMyTurn_Flag(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdMyTurn_Flag called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdMyTurn_Flag(obj);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdMyTurn_Flag);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        writer.Write(obj);
        base.SendCommandInternal(writer, 0, "CmdMyTurn_Flag");
    }

    /// <summary>
    /// The widest command here, with four arguments: a char, an int and two GameObjects, written in
    /// exactly that order.
    /// </summary>
    public void CallCmdHideBackCardFromAllPlayer(char c, int index, GameObject GO, GameObject Hide_Card)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdHideBackCardFromAllPlayer called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdHideBackCardFromAllPlayer(c, index, GO, Hide_Card);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdHideBackCardFromAllPlayer);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        // A char has no packed writer of its own, so it goes as its code number. 'A' becomes 65
        // (one byte), and the reader casts it back to char.
        writer.WritePackedUInt32((uint)c);
        // The index follows the char. Both are packed, so the reader must take two packed values
        // before either GameObject.
        writer.WritePackedUInt32((uint)index);
        writer.Write(GO);
        writer.Write(Hide_Card);
        base.SendCommandInternal(writer, 0, "CmdHideBackCardFromAllPlayer");
    }

    /// <summary>
    /// Carries a coin amount as a packed integer.
    /// </summary>
    public void CallCmdSetPLayerCoin(int pC)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetPLayerCoin called on server.");
            return;
        }

        if (base.isServer)
        {
            CmdSetPLayerCoin(pC);
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Command);
        writer.WritePackedUInt32((uint)kCmdCmdSetPLayerCoin);
        writer.Write(GetComponent<UnityEngine.Networking.NetworkIdentity>().netId);
        // Amounts up to 240 take a single byte; larger amounts grow the message by a few bytes. A
        // negative amount still round-trips through the casts.
        writer.WritePackedUInt32((uint)pC);
        base.SendCommandInternal(writer, 0, "CmdSetPLayerCoin");
    }

    /// <summary>
    /// Client-side entry point for one RPC, and the other InvokeRpc handlers below follow the same
    /// pattern. The library calls it with the target behaviour and a reader placed after the
    /// header. It refuses to run without an active client, then casts the target to
    /// ExamplePlayerScript, which throws if the handler was registered for another type.
    /// </summary>
    protected static void InvokeRpcRpcSetPatnerImg(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        // Guards against running client-only visual code where no client exists, such as on a
        // dedicated server.
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetPatnerImg called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetPatnerImg();
    }

    /// <summary>
    /// Reads one GameObject, resolved from its netId on this client. Its value depends on whether
    /// that object exists here.
    /// </summary>
    protected static void InvokeRpcRpcClickOnClose(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcClickOnClose called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcClickOnClose(reader.ReadGameObject());
    }

    /// <summary>
    /// No arguments, so the reader is not touched.
    /// </summary>
    protected static void InvokeRpcRpcTakeBackUp(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcTakeBackUp called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcTakeBackUp();
    }

    /// <summary>
    /// Reverses the packed-uint write from CallRpcSetPartnerIndexes. The cast to int restores
    /// negative senders such as -1.
    /// </summary>
    protected static void InvokeRpcRpcSetPartnerIndexes(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetPartnerIndexes called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetPartnerIndexes((int)reader.ReadPackedUInt32());
    }

    /// <summary>
    /// No payload; only the target object matters.
    /// </summary>
    protected static void InvokeRpcRpcClearAllCheckBox(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcClearAllCheckBox called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcClearAllCheckBox();
    }

    /// <summary>
    /// No payload, just like the matching CallRpcSetProfileImg sender.
    /// </summary>
    protected static void InvokeRpcRpcSetProfileImg(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetProfileImg called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetProfileImg();
    }

    /// <summary>
    /// C# evaluates arguments left to right, so the reads run GameObject, string, Vector3, matching
    /// the write order in CallRpcSetHideHakam.
    /// </summary>
    protected static void InvokeRpcRpcSetHideHakam(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetHideHakam called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetHideHakam(reader.ReadGameObject(), reader.ReadString(), reader.ReadVector3());
    }

    /// <summary>
    /// One GameObject read, which becomes the only argument.
    /// </summary>
    protected static void InvokeRpcRpccardFromAiplayer(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpccardFromAiplayer called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpccardFromAiplayer(reader.ReadGameObject());
    }

    /// <summary>
    /// Reads the GameObject written by CallRpcSendCard.
    /// </summary>
    protected static void InvokeRpcRpcSendCard(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSendCard called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSendCard(reader.ReadGameObject());
    }

    /// <summary>
    /// Reads the single GameObject written by CallRpcSetImageForCurrentUtter.
    /// </summary>
    protected static void InvokeRpcRpcSetImageForCurrentUtter(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetImageForCurrentUtter called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetImageForCurrentUtter(reader.ReadGameObject());
    }

    /// <summary>
    /// No payload; the target method works from state it already holds.
    /// </summary>
    protected static void InvokeRpcRpcSetResultForWinningScreen(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetResultForWinningScreen called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetResultForWinningScreen();
    }

    /// <summary>
    /// No payload.
    /// </summary>
    protected static void InvokeRpcRpcShowWinningScreen(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcShowWinningScreen called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcShowWinningScreen();
    }

    /// <summary>
    /// No payload; the reader is ignored.
    /// </summary>
    protected static void InvokeRpcRpcsetMyTeamResultText(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcsetMyTeamResultText called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcsetMyTeamResultText();
    }

    /// <summary>
    /// No payload, the same shape as the team-result handler above.
    /// </summary>
    protected static void InvokeRpcRpcsetEnmyResultText(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcsetEnmyResultText called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcsetEnmyResultText();
    }

    /// <summary>
    /// One GameObject argument.
    /// </summary>
    protected static void InvokeRpcRpcShowTaj(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcShowTaj called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcShowTaj(reader.ReadGameObject());
    }

    /// <summary>
    /// Reads a packed uint and casts it back to int, undoing the sender's cast.
    /// </summary>
    protected static void InvokeRpcRpcSetHighest_Index_rpc(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetHighest_Index_rpc called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetHighest_Index_rpc((int)reader.ReadPackedUInt32());
    }

    /// <summary>
    /// Reads the one string this RPC carries.
    /// </summary>
    protected static void InvokeRpcRpcHide_RunningCard_rpc(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcHide_RunningCard_rpc called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcHide_RunningCard_rpc(reader.ReadString());
    }

    /// <summary>
    /// One string argument.
    /// </summary>
    protected static void InvokeRpcRpcSet_Hakam(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSet_Hakam called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSet_Hakam(reader.ReadString());
    }

    /// <summary>
    /// One GameObject argument, resolved on this client by netId.
    /// </summary>
    protected static void InvokeRpcRpcAllowToHakam(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcAllowToHakam called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcAllowToHakam(reader.ReadGameObject());
    }

    /// <summary>
    /// No payload.
    /// </summary>
    protected static void InvokeRpcRpcSetTotalUtter(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetTotalUtter called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetTotalUtter();
    }

    /// <summary>
    /// Four reads run left to right: packed char code, packed index, then two GameObjects. A char
    /// code of 65 comes back as 'A'. Changing this order without changing the sender would break
    /// decoding.
    /// </summary>
    protected static void InvokeRpcRpcHideBackCardFromAllPlayer(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcHideBackCardFromAllPlayer called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcHideBackCardFromAllPlayer((char)reader.ReadPackedUInt32(), (int)reader.ReadPackedUInt32(), reader.ReadGameObject(), reader.ReadGameObject());
    }

    /// <summary>
    /// No payload; only the target object is needed.
    /// </summary>
    protected static void InvokeRpcRpcOnStartedGame(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcOnStartedGame called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcOnStartedGame();
    }

    /// <summary>
    /// No payload.
    /// </summary>
    protected static void InvokeRpcRpcOnplayAgain(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcOnplayAgain called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcOnplayAgain();
    }

    /// <summary>
    /// No payload; the reader is unused.
    /// </summary>
    protected static void InvokeRpcRpcSetPostionEnterAIplayer(NetworkBehaviour obj, UnityEngine.Networking.NetworkReader reader)
    {
        if (!UnityEngine.Networking.NetworkClient.active)
        {
            Debug.LogError("RPC RpcSetPostionEnterAIplayer called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).RpcSetPostionEnterAIplayer();
    }

    /// <summary>
    /// Server-side sender for one RPC, and every CallRpc method after it uses the same steps. It
    /// needs an active server, writes the header, handler id and netId, then hands the message to
    /// the library to deliver to clients.
    /// </summary>
    public void CallRpcSetPatnerImg()
    {
        // RPCs only start on the server. Without an active server, the call logs and does nothing.
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetPatnerImg called on client.");
            return;
        }

        // A fresh writer for each RPC, so one RPC's payload cannot carry into the next.
        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        // Size placeholder, filled in by the library once the message is complete.
        writer.Write((short)0);
        // Marks the bytes as an RPC, so clients dispatch them to the InvokeRpc handlers instead of
        // to commands.
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        // Picks which InvokeRpc handler runs on the client, so it must match the id that handler
        // is registered under.
        writer.WritePackedUInt32((uint)kRpcRpcSetPatnerImg);
        // Tells each client which object instance the RPC targets.
        writer.Write(GetComponent<NetworkIdentity>().netId);

        // Sent on channel 0. The clients then run InvokeRpcRpcSetPatnerImg on their copy of this
        // object.
        SendRPCInternal(writer, 0, "RpcSetPatnerImg");
    }

    /// <summary>
    /// One GameObject argument, read back by InvokeRpcRpcClickOnClose.
    /// </summary>
    public void CallRpcClickOnClose(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcClickOnClose called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcClickOnClose);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        writer.Write(obj);

        SendRPCInternal(writer, 0, "RpcClickOnClose");
    }

    /// <summary>
    /// No arguments, so the message is header, id and netId only.
    /// </summary>
    public void CallRpcTakeBackUp()
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcTakeBackUp called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcTakeBackUp);
        writer.Write(GetComponent<NetworkIdentity>().netId);

        SendRPCInternal(writer, 0, "RpcTakeBackUp");
    }

    /// <summary>
    /// Sends a sender index as a packed integer. For example, 1 takes one byte on the wire.
    /// </summary>
    public void CallRpcSetPartnerIndexes(int Sender)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetPartnerIndexes called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSetPartnerIndexes);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        // The uint cast lets a negative index round-trip. InvokeRpcRpcSetPartnerIndexes casts it
        // back to int.
        writer.WritePackedUInt32((uint)Sender);

        SendRPCInternal(writer, 0, "RpcSetPartnerIndexes");
    }

    /// <summary>
    /// No arguments.
    /// </summary>
    public void CallRpcClearAllCheckBox()
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcClearAllCheckBox called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcClearAllCheckBox);
        writer.Write(GetComponent<NetworkIdentity>().netId);

        SendRPCInternal(writer, 0, "RpcClearAllCheckBox");
    }

    /// <summary>
    /// No arguments, paired with InvokeRpcRpcSetProfileImg.
    /// </summary>
    public void CallRpcSetProfileImg()
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetProfileImg called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSetProfileImg);
        writer.Write(GetComponent<NetworkIdentity>().netId);

        SendRPCInternal(writer, 0, "RpcSetProfileImg");
    }

    /// <summary>
    /// Unlike the command of the same name, this RPC sends the first value as a GameObject, not a
    /// string. Its three writes must keep the order GameObject, string, Vector3.
    /// </summary>
    public void CallRpcSetHideHakam(GameObject GO, string CardIndex, Vector3 position)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetHideHakam called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSetHideHakam);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        writer.Write(GO);
        writer.Write(CardIndex);
        // Written last to match the last read in InvokeRpcRpcSetHideHakam. The vector goes out as
        // its three float components.
        writer.Write(position);

        SendRPCInternal(writer, 0, "RpcSetHideHakam");
    }

    /// <summary>
    /// One GameObject argument.
    /// </summary>
    public void CallRpccardFromAiplayer(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpccardFromAiplayer called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpccardFromAiplayer);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        writer.Write(obj);

        SendRPCInternal(writer, 0, "RpccardFromAiplayer");
    }

    /// <summary>
    /// One GameObject, read back on clients by InvokeRpcRpcSendCard.
    /// </summary>
    public void CallRpcSendCard(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSendCard called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSendCard);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        writer.Write(obj);

        SendRPCInternal(writer, 0, "RpcSendCard");
    }

    /// <summary>
    /// One GameObject argument, in the same layout as the other single-object RPCs.
    /// </summary>
    public void CallRpcSetImageForCurrentUtter(GameObject obj)
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetImageForCurrentUtter called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSetImageForCurrentUtter);
        writer.Write(GetComponent<NetworkIdentity>().netId);
        writer.Write(obj);

        SendRPCInternal(writer, 0, "RpcSetImageForCurrentUtter");
    }

    /// <summary>
    /// No arguments; clients act on their own state once it arrives.
    /// </summary>
    public void CallRpcSetResultForWinningScreen()
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcSetResultForWinningScreen called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcSetResultForWinningScreen);
        writer.Write(GetComponent<NetworkIdentity>().netId);

        SendRPCInternal(writer, 0, "RpcSetResultForWinningScreen");
    }

    /// <summary>
    /// No arguments. InvokeRpcRpcShowWinningScreen ignores its reader.
    /// </summary>
    public void CallRpcShowWinningScreen()
    {
        if (!UnityEngine.Networking.NetworkServer.active)
        {
            Debug.LogError("RPC Function RpcShowWinningScreen called on client.");
            return;
        }

        UnityEngine.Networking.NetworkWriter writer = new UnityEngine.Networking.NetworkWriter();
        writer.Write((short)0);
        writer.Write(UnityEngine.Networking.MsgType.Rpc);
        writer.WritePackedUInt32((uint)kRpcRpcShowWinningScreen);
        writer.Write(GetComponent<NetworkIdentity>().netId);

        SendRPCInternal(writer, 0, "RpcShowWinningScreen");
    }
}
