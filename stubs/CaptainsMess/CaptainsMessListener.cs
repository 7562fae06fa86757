// Stand-in for the lobby library's CaptainsMessListener: the scene's receiver of the lobby's events.
// The lobby finds it among the active objects and calls these on the peers named below.
using System.Collections.Generic;
using UnityEngine;

public class CaptainsMessListener : MonoBehaviour
{
    /// <summary>Host: the server is up (before any player is seated).</summary>
    public virtual void OnServerCreated() { }
    /// <summary>Every peer: its own player has entered the lobby.</summary>
    public virtual void OnJoinedLobby() { }
    /// <summary>Joiner: the host went away; the lobby is gone.</summary>
    public virtual void OnLeftLobby() { }
    /// <summary>Every peer: all players are ready and the countdown runs.</summary>
    public virtual void OnCountdownStarted() { }
    /// <summary>Every peer: a player is no longer ready or left, the countdown stopped.</summary>
    public virtual void OnCountdownCancelled() { }
    /// <summary>Host: the countdown ended; the players in seat order.</summary>
    public virtual void OnStartGame(List<CaptainsMessPlayer> aStartingPlayers) { }
    /// <summary>Host: a running game lost a player's connection and is short of players.</summary>
    public virtual void OnAbortGame() { }
}
