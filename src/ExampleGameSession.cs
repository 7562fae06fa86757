/*
 * Runs one networked card-table session on UnityEngine.Networking: the server reacts to lobby and
 * start callbacks, deals cards into each ExamplePlayerScript's hand lists, and drives client
 * screens through ClientRpc calls. OnStartServer copies the table settings from
 * WIFIMUltiplayerHandle into SyncVars. OnStartGame stores the seated players, tells every client
 * the game started and runs RunGame, which deals through CreateListCards, AssignDeck, ShuffleCards
 * and CardSort. Update runs on every peer, reacts to GameOver and, on the server, keeps the synced
 * message text in step with gameState. DestroyThis gives a leaving player's seat to an AI copy
 * during play, or removes his lobby row otherwise. Coin balances and play counts live in
 * PlayerPrefs on each device, so each client charges and refunds its own stored coins.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Networking;
using UnityEngine.UI;
using System;

/// <summary>
/// Derives from NetworkBehaviour, so the object needs a NetworkIdentity; its netId is written into
/// the header of every command and RPC this class sends.
/// </summary>
public class ExampleGameSession : NetworkBehaviour
{
	/// <summary>
	/// Each SyncVar has a Network* property further down that sets its own dirty bit. The bits run
	/// 1, 2, 4, 8, then 64 upward, because OnSerialize gives 16 and 32 to TotalAekka and
	/// TotalMindi, and 131072 to 2097152 to the five card SyncLists.
	/// </summary>
	[SyncVar]
	public int ButtonTag;
	/// <summary>
	/// Set true by ClickOnPartnerSelection once the lobby holds TotalPlayer players;
	/// ClickonSelectPartner does nothing but log until it is true.
	/// </summary>
	[SyncVar]
	public bool StartSelection;
	/// <summary>
	/// Set true by HighestCardOfAIPlayer after its delay and back to false in Update when GameOver
	/// is seen. DestroyThis reads it to decide whether a replacement AI at seat Check must run
	/// HighestCardOfAIPlayer again.
	/// </summary>
	[SyncVar]
	public bool FirstTimeCheck;
	[SyncVar]
	public int Katte_Hakam_player_id;
	/// <summary>
	/// On the server ShuffleCards appends the name of each dealt card tagged "13".
	/// RpcSetActivAllCards clears it before a replay.
	/// </summary>
	public readonly SyncListString TotalAekka = new SyncListString();
	/// <summary>
	/// Filled the same way as TotalAekka, but with the names of dealt cards tagged "9".
	/// </summary>
	public readonly SyncListString TotalMindi = new SyncListString();
	[SyncVar]
	public int HighestIndex;
	[SyncVar]
	public bool PauseGame = true;
	/// <summary>
	/// Read from PlayerPrefs "TotalGamePlayed" in OnStartClient, then raised and saved again on
	/// each CoinAnimation call, which runs at game start and at every replay.
	/// </summary>
	public int TotalGamePlayed;
	public Sprite BackCardSprite;
	public AudioSource CoinSound;
	public AudioSource WinnigScreenSound;
	public GameObject TableType;
	/// <summary>
	/// Copied from WMH.SelectedTable on the server. RpcOnStartedGame and RpcSetActivAllCards take
	/// it from the stored coins, RpcDestroyobject gives it back when a player leaves during
	/// WaitingForRolls, and HideCoins adds it to the pot once per coin.
	/// </summary>
	[SyncVar]
	public int TablePrice;
	[SyncVar]
	public int ConnectedTotalPlayer;
	/// <summary>
	/// WaitForFirstUtterOfAIplayer polls this flag and clears it through NetworkFirstUtterFlag.
	/// DestroyThis also checks it before it asks clients to set up the first AI turn.
	/// </summary>
	[SyncVar]
	public bool FirstUtterFlag;
	/// <summary>
	/// When Update on any peer finds it true, it clears it and moves gameState to GameOver, so the
	/// end-of-game block runs once per raise.
	/// </summary>
	[SyncVar]
	public bool GameOver;
	[SyncVar]
	public string Hakam = string.Empty;
	[SyncVar]
	public bool HakamPadi;
	[SyncVar]
	public bool TimeForHakam;
	[SyncVar]
	public NetworkInstanceId parentNetId;
	private AsyncOperation async;

	/// <summary>
	/// Local copy of PlayerPrefs "Coins", default 5000. Each charge or refund reads the stored
	/// value, changes it and writes it back.
	/// </summary>
	public int PlayerCoin;
	public int TotalGameWon;
	/// <summary>
	/// Running pot total shown in CoinText. HideCoins adds TablePrice per coin, and
	/// RpcSetActivAllCards resets it to zero.
	/// </summary>
	public int totalcoin;
	public Text CoinText;

	/// <summary>
	/// Animator state names played on networkListener.Coins4[i] by index. CoinAnimation reads
	/// indexes 0 to 3, so it needs at least four entries. Coin6Animation needs six.
	/// </summary>
	public string[] Coin4Animation;
	public string[] Coin6Animation;
	/// <summary>
	/// Reset to 0 on replay, at game over and by RpcTotalUtter. DestroyThis checks it for 0 when it
	/// picks the AI play coroutine.
	/// </summary>
	[SyncVar]
	public int TotalUtter;
	public GameObject Chipbet;
	public Button BAckToLobby;
	/// <summary>
	/// Copied from WMH.TotalPlayer. The value 4 picks the four-coin animation and the four-seat
	/// winning layout; any other value picks the six-seat versions.
	/// </summary>
	[SyncVar]
	public int TotalPlayer;
	[SyncVar]
	public int Click;
	[SyncVar]
	public int Gamemode;
	public WIFIMUltiplayerHandle WMH;
	public Text gameStateField;
	public Text gameRulesField;
	/// <summary>
	/// Set in OnStartClient, which logs an error if another session already set it but overwrites
	/// it anyway. ClickOnPartnerSelection and RpcDestroyobject read TotalPlayer and StartSelection
	/// through it, not through this.
	/// </summary>
	public static ExampleGameSession instance;
	/// <summary>
	/// Seat index of the player whose draw card had the highest tag, set in CreateListCards.
	/// Dealing starts at this seat, and it marks the seat that takes the first AI turn.
	/// </summary>
	[SyncVar]
	public int Check;
	private ExampleListener networkListener;
	/// <summary>
	/// Filled on the server in OnStartGame in the order of the starting players. That index is the
	/// seat: ShuffleCards deals by it and DestroyThis replaces entries in place.
	/// </summary>
	public List<ExamplePlayerScript> players;
	[SyncVar]
	public GameState gameState;

	/// <summary>
	/// Message ids set in the static constructor. Each Call* method writes its id into the message
	/// header, and the receiver uses the registered id to find the matching Invoke* handler, so the
	/// ids must stay the same on every peer.
	/// </summary>
	private static int kListTotalAekka;
	private static int kListTotalMindi;
	private static int kListC1_card;
	private static int kListC2_card;
	private static int kListC3_card;
	private static int kListback_card;
	private static int kListCardInRunningUtter;
	private static int kRpcRpcCoinNotAvailable;
	private static int kRpcRpcSetActivAllCards;
	private static int kRpcRpcGameStateFieldDisable;
	private static int kRpcRpcGameStateFieldEnable;
	private static int kRpcRpcOnStartedGame;
	private static int kRpcRpcDestroyobject;
	private static int kCmdCmdDestroyThis;
	private static int kRpcRpcOnAbortedGame;
	private static int kRpcRpcTotalUtter;
	private static int kCmdCmdTotalUtter;
	private static int kRpcRpcShowWinnigScren;
	private static int kRpcRpcSetCurrentImgOfAiPLayer;

	/// <summary>
	/// Clears and hides the state text and hides the rules field. The null checks skip fields that
	/// were never assigned or have already been destroyed.
	/// </summary>
	public void OnDestroy()
	{
		if (gameStateField != null)
		{
			gameStateField.text = string.Empty;
			gameStateField.gameObject.SetActive(false);
		}
		if (gameRulesField != null)
		{
			gameRulesField.gameObject.SetActive(false);
		}
	}

	[Server]
	public override void OnStartServer()
	{
		// The [Server] attribute does not stop the call by itself; this guard logs and returns
		// when no server is running, and the same pattern opens every [Server] method below.
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::OnStartServer()' called on client");
			return;
		}
		print("OnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServerOnStartServer.....");
		// GameObject.Find returns null when no active object has that name, so the GetComponent
		// call throws if "CanvasManager" is missing or inactive.
		WMH = GameObject.Find("CanvasManager").GetComponent<WIFIMUltiplayerHandle>();
		networkListener = FindObjectOfType<ExampleListener>();
		// Written through the Network* setters, so each value sets its dirty bit and reaches
		// clients in the next OnSerialize.
		NetworkgameState = GameState.Connecting;
		NetworkTotalPlayer = WMH.TotalPlayer;
		NetworkTablePrice = WMH.SelectedTable;
		NetworkClick = WMH.Click;
		NetworkGamemode = WMH.GameMode;
	}

	[Server]
	public void OnStartGame(List<CaptainsMessPlayer> aStartingPlayers)
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::OnStartGame(System.Collections.Generic.List`1<CaptainsMessPlayer>)' called on client");
			return;
		}
		print("OnStartGame..........");
		// The cast keeps the order of aStartingPlayers. That order is the seat index used later by
		// ShuffleCards, SetResult and DestroyThis.
		players = aStartingPlayers.Select(p => p as ExamplePlayerScript).ToList();
		// The session RPC goes first, then each player's start RPC, and only then does RunGame
		// start dealing on the server.
		CallRpcOnStartedGame();
		foreach (var anExamplePlayer in players)
		{
			anExamplePlayer.CallRpcOnStartedGame();
		}
		StartCoroutine(RunGame());
	}

	public void OnJoinedLobby()
	{
		// Set through the setter so clients see the lobby state as the message text through
		// Update.
		NetworkgameState = GameState.Lobby;
	}

	public void OnLeftLobby()
	{
		NetworkgameState = GameState.Offline;
	}

	[Server]
	public void OnAbortGame()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::OnAbortGame()' called on client");
			return;
		}
		print("OnAbortGame_____Server");
		CallRpcOnAbortedGame();
	}

	/// <summary>
	/// Runs on every client, the host included. It loads the local counters, registers this object
	/// with the listener and starts reparenting cards once the synced lists have arrived.
	/// </summary>
	[Client]
	public override void OnStartClient()
	{
		if (!NetworkClient.active)
		{
			Debug.LogWarning("[Client] function 'System.Void ExampleGameSession::OnStartClient()' called on server");
			return;
		}
		print("OnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClientOnStartClient");
		WMH = GameObject.Find("CanvasManager").GetComponent<WIFIMUltiplayerHandle>();
		// A second session still replaces the static reference after the error is logged, so
		// instance always points to the newest client session.
		if (instance)
		{
			Debug.LogError("ERROR: Another GameSession!");
		}
		instance = this;
		networkListener = FindObjectOfType<ExampleListener>();
		networkListener.gameSession = this;
		// Counters and coins come from this device's PlayerPrefs, with 0, 5000 and 0 as defaults
		// when nothing is stored.
		TotalGameWon = PlayerPrefs.GetInt("TotalGameWon", 0);
		PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
		TableType = networkListener.tableType;
		TotalGamePlayed = PlayerPrefs.GetInt("TotalGamePlayed", 0);
		// Started as a coroutine so the reparenting waits two seconds instead of running during
		// client start.
		StartCoroutine(SetAllCardIndex());
		if (gameState != GameState.Lobby)
		{
			// Moves the synced state to Lobby unless it already is Lobby.
			NetworkgameState = GameState.Lobby;
		}
	}

	/// <summary>
	/// Moves each card object named in C1_card, C2_card and C3_card under children 0, 1 and 2 of
	/// "Cards (2)(Clone)", and each name in back_card under "AllBackCards(Clone)". SetParent with
	/// false keeps local position, rotation and scale, not world values.
	/// </summary>
	private IEnumerator SetAllCardIndex()
	{
		// Find runs only after this wait. If a named object or container is still missing then,
		// Find returns null and SetParent throws, which ends the coroutine part way through.
		yield return new WaitForSeconds(2f);
		for (int j = 0; j < C1_card.Count; j++)
		{
			GameObject.Find(C1_card[j]).transform.SetParent(GameObject.Find("Cards (2)(Clone)").transform.GetChild(0), false);
		}
		for (int j = 0; j < C2_card.Count; j++)
		{
			GameObject.Find(C2_card[j]).transform.SetParent(GameObject.Find("Cards (2)(Clone)").transform.GetChild(1), false);
		}
		for (int j = 0; j < C3_card.Count; j++)
		{
			GameObject.Find(C3_card[j]).transform.SetParent(GameObject.Find("Cards (2)(Clone)").transform.GetChild(2), false);
		}
		for (int j = 0; j < back_card.Count; j++)
		{
			GameObject.Find(back_card[j]).transform.SetParent(GameObject.Find("AllBackCards(Clone)").transform, false);
		}
	}
	
	[ClientRpc]
	public void RpcOnAbortedGame()
	{
		print("xxxxxxxxxxxxx");
		// Only the rules field is hidden; coins, cards and lobby buttons are left as they are.
		gameRulesField.gameObject.SetActive(false);
	}

	public void OnCountdownStarted()
	{
		// Update shows the countdown text only while gameState is Countdown, so this setter
		// switches that text on.
		NetworkgameState = GameState.Countdown;
	}

	public void OnCountdownCancelled()
	{
		NetworkgameState = GameState.Lobby;
	}

	[ClientRpc]
	public void RpcTotalUtter()
	{
		// Runs on every client when the server sends it, so CmdTotalUtter lets a client ask for
		// TotalUtter to be zeroed on all peers.
		NetworkTotalUtter = 0;
	}

	[Command]
	public void CmdTotalUtter()
	{
		// Commands run on the server, so this turns a client's request into an RPC for every
		// client.
		CallRpcTotalUtter();
	}

	[ClientRpc]
	public void RpcCoinNotAvailable()
	{
		// The blocker panel is raised first and the message panel second. Because SetAsLastSibling
		// puts each object last, the message panel is drawn above the blocker.
		WIFIMUltiplayerHandle.instance.DisableOnePlayerNotEnoughCoinPanel.SetActive(true);
		WIFIMUltiplayerHandle.instance.DisableOnePlayerNotEnoughCoinPanel.transform.SetAsLastSibling();

		WIFIMUltiplayerHandle.instance.OnePlayerNotEnoughCoinPanel.transform.SetAsLastSibling();
		WIFIMUltiplayerHandle.instance.OnePlayerNotEnoughCoinPanel.GetComponent<Animator>().enabled = true;
		// Restarts the animation from time 0 on the base layer, so it replays even if it has
		// played before.
		WIFIMUltiplayerHandle.instance.OnePlayerNotEnoughCoinPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
	}

	[Server]
	IEnumerator RunGame()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Collections.IEnumerator ExampleGameSession::RunGame()' called on client");
			yield break;
		}
		// Short delay before dealing. gameState becomes WaitingForRolls only after CreateListCards
		// has filled every hand.
		yield return new WaitForSeconds(0.1f);
		CreateListCards(networkListener.Cards_d);
		NetworkgameState = GameState.WaitingForRolls;
	}

	[Server]
	private bool AllPlayersHaveRolled()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Boolean ExampleGameSession::AllPlayersHaveRolled()' called on client");
			return false;
		}
		// With an empty players list All returns true; otherwise every player needs a rollResult
		// above zero.
		return players.All(p => p.rollResult > 0);
	}

	[Server]
	private List<ExamplePlayerScript> PlayersWithHighestRoll()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Collections.Generic.List`1<ExamplePlayerScript> ExampleGameSession::PlayersWithHighestRoll()' called on client");
			return null;
		}
		// Max throws InvalidOperationException on an empty players list. On a tie every tied
		// player is returned.
		int highestRoll = players.Max(p => p.rollResult);
		return players.Where(p => p.rollResult == highestRoll).ToList();
	}

	[Server]
	private int MaxScore()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Int32 ExampleGameSession::MaxScore()' called on client");
			return 0;
		}
		// Same empty-list rule as PlayersWithHighestRoll: Max throws if no players are seated.
		return players.Max(p => p.totalPoints);
	}

	[Server]
	private ExamplePlayerScript PlayerWithHighestScore()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'ExamplePlayerScript ExampleGameSession::PlayerWithHighestScore()' called on client");
			return null;
		}
		int highestScore = players.Max(p => p.totalPoints);
		// On a tie, the player earliest in players order wins, because First takes the first
		// match.
		return players.Where(p => p.totalPoints == highestScore).First();
	}

	/// <summary>
	/// Counting works like this: each human adds 1 when playerCoin &gt;= TablePrice and subtracts 1
	/// otherwise. AI players only increase aiPlayers. The total matches the human count only when
	/// every human can pay. Example: 3 humans and 1 AI with TotalPlayer 4 need payingHumans == 3. With one
	/// short human the total is 1+1-1 = 1, so the round is refused.
	/// </summary>
	[Server]
	public void PlayAgain()
	{
		// Runs only on the server. Coins are read from each player's playerCoin, not from this
		// device's PlayerPrefs.
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::PlayAgain()' called on client");
			return;
		}
		int payingHumans = 0;
		int aiPlayers = 0;
		foreach (ExamplePlayerScript p in players)
		{
			print("p.playercoin........................." + p.playerCoin);
			// A player counts as human only when its object name is exactly
			// "ExamplePlayer(Clone)"; any other name, such as an AI prefab clone, counts toward
			// aiPlayers.
			if (p.gameObject.name == "ExamplePlayer(Clone)")
			{
				if (p.playerCoin >= TablePrice)
				{
					payingHumans++;
				}
				else
				{
					payingHumans--;
				}
			}
			else
			{
				aiPlayers++;
			}
		}
		print("flag................................................................................." + payingHumans);
		// Also fails when players holds fewer humans than TotalPlayer minus aiPlayers, since only
		// seated humans add to payingHumans.
		if (payingHumans == TotalPlayer - aiPlayers)
		{
			// Order matters: clients first reset every card and pay the table price, then the
			// round SyncVars are cleared, then each player gets its replay RPC, and only then does
			// the server redeal from a freshly found card container.
			CallRpcSetActivAllCards();
			NetworkTotalUtter = 0;
			NetworkGameOver = false;
			NetworkHakamPadi = false;
			NetworkTimeForHakam = false;
			print("total player...." + players.Count);
			foreach (ExamplePlayerScript p in players)
			{
				p.CallRpcOnplayAgain();
			}
			// The container is looked up again so the next deal reads the same card objects that
			// the clients just reset.
			networkListener.Cards_d = GameObject.Find("Cards (2)(Clone)");
			StartCoroutine(RunGame());
		}
		else
		{
			// No coins are taken on this path; every client only shows the not-enough-coins panel.
			CallRpcCoinNotAvailable();
		}
	}

	/// <summary>
	/// Runs on each client before a replay. It clears the synced card lists, resets the pot,
	/// charges TablePrice to the stored coins (5000 stored with a price of 500 leaves 4500), puts
	/// every card back to a hidden start pose, closes the winning screen and plays the coin
	/// animation again.
	/// </summary>
	[ClientRpc]
	public void RpcSetActivAllCards()
	{
		TotalAekka.Clear();
		TotalMindi.Clear();
		CardInRunningUtter.Clear();
		CoinText.text = string.Empty;
		totalcoin = 0;
		PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
		PlayerCoin = PlayerCoin - TablePrice;
		PlayerPrefs.SetInt("Coins", PlayerCoin);
		networkListener.Cards_d = GameObject.Find("Cards (2)(Clone)");
		networkListener.BackCards_d = GameObject.Find("AllBackCards(Clone)");
		// Child 0 of the card container must hold at least 52 cards, children 1 and 2 at least 28,
		// and the back-card container at least 13, or GetChild throws on the first missing index.
		for (int j = 0; j < 52; j++)
		{
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.SetActive(true);
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.GetComponent<Animator>().enabled = false;
			// Every card is parked at (0, 10, 0) with zero rotation, a white tint and no collider,
			// so none can be clicked until dealing code places it again.
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.transform.position = new Vector3(0f, 10f, 0f);
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.GetComponent<SpriteRenderer>().color = (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
			networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.GetComponent<BoxCollider2D>().enabled = false;
			if (j < 28)
			{
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.SetActive(true);
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.GetComponent<Animator>().enabled = false;
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.transform.position = new Vector3(0f, 10f, 0f);
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.GetComponent<SpriteRenderer>().color = (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
				networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.GetComponent<BoxCollider2D>().enabled = false;
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.SetActive(true);
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.GetComponent<Animator>().enabled = false;
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.transform.position = new Vector3(0f, 10f, 0f);
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.GetComponent<SpriteRenderer>().color = (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
				networkListener.Cards_d.transform.GetChild(2).GetChild(j).gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
			if (j < 13)
			{
				networkListener.BackCards_d.transform.GetChild(j).gameObject.SetActive(true);
				networkListener.BackCards_d.transform.GetChild(j).gameObject.GetComponent<Animator>().enabled = false;
				networkListener.BackCards_d.transform.GetChild(j).gameObject.transform.position = new Vector3(0f, 10f, 0f);
				networkListener.BackCards_d.transform.GetChild(j).gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
				networkListener.BackCards_d.transform.GetChild(j).gameObject.GetComponent<BoxCollider2D>().enabled = false;
				networkListener.BackCards_d.transform.GetChild(j).gameObject.GetComponent<SpriteRenderer>().color = (new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue));
				// Back cards also get their sprite reset to BackCardSprite, since a back card may
				// have shown a face before.
				networkListener.BackCards_d.transform.GetChild(j).gameObject.GetComponent<SpriteRenderer>().sprite = BackCardSprite;
			}
		}
		// Find only sees active objects, so the winning screen must still be active here or the
		// call throws.
		GameObject winningScreen = GameObject.Find("WinningScreen(Clone)").gameObject;
		winningScreen.GetComponent<Animator>().Play("WinningScreenDisableAnimation", -1, 0f);
		GameObject.Find("ShowResultPannel").transform.GetChild(0).gameObject.SetActive(false);

		// Also raises TotalGamePlayed, so each replay counts as one more game played.
		CoinAnimation();
	}

	/// <summary>
	/// Runs on every peer each frame. The GameOver block fires once per raise because it clears
	/// GameOver at once; the rest rebuilds message on the server; the last line shows message
	/// everywhere.
	/// </summary>
	private void Update()
	{
		if (GameOver)
		{
			NetworkGameOver = false;
			if (isServer)
			{
				// The host moves the winning screen under "Canvas" itself before it tells clients
				// to do the same in RpcShowWinnigScren.
				GameObject winningScreen = GameObject.Find("WinningScreen(Clone)").gameObject;
				winningScreen.transform.SetParent(GameObject.Find("Canvas").transform, false);
				winningScreen.GetComponent<RectTransform>().offsetMin = new Vector2(850f, 0f);
				winningScreen.GetComponent<RectTransform>().offsetMax = new Vector2(850f, 0f);
				CallRpcShowWinnigScren();
				
			}
			NetworkFirstTimeCheck = false;
			NetworkgameState = GameState.GameOver;
			NetworkTotalUtter = 0;
		}
		if (isServer)
		{
			if (gameState == GameState.Countdown)
			{
				// Mathf.Ceil rounds the remaining time up, so 2.3 seconds shows "Game Starting in
				// 3..." and the field is hidden only when the ceiling reaches 0.
				Networkmessage = "Game Starting in " + Mathf.Ceil(networkListener.mess.CountdownTimer()) + "...";
				if (Mathf.Ceil(networkListener.mess.CountdownTimer()) == 0f)
				{
					CallRpcGameStateFieldDisable();
				}
				else
				{
					CallRpcGameStateFieldEnable();
				}
			}
			else if (specialMessage != string.Empty)
			{
				Networkmessage = specialMessage;
			}
			else
			{
				// Outside the countdown the text is the enum name of gameState, and the field
				// stays hidden until the network manager reports that the game has started.
				Networkmessage = gameState.ToString();

				if (!networkListener.mess.networkManager.HasGameStarted())
				{
					CallRpcGameStateFieldDisable();
				}
			}
		}
		// Clients receive message as a SyncVar, so every peer shows the server's text.
		gameStateField.text = message;
	}

	[Server]
	public void ClickOnPartnerSelection()
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::ClickOnPartnerSelection()' called on client");
			return;
		}
		print("ClickOnPartnerSelection.............");
		// Compares against the static instance's TotalPlayer. Selection starts only when the lobby
		// is exactly full.
		if (networkListener.mess.networkManager.NumPlayers() == instance.TotalPlayer)
		{
			instance.NetworkStartSelection = true;
			// Visits only lobby slots 0 to NumPlayers minus 1, and skips slots that are not an
			// ExamplePlayerScript.
			for (int j = 0; j < networkListener.mess.networkManager.NumPlayers(); j++)
			{
				ExamplePlayerScript exampleplayerscript = networkListener.mess.networkManager.lobbySlots[j] as ExamplePlayerScript;
				if (exampleplayerscript == null)
				{
					continue;
				}
				exampleplayerscript.CallRpcClearAllCheckBox();
			}
		}
		else
		{
			// Not an RPC: the full-lobby alert opens only on the device running the server.
			WIFIMUltiplayerHandle.instance.BackBtnEvent = "FillFullLobbyAlert";
			WIFIMUltiplayerHandle.instance.DisableFillFullLobbyAlertPanelBtn.gameObject.SetActive(true);
			WIFIMUltiplayerHandle.instance.FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().enabled = true;
			WIFIMUltiplayerHandle.instance.FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
			print("Lobby to pela full kar topa....");
		}
	}

	[Server]
	public void ClickonSelectPartner(Button Sender)
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::ClickonSelectPartner(UnityEngine.UI.Button)' called on client");
			return;
		}
		print("Clicked by server.");
		// Without StartSelection the click is only logged and no partner data changes.
		if (instance.StartSelection)
		{
			print("Start selecting player");
			for (int j = 0; j < networkListener.mess.networkManager.lobbySlots.Length; j++)
			{
				ExamplePlayerScript exampleplayerscript = networkListener.mess.networkManager.lobbySlots[j] as ExamplePlayerScript;
				if (exampleplayerscript == null)
				{
					continue;
				}
				// The backup is taken only for slots with an empty BackUpPlayer, so later clicks
				// keep the first backup.
				if (exampleplayerscript.BackUpPlayer.Count == 0)
				{
					exampleplayerscript.CallRpcTakeBackUp();
				}
				// The button's tag must be a whole number; int.Parse throws FormatException
				// otherwise.
				exampleplayerscript.CallRpcSetPartnerIndexes(int.Parse(Sender.tag));
			}
		}
		else
		{
			print("You select Maximum players");
		}
	}

	[ClientRpc]
	public void RpcGameStateFieldDisable()
	{
		// Toggles this object's first child; Update calls it during the countdown and before the
		// game has started.
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
	}

	[ClientRpc]
	public void RpcGameStateFieldEnable()
	{
		gameObject.transform.GetChild(0).gameObject.SetActive(true);
	}

	/// <summary>
	/// Runs on every client at game start: charges TablePrice to the stored coins, hides the lobby
	/// controls, shows the table and the game panels, then starts the coin animation.
	/// </summary>
	[ClientRpc]
	public void RpcOnStartedGame()
	{
		PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
		PlayerCoin = PlayerCoin - TablePrice;
		PlayerPrefs.SetInt("Coins", PlayerCoin);
		WMH.Dock1.gameObject.SetActive(false);
		WMH.Dock2.gameObject.SetActive(false);
		WMH.Dock3.gameObject.SetActive(false);
		WMH.BackBtn.gameObject.SetActive(false);
		WMH.Title.gameObject.SetActive(false);
		WMH.SelectTableButton.gameObject.SetActive(false);
		WMH.GetChips.gameObject.SetActive(false);
		WMH.JoinBtn.gameObject.SetActive(false);
		WMH.HelpBtn.gameObject.SetActive(false);
		WMH.RateBtn.gameObject.SetActive(false);
		WMH.ShareBtn.gameObject.SetActive(false);
		WMH.SoundOnOffBtn.gameObject.SetActive(false);
		WMH.BackBtnEvent = "SettingPanelOpen";
		TableType.SetActive(true);
		gameRulesField.gameObject.SetActive(true);
		GameObject playerTable = GameObject.Find("PlayerTable");
		playerTable.gameObject.SetActive(false);
		GameObject canvas = GameObject.Find("Canvas");
		// Canvas children 17, 18, 28 and 29 are switched on by position, so reordering the Canvas
		// children changes which panels appear.
		canvas.transform.GetChild(17).gameObject.SetActive(true);
		canvas.transform.GetChild(18).gameObject.SetActive(true);
		canvas.transform.GetChild(28).gameObject.SetActive(true);
		canvas.transform.GetChild(29).gameObject.SetActive(true);
		// CoinText has to be bound before CoinAnimation, because HideCoins writes the pot into it.
		CoinText = canvas.transform.GetChild(29).GetChild(0).GetComponent<Text>();
		CoinAnimation();
	}
	/// <summary>
	/// Counts one game played, plays the coin sound when the "Sound" preference is 1 (the default),
	/// and animates four or six coins depending on TotalPlayer.
	/// </summary>
	public void CoinAnimation()
	{
		TotalGamePlayed++;
		PlayerPrefs.SetInt("TotalGamePlayed", TotalGamePlayed);
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			CoinSound.Play ();
		}
		if (TotalPlayer == 4)
		{
			for (int i = 0; i < 4; i++)
			{
				networkListener.Coins4[i].gameObject.SetActive(true);
				networkListener.Coins4[i].GetComponent<Animator>().enabled = true;
				// Coin i plays Coin4Animation[i] from the start, so the two arrays must line up
				// index by index.
				networkListener.Coins4[i].GetComponent<Animator>().Play(Coin4Animation[i], -1, 0f);
			}
			StartCoroutine(CoinDissableAnimation(networkListener.Coins4));
		}
		else
		{
			for (int j = 0; j < 6; j++)
			{
				networkListener.Coins6[j].gameObject.SetActive(true);
				networkListener.Coins6[j].GetComponent<Animator>().enabled = true;
				networkListener.Coins6[j].GetComponent<Animator>().Play(Coin6Animation[j], -1, 0f);
			}
			StartCoroutine(CoinDissableAnimation(networkListener.Coins6));
		}
	}
	/// <summary>
	/// After one second, each coin starts its disable animation and HideCoins at 0.1-second steps.
	/// With four coins the starts fall at 1.0, 1.1, 1.2 and 1.3 seconds, and the last coin hides at
	/// 1.5 seconds.
	/// </summary>
	IEnumerator CoinDissableAnimation(Image[] Coins)
	{
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < Coins.Length; i++)
		{
			Coins[i].GetComponent<Animator>().Play("CoinDisable", -1, 0f);
			StartCoroutine(HideCoins(Coins[i]));
			yield return new WaitForSeconds(0.1f);
		}
		// Final wait before the coroutine ends.
		yield return new WaitForSeconds(0.5f);
	}
	/// <summary>
	/// The pot grows as each coin starts hiding: with four coins and a price of 100, CoinText shows
	/// 100, 200, 300 and then 400. Each coin object turns off 0.2 seconds later.
	/// </summary>
	public IEnumerator HideCoins(Image Coin)
	{
		totalcoin += TablePrice;
		CoinText.text = totalcoin.ToString();
		yield return new WaitForSeconds(0.2f);
		Coin.gameObject.SetActive(false);
	}
	/// <summary>
	/// Runs on clients when the server removes a player. During a game it refunds this device if
	/// the round is still in WaitingForRolls and shows the connection-lost panel. In the lobby it
	/// clears backups, updates the player count and deletes the leaver's row.
	/// </summary>
	[ClientRpc]
	public void RpcDestroyobject(int block)
	{
		if (networkListener.mess.networkManager.HasGameStarted())
		{
            if (gameState == GameState.WaitingForRolls)
			{
				// Reverses the TablePrice charge from game start: 4500 stored plus a price of 500
				// gives 5000 again.
				PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
				PlayerCoin = PlayerCoin + TablePrice;
				PlayerPrefs.SetInt("Coins", PlayerCoin);
			}
			WIFIMUltiplayerHandle.instance.DisableConnectionLostPanel.SetActive(true);
			WIFIMUltiplayerHandle.instance.DisableConnectionLostPanel.transform.SetAsLastSibling();

			WIFIMUltiplayerHandle.instance.ConnectionLostPanel.transform.SetAsLastSibling();
			WIFIMUltiplayerHandle.instance.ConnectionLostPanel.GetComponent<Animator>().enabled = true;
			WIFIMUltiplayerHandle.instance.ConnectionLostPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
		}
		else
		{
			// Backups are cleared in every slot, so partner selection starts from scratch after
			// someone leaves the lobby.
			for (int j = 0; j < networkListener.mess.networkManager.lobbySlots.Length; j++)
			{
				ExamplePlayerScript exampleplayerscript = networkListener.mess.networkManager.lobbySlots[j] as ExamplePlayerScript;
				if (exampleplayerscript == null)
				{
					continue;
				}
				exampleplayerscript.BackUpPlayer.Clear();
			}
			// Shows the current count against TotalPlayer, for example "Players : 3/4".
			GameObject.Find("PlayerTable").transform.GetChild(0).GetChild(6).GetChild(0).gameObject.GetComponent<Text>().text = "Players : " + networkListener.mess.networkManager.NumPlayers() + "/" + instance.TotalPlayer;
			foreach (Transform entry in GameObject.Find("Canvas").transform.GetChild(16).GetChild(0).GetChild(1).GetChild(0).GetChild(0).transform)
			{
				// Lobby rows are matched by their object name, which must equal the leaver's Block
				// number as text.
				if (entry.gameObject.name == block.ToString())
				{
					Destroy(entry.gameObject);
				}
			}
		}
	}

	[Command]
	public void CmdDestroyThis(NetworkInstanceId netId)
	{
		print("CmdDestroyThis.......................................................game Se" + netId);
	}

	/// <summary>
	/// Server handler for a player who leaves. During a game, the player's connection objects are
	/// destroyed and an AI player takes the same seat with a copy of the leaver's hand and state.
	/// In the lobby, discovery broadcasting restarts so someone can fill the slot, and the leaver is
	/// unspawned before his row is removed, so every phone counts the players without him. In both
	/// cases the leaver's object is destroyed at the end.
	/// </summary>
	[Server]
	public void DestroyThis(NetworkInstanceId netId)
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::DestroyThis(UnityEngine.Networking.NetworkInstanceId)' called on client");
			return;
		}
		print("DestroyThis.......................................................game Se" + netId);
		// FindLocalObject returns null for an unknown id, and the GetComponent calls that follow
		// would then throw.
		GameObject theObject = NetworkServer.FindLocalObject(netId);
		if (networkListener.mess.networkManager.HasGameStarted())
		{
			print("DestroyThis.......................................................game Se 1111111111111" + netId);
			// Removes the leaver's connection-owned player objects before the AI copy takes the
			// seat.
			NetworkServer.DestroyPlayersForConnection(theObject.GetComponent<ExamplePlayerScript>().connectionToClient);
			GameObject aiPlayerObject = Instantiate(networkListener.mess.AIPlayerPrefab.gameObject);
			// Convert.ToByte throws OverflowException if playerIndex is outside 0 to 255.
			byte index = Convert.ToByte(theObject.GetComponent<ExamplePlayerScript>().playerIndex);
			CaptainsMessPlayer captainsMessPlayer = aiPlayerObject.GetComponent<CaptainsMessPlayer>();
			int Randomnum;
			bool alreadySelected;
			// Draws numbers from 0 to 19 until one is found that is not in SelectedPLayerNum, so
			// two AI players in one session never share a portrait or a name. AIPlayerImage and
			// AIPlayerName need at least 20 entries.
			do
			{
				Randomnum = UnityEngine.Random.Range(0, 20);
				alreadySelected = false;
				for (int j = 0; j < networkListener.mess.SelectedPLayerNum.Count; j++)
				{
					if (Randomnum == networkListener.mess.SelectedPLayerNum[j])
					{
						alreadySelected = true;
						break;
					}
				}
			}
			while (alreadySelected);
			// Records the pick so the next replacement draws a different number.
			networkListener.mess.SelectedPLayerNum.Add(Randomnum);
			byte[] portraitJpg = (networkListener.mess.AIPlayerImage[Randomnum].texture.EncodeToJPG());
			// The portrait travels to clients as a Base64 JPG string in a SyncVar.
			captainsMessPlayer.NetworkPlayer_img_string = Convert.ToBase64String(portraitJpg);
			captainsMessPlayer.NetworkPlayerName = networkListener.mess.AIPlayerName[Randomnum];
			captainsMessPlayer.Networkready = true;
			captainsMessPlayer.Networkslot = index;
			captainsMessPlayer.NetworkplayerIndex = index;
			captainsMessPlayer.Networkversion = 1;
			// The AI takes the same slot and the same players index, so seat order, dealing and
			// turn order stay the same.
			networkListener.mess.networkManager.lobbySlots[index] = captainsMessPlayer;
			players[index] = captainsMessPlayer.GetComponent<ExamplePlayerScript>();
			Texture2D tex = new Texture2D(2, 2);
			tex.LoadImage(portraitJpg);
			Destroy(tex);
			// The leaver's hand, suit lists, team tallies and turn state are copied before Spawn,
			// so the AI object goes out to clients already in the leaver's state. The lists are
			// appended to, not replaced.
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().backCard = theObject.GetComponent<ExamplePlayerScript>().backCard;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().AllowToBackCardRotate = theObject.GetComponent<ExamplePlayerScript>().AllowToBackCardRotate;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().TimeForHakam_Animation = theObject.GetComponent<ExamplePlayerScript>().TimeForHakam_Animation;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().Middle_backCard = theObject.GetComponent<ExamplePlayerScript>().Middle_backCard;
			
			print("theObject.GetComponent<ExamplePlayerScript> ().Myturn_flag...." + theObject.GetComponent<ExamplePlayerScript> ().Myturn_flag);
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().NetworkMyturn_flag = theObject.GetComponent<ExamplePlayerScript>().Myturn_flag;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().MyTeamWin = theObject.GetComponent<ExamplePlayerScript>().MyTeamWin;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().MindiCoat = theObject.GetComponent<ExamplePlayerScript>().MindiCoat;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].ChattiMindi = theObject.GetComponent<ExamplePlayerScript>().team[0].ChattiMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].FaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[0].FaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].FirstChatti = theObject.GetComponent<ExamplePlayerScript>().team[0].FirstChatti;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].FirstFali = theObject.GetComponent<ExamplePlayerScript>().team[0].FirstFali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].FirstKali = theObject.GetComponent<ExamplePlayerScript>().team[0].FirstKali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].FirstLali = theObject.GetComponent<ExamplePlayerScript>().team[0].FirstLali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].KaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[0].KaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].LaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[0].LaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].TotalHand = theObject.GetComponent<ExamplePlayerScript>().team[0].TotalHand;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[0].TotalMindi = theObject.GetComponent<ExamplePlayerScript>().team[0].TotalMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].ChattiMindi = theObject.GetComponent<ExamplePlayerScript>().team[1].ChattiMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].FaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[1].FaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].FirstChatti = theObject.GetComponent<ExamplePlayerScript>().team[1].FirstChatti;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].FirstFali = theObject.GetComponent<ExamplePlayerScript>().team[1].FirstFali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].FirstKali = theObject.GetComponent<ExamplePlayerScript>().team[1].FirstKali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].FirstLali = theObject.GetComponent<ExamplePlayerScript>().team[1].FirstLali;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].KaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[1].KaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].LaliMindi = theObject.GetComponent<ExamplePlayerScript>().team[1].LaliMindi;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].TotalHand = theObject.GetComponent<ExamplePlayerScript>().team[1].TotalHand;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().team[1].TotalMindi = theObject.GetComponent<ExamplePlayerScript>().team[1].TotalMindi;
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().DecideHighest.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().DecideHighest.Add(theObject.GetComponent<ExamplePlayerScript>().DecideHighest[j]);
			}
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Add(theObject.GetComponent<ExamplePlayerScript>().LocalPlayerDeck[j]);
			}
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().Chatti.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().Chatti.Add(theObject.GetComponent<ExamplePlayerScript>().Chatti[j]);
			}
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().Kali.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().Kali.Add(theObject.GetComponent<ExamplePlayerScript>().Kali[j]);
			}
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().Lali.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().Lali.Add(theObject.GetComponent<ExamplePlayerScript>().Lali[j]);
			}
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().Fali.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().Fali.Add(theObject.GetComponent<ExamplePlayerScript>().Fali[j]);
			}
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().NetworkKapatUttar = theObject.GetComponent<ExamplePlayerScript>().KapatUttar;
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().HakamUttar.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().HakamUttar.Add(theObject.GetComponent<ExamplePlayerScript>().HakamUttar[j]);
			}
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().NetworkKapat = theObject.GetComponent<ExamplePlayerScript>().Kapat;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().NetworkRunningPlayearId = theObject.GetComponent<ExamplePlayerScript>().RunningPlayearId;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().NetworkFirstUtterIndex = theObject.GetComponent<ExamplePlayerScript>().FirstUtterIndex;
			for (int j = 0; j < theObject.GetComponent<ExamplePlayerScript>().BackCards.Count; j++)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().BackCards.Add(theObject.GetComponent<ExamplePlayerScript>().BackCards[j]);
			}
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().PickCard = theObject.GetComponent<ExamplePlayerScript>().PickCard;
			captainsMessPlayer.GetComponent<ExamplePlayerScript>().HideHakamPickcard = theObject.GetComponent<ExamplePlayerScript>().HideHakamPickcard;
			
			// Spawned only after all copying; values set through Network* setters are part of the
			// spawn data.
			NetworkServer.Spawn(aiPlayerObject);
			// If the first highest-card step had not run yet and this seat is Check, the AI runs
			// it again so the first turn can begin.
			if (!FirstTimeCheck && captainsMessPlayer.GetComponent<ExamplePlayerScript>().playerIndex == Check)
			{
				StartCoroutine(HighestCardOfAIPlayer(captainsMessPlayer.GetComponent<ExamplePlayerScript>().gameObject));
			}
			// If it was the leaver's turn during play, the AI plays at once. The hide-mode
			// coroutine is used only in Gamemode 0 before any card is played (TotalUtter 0 and
			// CardInRunningUtter empty).
			if (captainsMessPlayer.GetComponent<ExamplePlayerScript>().Myturn_flag && gameState == GameState.WaitingForRolls)
			{
				captainsMessPlayer.GetComponent<ExamplePlayerScript>().CallCmdSetImageForCurrentUtter(captainsMessPlayer.GetComponent<ExamplePlayerScript>().gameObject);
				if (Gamemode == 0 && TotalUtter == 0 && CardInRunningUtter.Count == 0)
				{
					StartCoroutine(captainsMessPlayer.GetComponent<ExamplePlayerScript>().HundleTheCardsPlayOfAIPlayearOnHideMode(captainsMessPlayer.GetComponent<ExamplePlayerScript>().playerIndex));
				}
				else
				{
					StartCoroutine(captainsMessPlayer.GetComponent<ExamplePlayerScript>().HundleTheCardsPlayOfAIPlayear(captainsMessPlayer.GetComponent<ExamplePlayerScript>().playerIndex));
				}
			}
			// While the first trick has not started, clients are told to set up the first AI turn
			// for seat Check.
			if (!FirstUtterFlag && captainsMessPlayer.GetComponent<ExamplePlayerScript>().playerIndex == Check)
			{
				CallRpcSetCurrentImgOfAiPLayer(captainsMessPlayer.gameObject);
				
			}
			// Every player repositions its table view for the new AI entry.
			foreach (var anExamplePlayer in players)
			{
				anExamplePlayer.CallRpcSetPostionEnterAIplayer();
			}
		}
		else
		{
			print("DestroyThis.......................................................game Se 222222222222222" + netId);
			// In the lobby, discovery broadcasting restarts so a new device can find the open
			// slot.
			networkListener.mess.networkManager.discoveryServer.RestartBroadcast();
			NetworkServer.UnSpawn(theObject);
			CallRpcDestroyobject(theObject.GetComponent<ExamplePlayerScript>().Block);
		}
		// Both branches end here, so the leaver's object is always unspawned and destroyed.
		NetworkServer.UnSpawn(theObject);
		NetworkServer.Destroy(theObject);
	}

	/// <summary>
	/// SetAllCardIndex reparents the objects named in this list under child 0 of the card
	/// container; C2_card and C3_card map to children 1 and 2.
	/// </summary>
	public readonly SyncListString C1_card = new SyncListString();

	public readonly SyncListString C2_card = new SyncListString();

	public readonly SyncListString C3_card = new SyncListString();

	public readonly SyncListString back_card = new SyncListString();

	/// <summary>
	/// Cleared on replay. DestroyThis checks for an empty list when it picks the AI play coroutine.
	/// </summary>
	public readonly SyncListString CardInRunningUtter = new SyncListString();

	/// <summary>
	/// One group of 13 card objects. CreateListCards fills All[0] to All[3], so All needs at least
	/// four entries, each with Allcards of length 13 or more.
	/// </summary>
	[System.Serializable]
	public struct AllColors
	{
		public GameObject[] Allcards;
	}

	public AllColors[] All;
	public GameObject PC;
	/// <summary>
	/// Per-seat buckets that ShuffleCards fills round-robin and then replaces with new lists after
	/// every deal.
	/// </summary>
	private List<GameObject> List1 = new List<GameObject>();

	private List<GameObject> List2 = new List<GameObject>();

	private List<GameObject> List3 = new List<GameObject>();

	private List<GameObject> List4 = new List<GameObject>();

	private List<GameObject> List5 = new List<GameObject>();

	private List<GameObject> List6 = new List<GameObject>();

	/// <summary>
	/// When not empty, Update shows this text instead of the state name.
	/// </summary>
	private string specialMessage = string.Empty;

	public string a = string.Empty;

	public string a123 = string.Empty;

	/// <summary>
	/// Written only by the server in Update and shown by every peer in gameStateField.
	/// </summary>
	[SyncVar]
	public string message = string.Empty;

	/// <summary>
	/// Gives every player 13 back-card names and deals with the given Check as the first seat,
	/// without drawing a new one. The parameter hides the Check field inside this method.
	/// </summary>
	public void CreateListCards_PlayAgain(GameObject Cardsx, int Check)
	{
		foreach (ExamplePlayerScript exampleplayerscript in players)
		{
			for (int j = 0; j < 13; j++)
			{
				exampleplayerscript.BackCards.Add(networkListener.BackCards_d.transform.GetChild(j).gameObject.name);
			}
		}
		ShuffleCards(AssignDeck(WMH.SelectDeck), Check, WMH.TotalPlayer);
	}

	private void UNetVersion()
	{
	}

	/// <summary>
	/// Binds each SyncList to this behaviour under its registered id before anything uses or
	/// serializes it.
	/// </summary>
	private void Awake()
	{
		TotalAekka.InitializeBehaviour(this, kListTotalAekka);
		TotalMindi.InitializeBehaviour(this, kListTotalMindi);
		C1_card.InitializeBehaviour(this, kListC1_card);
		C2_card.InitializeBehaviour(this, kListC2_card);
		C3_card.InitializeBehaviour(this, kListC3_card);
		back_card.InitializeBehaviour(this, kListback_card);
		CardInRunningUtter.InitializeBehaviour(this, kListCardInRunningUtter);
	}

	/// <summary>
	/// Pattern for every Network* property below: the getter returns the field, and the setter
	/// calls SetSyncVar with the field's bit so OnSerialize includes the new value.
	/// </summary>
	public int NetworkButtonTag
	{
		get
		{
			return ButtonTag;
		}
		set
		{
			base.SetSyncVar(value, ref ButtonTag, 1u);
		}
	}

	public bool NetworkStartSelection
	{
		get
		{
			return StartSelection;
		}
		set
		{
			base.SetSyncVar(value, ref StartSelection, 2u);
		}
	}

	public bool NetworkFirstTimeCheck
	{
		get
		{
			return FirstTimeCheck;
		}
		set
		{
			base.SetSyncVar(value, ref FirstTimeCheck, 4u);
		}
	}

	public int NetworkKatte_Hakam_player_id
	{
		get
		{
			return Katte_Hakam_player_id;
		}
		set
		{
			base.SetSyncVar(value, ref Katte_Hakam_player_id, 8u);
		}
	}

	public int NetworkHighestIndex
	{
		get
		{
			return HighestIndex;
		}
		set
		{
			base.SetSyncVar(value, ref HighestIndex, 64u);
		}
	}

	public bool NetworkPauseGame
	{
		get
		{
			return PauseGame;
		}
		set
		{
			base.SetSyncVar(value, ref PauseGame, 128u);
		}
	}

	public int NetworkTablePrice
	{
		get
		{
			return TablePrice;
		}
		set
		{
			base.SetSyncVar(value, ref TablePrice, 256u);
		}
	}

	public int NetworkConnectedTotalPlayer
	{
		get
		{
			return ConnectedTotalPlayer;
		}
		set
		{
			base.SetSyncVar(value, ref ConnectedTotalPlayer, 512u);
		}
	}

	public bool NetworkFirstUtterFlag
	{
		get
		{
			return FirstUtterFlag;
		}
		set
		{
			base.SetSyncVar(value, ref FirstUtterFlag, 1024u);
		}
	}

	/// <summary>
	/// Bit 2048 is the GameOver bit checked in OnSerialize and OnDeserialize.
	/// </summary>
	public bool NetworkGameOver
	{
		get
		{
			return GameOver;
		}
		set
		{
			base.SetSyncVar(value, ref GameOver, 2048u);
		}
	}

	public string NetworkHakam
	{
		get
		{
			return Hakam;
		}
		set
		{
			base.SetSyncVar(value, ref Hakam, 4096u);
		}
	}

	public bool NetworkHakamPadi
	{
		get
		{
			return HakamPadi;
		}
		set
		{
			base.SetSyncVar(value, ref HakamPadi, 8192u);
		}
	}

	public bool NetworkTimeForHakam
	{
		get
		{
			return TimeForHakam;
		}
		set
		{
			base.SetSyncVar(value, ref TimeForHakam, 16384u);
		}
	}

	public NetworkInstanceId NetworkparentNetId
	{
		get
		{
			return parentNetId;
		}
		set
		{
			base.SetSyncVar(value, ref parentNetId, 32768u);
		}
	}

	public int NetworkTotalUtter
	{
		get
		{
			return TotalUtter;
		}
		set
		{
			base.SetSyncVar(value, ref TotalUtter, 65536u);
		}
	}

	public int NetworkTotalPlayer
	{
		get
		{
			return TotalPlayer;
		}
		set
		{
			// TotalPlayer takes bit 4194304, the first bit after the five card SyncLists.
			base.SetSyncVar(value, ref TotalPlayer, 4194304u);
		}
	}

	public int NetworkClick
	{
		get
		{
			return Click;
		}
		set
		{
			base.SetSyncVar(value, ref Click, 8388608u);
		}
	}

	public int NetworkGamemode
	{
		get
		{
			return Gamemode;
		}
		set
		{
			base.SetSyncVar(value, ref Gamemode, 16777216u);
		}
	}

	public int NetworkCheck
	{
		get
		{
			return Check;
		}
		set
		{
			base.SetSyncVar(value, ref Check, 33554432u);
		}
	}

	/// <summary>
	/// gameState travels as an int: OnSerialize writes (int)gameState and OnDeserialize casts it
	/// back.
	/// </summary>
	public GameState NetworkgameState
	{
		get
		{
			return gameState;
		}
		set
		{
			base.SetSyncVar(value, ref gameState, 67108864u);
		}
	}

	public string Networkmessage
	{
		get
		{
			return message;
		}
		set
		{
			base.SetSyncVar(value, ref message, 134217728u);
		}
	}

	/// <summary>
	/// Receives a change message for one synced list and applies it to that list. The guard logs
	/// and drops it if no client is active; the same pattern repeats for each list below.
	/// </summary>
	protected static void InvokeSyncListTotalAekka(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList TotalAekka called on server.");
			return;
		}
		((ExampleGameSession)obj).TotalAekka.HandleMsg(reader);
	}

	protected static void InvokeSyncListTotalMindi(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList TotalMindi called on server.");
			return;
		}
		((ExampleGameSession)obj).TotalMindi.HandleMsg(reader);
	}

	protected static void InvokeSyncListC1_card(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList C1_card called on server.");
			return;
		}
		((ExampleGameSession)obj).C1_card.HandleMsg(reader);
	}

	protected static void InvokeSyncListC2_card(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList C2_card called on server.");
			return;
		}
		((ExampleGameSession)obj).C2_card.HandleMsg(reader);
	}

	protected static void InvokeSyncListC3_card(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList C3_card called on server.");
			return;
		}
		((ExampleGameSession)obj).C3_card.HandleMsg(reader);
	}

	protected static void InvokeSyncListback_card(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList back_card called on server.");
			return;
		}
		((ExampleGameSession)obj).back_card.HandleMsg(reader);
	}

	protected static void InvokeSyncListCardInRunningUtter(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("SyncList CardInRunningUtter called on server.");
			return;
		}
		((ExampleGameSession)obj).CardInRunningUtter.HandleMsg(reader);
	}

	/// <summary>
	/// Server entry for the command. It reads the arguments in the same order CallCmdDestroyThis
	/// wrote them.
	/// </summary>
	protected static void InvokeCmdCmdDestroyThis(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("Command CmdDestroyThis called on client.");
			return;
		}
		((ExampleGameSession)obj).CmdDestroyThis(reader.ReadNetworkId());
	}

	protected static void InvokeCmdCmdTotalUtter(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("Command CmdTotalUtter called on client.");
			return;
		}
		((ExampleGameSession)obj).CmdTotalUtter();
	}

	/// <summary>
	/// Client entry for each RPC, found through the id registered in the static constructor. Each
	/// handler casts obj and calls the method with its RPC attribute.
	/// </summary>
	protected static void InvokeRpcRpcCoinNotAvailable(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcCoinNotAvailable called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcCoinNotAvailable();
	}

	protected static void InvokeRpcRpcSetActivAllCards(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcSetActivAllCards called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcSetActivAllCards();
	}

	protected static void InvokeRpcRpcGameStateFieldDisable(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcGameStateFieldDisable called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcGameStateFieldDisable();
	}

	protected static void InvokeRpcRpcGameStateFieldEnable(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcGameStateFieldEnable called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcGameStateFieldEnable();
	}

	protected static void InvokeRpcRpcOnStartedGame(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcOnStartedGame called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcOnStartedGame();
	}

	protected static void InvokeRpcRpcDestroyobject(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcDestroyobject called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcDestroyobject((int)reader.ReadPackedUInt32());
	}

	protected static void InvokeRpcRpcOnAbortedGame(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcOnAbortedGame called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcOnAbortedGame();
	}

	protected static void InvokeRpcRpcTotalUtter(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcTotalUtter called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcTotalUtter();
	}

	protected static void InvokeRpcRpcShowWinnigScren(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcShowWinnigScren called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcShowWinnigScren();
	}

	protected static void InvokeRpcRpcSetCurrentImgOfAiPLayer(NetworkBehaviour obj, NetworkReader reader)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("RPC RpcSetCurrentImgOfAiPLayer called on server.");
			return;
		}
		((ExampleGameSession)obj).RpcSetCurrentImgOfAiPLayer(reader.ReadGameObject());
	}

	/// <summary>
	/// On the host the command runs directly. Otherwise a header is built from two shorts (0, then
	/// 5), the command id and this object's netId, followed by the arguments, and sent on channel
	/// 0.
	/// </summary>
	public void CallCmdDestroyThis(NetworkInstanceId netId)
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("Command function CmdDestroyThis called on server.");
			return;
		}
		if (isServer)
		{
			CmdDestroyThis(netId);
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)5);
		networkWriter.WritePackedUInt32((uint)kCmdCmdDestroyThis);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		networkWriter.Write(netId);
		SendCommandInternal(networkWriter, 0, "CmdDestroyThis");
	}

	public void CallCmdTotalUtter()
	{
		if (!NetworkClient.active)
		{
			Debug.LogError("Command function CmdTotalUtter called on server.");
			return;
		}
		if (isServer)
		{
			CmdTotalUtter();
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)5);
		networkWriter.WritePackedUInt32((uint)kCmdCmdTotalUtter);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendCommandInternal(networkWriter, 0, "CmdTotalUtter");
	}


	/// <summary>
	/// Server-only sender: writes a header of two shorts (0, then 2), the RPC id and this object's
	/// netId, then hands it to SendRPCInternal on channel 0. The other CallRpc methods follow the
	/// same layout.
	/// </summary>
	public void CallRpcCoinNotAvailable()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcCoinNotAvailable called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcCoinNotAvailable);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcCoinNotAvailable");
	}

	public void CallRpcSetActivAllCards()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcSetActivAllCards called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcSetActivAllCards);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcSetActivAllCards");
	}

	public void CallRpcGameStateFieldDisable()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcGameStateFieldDisable called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcGameStateFieldDisable);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcGameStateFieldDisable");
	}

	public void CallRpcGameStateFieldEnable()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcGameStateFieldEnable called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcGameStateFieldEnable);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcGameStateFieldEnable");
	}

	public void CallRpcOnStartedGame()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcOnStartedGame called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcOnStartedGame);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcOnStartedGame");
	}

	public void CallRpcDestroyobject(int block)
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcDestroyobject called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcDestroyobject);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		// The block is written as a packed uint; InvokeRpcRpcDestroyobject reads it in the same
		// form.
		networkWriter.WritePackedUInt32((uint)block);
		SendRPCInternal(networkWriter, 0, "RpcDestroyobject");
	}

	public void CallRpcOnAbortedGame()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcOnAbortedGame called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcOnAbortedGame);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcOnAbortedGame");
	}

	public void CallRpcTotalUtter()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcTotalUtter called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcTotalUtter);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcTotalUtter");
	}

	public void CallRpcShowWinnigScren()
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcShowWinnigScren called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcShowWinnigScren);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		SendRPCInternal(networkWriter, 0, "RpcShowWinnigScren");
	}

	public void CallRpcSetCurrentImgOfAiPLayer(GameObject playerObject)
	{
		if (!NetworkServer.active)
		{
			Debug.LogError("RPC Function RpcSetCurrentImgOfAiPLayer called on client.");
			return;
		}
		NetworkWriter networkWriter = new NetworkWriter();
		networkWriter.Write((short)0);
		networkWriter.Write((short)2);
		networkWriter.WritePackedUInt32((uint)kRpcRpcSetCurrentImgOfAiPLayer);
		networkWriter.Write(GetComponent<NetworkIdentity>().netId);
		// The GameObject is written as a reference that the reader resolves with ReadGameObject.
		networkWriter.Write(playerObject);
		SendRPCInternal(networkWriter, 0, "RpcSetCurrentImgOfAiPLayer");
	}

	/// <summary>
	/// Registers every command, RPC and SyncList handler for this type under a fixed id when the
	/// class is first used. The ids must match on every peer, and each one is also written by the
	/// matching Call* method.
	/// </summary>
	static ExampleGameSession()
	{
		kCmdCmdDestroyThis = 1908107134;
		NetworkBehaviour.RegisterCommandDelegate(typeof(ExampleGameSession), kCmdCmdDestroyThis, InvokeCmdCmdDestroyThis);
		kCmdCmdTotalUtter = -312019528;
		NetworkBehaviour.RegisterCommandDelegate(typeof(ExampleGameSession), kCmdCmdTotalUtter, InvokeCmdCmdTotalUtter);

		kRpcRpcCoinNotAvailable = 1193967671;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcCoinNotAvailable, InvokeRpcRpcCoinNotAvailable);
		kRpcRpcSetActivAllCards = 694562095;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcSetActivAllCards, InvokeRpcRpcSetActivAllCards);
		kRpcRpcGameStateFieldDisable = 889264669;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcGameStateFieldDisable, InvokeRpcRpcGameStateFieldDisable);
		kRpcRpcGameStateFieldEnable = -1878264914;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcGameStateFieldEnable, InvokeRpcRpcGameStateFieldEnable);
		kRpcRpcOnStartedGame = -431628060;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcOnStartedGame, InvokeRpcRpcOnStartedGame);
		kRpcRpcDestroyobject = -1201184791;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcDestroyobject, InvokeRpcRpcDestroyobject);
		kRpcRpcOnAbortedGame = 1556442418;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcOnAbortedGame, InvokeRpcRpcOnAbortedGame);
		kRpcRpcTotalUtter = 1846724110;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcTotalUtter, InvokeRpcRpcTotalUtter);
		kRpcRpcShowWinnigScren = -1173195154;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcShowWinnigScren, InvokeRpcRpcShowWinnigScren);
		kRpcRpcSetCurrentImgOfAiPLayer = -1922942244;
		NetworkBehaviour.RegisterRpcDelegate(typeof(ExampleGameSession), kRpcRpcSetCurrentImgOfAiPLayer, InvokeRpcRpcSetCurrentImgOfAiPLayer);

		kListTotalAekka = 748444405;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListTotalAekka, InvokeSyncListTotalAekka);
		kListTotalMindi = 759648495;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListTotalMindi, InvokeSyncListTotalMindi);
		kListC1_card = -1057072507;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListC1_card, InvokeSyncListC1_card);
		kListC2_card = -1028443356;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListC2_card, InvokeSyncListC2_card);
		kListC3_card = -999814205;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListC3_card, InvokeSyncListC3_card);
		kListback_card = -898605940;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListback_card, InvokeSyncListback_card);
		kListCardInRunningUtter = 1381007124;
		NetworkBehaviour.RegisterSyncListDelegate(typeof(ExampleGameSession), kListCardInRunningUtter, InvokeSyncListCardInRunningUtter);

		NetworkCRC.RegisterBehaviour("ExampleGameSession", 0);
	}

	/// <summary>
	/// With forceAll, every synced field is written in a fixed order. Otherwise the dirty mask is
	/// written once, before the first changed field, followed by each changed field in bit order.
	/// If only TablePrice (256) and GameOver (2048) are dirty, the mask 2304 goes out, then
	/// TablePrice, then GameOver.
	/// </summary>
	public override bool OnSerialize(NetworkWriter writer, bool forceAll)
	{
		if (forceAll)
		{
			writer.WritePackedUInt32((uint)ButtonTag);
			writer.Write(StartSelection);
			writer.Write(FirstTimeCheck);
			writer.WritePackedUInt32((uint)Katte_Hakam_player_id);
			SyncListString.WriteInstance(writer, TotalAekka);
			SyncListString.WriteInstance(writer, TotalMindi);
			writer.WritePackedUInt32((uint)HighestIndex);
			writer.Write(PauseGame);
			writer.WritePackedUInt32((uint)TablePrice);
			writer.WritePackedUInt32((uint)ConnectedTotalPlayer);
			writer.Write(FirstUtterFlag);
			writer.Write(GameOver);
			writer.Write(Hakam);
			writer.Write(HakamPadi);
			writer.Write(TimeForHakam);
			writer.Write(parentNetId);
			writer.WritePackedUInt32((uint)TotalUtter);
			SyncListString.WriteInstance(writer, C1_card);
			SyncListString.WriteInstance(writer, C2_card);
			SyncListString.WriteInstance(writer, C3_card);
			SyncListString.WriteInstance(writer, back_card);
			SyncListString.WriteInstance(writer, CardInRunningUtter);
			writer.WritePackedUInt32((uint)TotalPlayer);
			writer.WritePackedUInt32((uint)Click);
			writer.WritePackedUInt32((uint)Gamemode);
			writer.WritePackedUInt32((uint)Check);
			// This field order must stay the same as the read order in OnDeserialize's
			// initialState block.
			writer.Write((int)gameState);
			writer.Write(message);
			return true;
		}
		bool dirtyBitsWritten = false;
		if ((syncVarDirtyBits & 1u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)ButtonTag);
		}
		if ((syncVarDirtyBits & 2u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(StartSelection);
		}
		if ((syncVarDirtyBits & 4u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(FirstTimeCheck);
		}
		if ((syncVarDirtyBits & 8u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)Katte_Hakam_player_id);
		}
		if ((syncVarDirtyBits & 16u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, TotalAekka);
		}
		if ((syncVarDirtyBits & 32u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, TotalMindi);
		}
		if ((syncVarDirtyBits & 64u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)HighestIndex);
		}
		if ((syncVarDirtyBits & 128u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(PauseGame);
		}
		if ((syncVarDirtyBits & 256u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)TablePrice);
		}
		if ((syncVarDirtyBits & 512u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)ConnectedTotalPlayer);
		}
		if ((syncVarDirtyBits & 1024u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(FirstUtterFlag);
		}
		if ((syncVarDirtyBits & 2048u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(GameOver);
		}
		if ((syncVarDirtyBits & 4096u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(Hakam);
		}
		if ((syncVarDirtyBits & 8192u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(HakamPadi);
		}
		if ((syncVarDirtyBits & 16384u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(TimeForHakam);
		}
		if ((syncVarDirtyBits & 32768u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(parentNetId);
		}
		if ((syncVarDirtyBits & 65536u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)TotalUtter);
		}
		if ((syncVarDirtyBits & 131072u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, C1_card);
		}
		if ((syncVarDirtyBits & 262144u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, C2_card);
		}
		if ((syncVarDirtyBits & 524288u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, C3_card);
		}
		if ((syncVarDirtyBits & 1048576u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, back_card);
		}
		if ((syncVarDirtyBits & 2097152u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			SyncListString.WriteInstance(writer, CardInRunningUtter);
		}
		if ((syncVarDirtyBits & 4194304u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)TotalPlayer);
		}
		if ((syncVarDirtyBits & 8388608u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)Click);
		}
		if ((syncVarDirtyBits & 16777216u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)Gamemode);
		}
		if ((syncVarDirtyBits & 33554432u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.WritePackedUInt32((uint)Check);
		}
		if ((syncVarDirtyBits & 67108864u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write((int)gameState);
		}
		if ((syncVarDirtyBits & 134217728u) != 0u)
		{
			dirtyBitsWritten = WriteDirtyBitsOnce(writer, dirtyBitsWritten);
			writer.Write(message);
		}
		// With nothing dirty, the mask is still written (as 0), and false tells the caller nothing
		// changed.
		if (!dirtyBitsWritten)
		{
			writer.WritePackedUInt32(syncVarDirtyBits);
		}
		return dirtyBitsWritten;
	}

	/// <summary>
	/// Writes the dirty mask only the first time a changed field is found and returns true, so
	/// later fields don't repeat it.
	/// </summary>
	private bool WriteDirtyBitsOnce(NetworkWriter writer, bool alreadyWritten)
	{
		if (!alreadyWritten)
		{
			writer.WritePackedUInt32(syncVarDirtyBits);
		}
		return true;
	}

	/// <summary>
	/// Mirrors OnSerialize: initialState reads every field in the forceAll order, and updates read
	/// the mask first. A mask of 2304 reads TablePrice and then GameOver.
	/// </summary>
	public override void OnDeserialize(NetworkReader reader, bool initialState)
	{
		if (initialState)
		{
			ButtonTag = (int)reader.ReadPackedUInt32();
			StartSelection = reader.ReadBoolean();
			FirstTimeCheck = reader.ReadBoolean();
			Katte_Hakam_player_id = (int)reader.ReadPackedUInt32();
			SyncListString.ReadReference(reader, TotalAekka);
			SyncListString.ReadReference(reader, TotalMindi);
			HighestIndex = (int)reader.ReadPackedUInt32();
			PauseGame = reader.ReadBoolean();
			TablePrice = (int)reader.ReadPackedUInt32();
			ConnectedTotalPlayer = (int)reader.ReadPackedUInt32();
			FirstUtterFlag = reader.ReadBoolean();
			GameOver = reader.ReadBoolean();
			Hakam = reader.ReadString();
			HakamPadi = reader.ReadBoolean();
			TimeForHakam = reader.ReadBoolean();
			parentNetId = reader.ReadNetworkId();
			TotalUtter = (int)reader.ReadPackedUInt32();
			SyncListString.ReadReference(reader, C1_card);
			SyncListString.ReadReference(reader, C2_card);
			SyncListString.ReadReference(reader, C3_card);
			SyncListString.ReadReference(reader, back_card);
			SyncListString.ReadReference(reader, CardInRunningUtter);
			TotalPlayer = (int)reader.ReadPackedUInt32();
			Click = (int)reader.ReadPackedUInt32();
			Gamemode = (int)reader.ReadPackedUInt32();
			Check = (int)reader.ReadPackedUInt32();
			gameState = (GameState)reader.ReadInt32();
			message = reader.ReadString();
			return;
		}
		// Fields are read in ascending bit order, the same order OnSerialize writes them.
		int dirtyBits = (int)reader.ReadPackedUInt32();
		if ((dirtyBits & 1) != 0)
		{
			ButtonTag = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 2) != 0)
		{
			StartSelection = reader.ReadBoolean();
		}
		if ((dirtyBits & 4) != 0)
		{
			FirstTimeCheck = reader.ReadBoolean();
		}
		if ((dirtyBits & 8) != 0)
		{
			Katte_Hakam_player_id = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 16) != 0)
		{
			SyncListString.ReadReference(reader, TotalAekka);
		}
		if ((dirtyBits & 32) != 0)
		{
			SyncListString.ReadReference(reader, TotalMindi);
		}
		if ((dirtyBits & 64) != 0)
		{
			HighestIndex = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 128) != 0)
		{
			PauseGame = reader.ReadBoolean();
		}
		if ((dirtyBits & 256) != 0)
		{
			TablePrice = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 512) != 0)
		{
			ConnectedTotalPlayer = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 1024) != 0)
		{
			FirstUtterFlag = reader.ReadBoolean();
		}
		if ((dirtyBits & 2048) != 0)
		{
			GameOver = reader.ReadBoolean();
		}
		if ((dirtyBits & 4096) != 0)
		{
			Hakam = reader.ReadString();
		}
		if ((dirtyBits & 8192) != 0)
		{
			HakamPadi = reader.ReadBoolean();
		}
		if ((dirtyBits & 16384) != 0)
		{
			TimeForHakam = reader.ReadBoolean();
		}
		if ((dirtyBits & 32768) != 0)
		{
			parentNetId = reader.ReadNetworkId();
		}
		if ((dirtyBits & 65536) != 0)
		{
			TotalUtter = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 131072) != 0)
		{
			SyncListString.ReadReference(reader, C1_card);
		}
		if ((dirtyBits & 262144) != 0)
		{
			SyncListString.ReadReference(reader, C2_card);
		}
		if ((dirtyBits & 524288) != 0)
		{
			SyncListString.ReadReference(reader, C3_card);
		}
		if ((dirtyBits & 1048576) != 0)
		{
			SyncListString.ReadReference(reader, back_card);
		}
		if ((dirtyBits & 2097152) != 0)
		{
			SyncListString.ReadReference(reader, CardInRunningUtter);
		}
		if ((dirtyBits & 4194304) != 0)
		{
			TotalPlayer = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 8388608) != 0)
		{
			Click = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 16777216) != 0)
		{
			Gamemode = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 33554432) != 0)
		{
			Check = (int)reader.ReadPackedUInt32();
		}
		if ((dirtyBits & 67108864) != 0)
		{
			gameState = (GameState)reader.ReadInt32();
		}
		if ((dirtyBits & 134217728) != 0)
		{
			message = reader.ReadString();
		}
	}

	/// <summary>
	/// Server-side dealing step. It splits the first 52 cards into four groups of 13, shuffles one
	/// group to draw a first card per seat, makes the seat with the highest card tag Check, deals
	/// the deck starting at that seat and prepares each player's state.
	/// </summary>
	public void CreateListCards(GameObject Cardsx)
	{
		int cardIndex = 0;
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 13; j++)
			{
				// Card i*13+j goes to All[i].Allcards[j]: group 2, index 5 takes child 31.
				All[i].Allcards[j] = Cardsx.transform.GetChild(0).GetChild(cardIndex).gameObject;
				cardIndex++;
			}
		}
		// Random.Range with int arguments excludes the upper bound, so the draw uses group 0, 1 or
		// 2.
		int drawGroup = UnityEngine.Random.Range(0, 3);
		for (int k = 0; k < 13; k++)
		{
			// Each of the 13 positions swaps with a random index from 0 to 11.
			int swapIndex = UnityEngine.Random.Range(0, 12);
			GameObject card = All[drawGroup].Allcards[k];
			All[drawGroup].Allcards[k] = All[drawGroup].Allcards[swapIndex];
			All[drawGroup].Allcards[swapIndex] = card;
		}
		int highestTag = 0;
		// Seat l draws card l of the chosen group, and every player gets all the drawn names in
		// DecideHighest.
		for (int l = 0; l < WMH.TotalPlayer; l++)
		{
			foreach (ExamplePlayerScript exampleplayerscript in players)
			{
				exampleplayerscript.DecideHighest.Add(All[drawGroup].Allcards[l].name);
			}
			int cardTag = int.Parse(All[drawGroup].Allcards[l].gameObject.tag);
			// Only a strictly higher tag replaces the leader, so a tie keeps the earlier seat:
			// tags 5, 11, 11, 3 make Check 1. Tags must parse as integers.
			if (cardTag > highestTag)
			{
				highestTag = cardTag;
				NetworkCheck = l;
			}
		}
		// NetworkCheck has already updated the Check field, so the deal starts at the drawn seat.
		ShuffleCards(AssignDeck(WMH.SelectDeck), Check, WMH.TotalPlayer);
		foreach (ExamplePlayerScript exampleplayerscript in players)
		{
			// The first and the running turn both begin at Check for every player.
			exampleplayerscript.NetworkFirstUtterIndex = Check;
			exampleplayerscript.NetworkRunningPlayearId = Check;
			for (int n = 0; n < 13; n++)
			{
				exampleplayerscript.BackCards.Add(networkListener.BackCards_d.transform.GetChild(n).gameObject.name);
			}
			// Only the Check seat starts HighestCardOfAIPlayer, which waits and then tells clients
			// to set up its first turn.
			if (exampleplayerscript.playerIndex == Check)
			{
				StartCoroutine(HighestCardOfAIPlayer(exampleplayerscript.gameObject));
			}
		}
	}
	/// <summary>
	/// Builds the deck from the card container by mode: 1 takes all 52 cards of child 0. 2 takes
	/// child-0 cards tagged above 6 plus the first 28 of child 1 except four named cards. Any other
	/// value also adds the first 28 of child 2 except two named cards.
	/// </summary>
	public List<GameObject> AssignDeck(int count)
	{
		List<GameObject> list = new List<GameObject>();
		switch (count)
		{
		case 1:
			for (int i = 0; i < 52; i++)
			{
				list.Add(networkListener.Cards_d.transform.GetChild(0).GetChild(i).gameObject);
			}
			break;
		case 2:
			for (int j = 0; j < 52; j++)
			{
				if (int.Parse(networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject.tag) > 6)
				{
					list.Add(networkListener.Cards_d.transform.GetChild(0).GetChild(j).gameObject);
				}
				if (j < 28 && networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.name != "f08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.name != "c08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.name != "l08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject.name != "k08 d1(Clone)")
				{
					list.Add(networkListener.Cards_d.transform.GetChild(1).GetChild(j).gameObject);
				}
			}
			break;
		default:
			for (int k = 0; k < 52; k++)
			{
				if (int.Parse(networkListener.Cards_d.transform.GetChild(0).GetChild(k).gameObject.tag) > 6)
				{
					list.Add(networkListener.Cards_d.transform.GetChild(0).GetChild(k).gameObject);
				}
				// For k of 28 and above only child 0 is read, since children 1 and 2 are indexed
				// only up to 27 here.
				if (k >= 28)
				{
					continue;
				}
				if (networkListener.Cards_d.transform.GetChild(1).GetChild(k).gameObject.name != "k08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(k).gameObject.name != "c08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(k).gameObject.name != "f08 d1(Clone)" && networkListener.Cards_d.transform.GetChild(1).GetChild(k).gameObject.name != "l08 d1(Clone)")
				{
					list.Add(networkListener.Cards_d.transform.GetChild(1).GetChild(k).gameObject);
				}
				if (networkListener.Cards_d.transform.GetChild(2).GetChild(k).gameObject.name != "f08 d2(Clone)" && networkListener.Cards_d.transform.GetChild(2).GetChild(k).gameObject.name != "c08 d2(Clone)")
				{
					list.Add(networkListener.Cards_d.transform.GetChild(2).GetChild(k).gameObject);
				}
			}
			break;
		}
		return list;
	}


	/// <summary>
	/// Shuffles the deck, records dealt cards by tag, then deals them round-robin into one list per
	/// seat, starting at highestindex, and hands each list to the matching player.
	/// </summary>
	public void ShuffleCards(List<GameObject> Cards, int highestindex, int totalplayer)
	{
		int count = Cards.Count;
		int playerCount = players.Count;
		for (int i = 0; i < count; i++)
		{
			// Each position swaps with a random index across the whole deck.
			int index = UnityEngine.Random.Range(0, count);
			GameObject value = Cards[i];
			Cards[i] = Cards[index];
			Cards[index] = value;
		}
		// Aces and mindis are counted once the shuffle is done, each card of the deal once.
		for (int i = 0; i < count; i++)
		{
			if (Cards[i].tag == "13")
			{
				TotalAekka.Add(Cards[i].name);
			}
			if (Cards[i].tag == "9")
			{
				TotalMindi.Add(Cards[i].name);
			}
		}
		// Seats after the first wrap around the table: with highestindex 3 and 4 players the seats
		// come out 0, 1 and 2, and the fifth and sixth values (3 and 0) are computed but not used
		// by the four-seat path.
		int secondSeat = highestindex + 1;
		if (secondSeat >= totalplayer)
		{
			secondSeat -= totalplayer;
		}
		int thirdSeat = secondSeat + 1;
		if (thirdSeat >= totalplayer)
		{
			thirdSeat -= totalplayer;
		}
		int fourthSeat = thirdSeat + 1;
		if (fourthSeat >= totalplayer)
		{
			fourthSeat -= totalplayer;
		}
		int fifthSeat = fourthSeat + 1;
		if (fifthSeat >= totalplayer)
		{
			fifthSeat -= totalplayer;
		}
		int sixthSeat = fifthSeat + 1;
		if (sixthSeat >= totalplayer)
		{
			sixthSeat -= totalplayer;
		}
		// Card j goes to bucket j % totalplayer, so List1 gets cards 0, 4, 8 and so on. A 32-card
		// deck with four players gives each bucket 8 cards.
		if (totalplayer == 4)
		{
			for (int j = 0; j < count; j++)
			{
				switch (j % totalplayer)
				{
				case 0:
					List1.Add(Cards[j].gameObject);
					break;
				case 1:
					List2.Add(Cards[j].gameObject);
					break;
				case 2:
					List3.Add(Cards[j].gameObject);
					break;
				default:
					List4.Add(Cards[j].gameObject);
					break;
				}
			}
			// Seats at or above players.Count are skipped, so no index past the seated players is
			// read.
			if (highestindex < playerCount)
			{
				// In Gamemode 0 the first seat's hand stays in shuffled order; in other modes
				// CardSort orders it like the other seats.
				if (Gamemode == 0)
				{
					for (int k = 0; k < List1.Count; k++)
					{
						string cardName = List1[k].name;
						players[highestindex].LocalPlayerDeck.Add(cardName);
						if (cardName.StartsWith("c"))
						{
							players[highestindex].Chatti.Add(cardName);
						}
						else if (cardName.StartsWith("f"))
						{
							players[highestindex].Fali.Add(cardName);
						}
						else if (cardName.StartsWith("k"))
						{
							players[highestindex].Kali.Add(cardName);
						}
						else
						{
							players[highestindex].Lali.Add(cardName);
						}
					}
				}
				else
				{
					CardSort(List1, highestindex);
				}
			}
			if (secondSeat < playerCount)
			{
				this.CardSort(List2, secondSeat);
			}
			if (thirdSeat < playerCount)
			{
				this.CardSort(List3, thirdSeat);
			}
			if (fourthSeat < playerCount)
			{
				this.CardSort(List4, fourthSeat);
			}
			// New lists replace the buckets so the next deal starts empty.
			List1 = new List<GameObject>();
			List2 = new List<GameObject>();
			List3 = new List<GameObject>();
			List4 = new List<GameObject>();
			return;
		}
		// Six-seat path: the same round-robin with six buckets, and List5 and List6 go to the
		// fifth and sixth seats.
		for (int j = 0; j < count; j++)
		{
			switch (j % totalplayer)
			{
			case 0:
				List1.Add(Cards[j].gameObject);
				break;
			case 1:
				List2.Add(Cards[j].gameObject);
				break;
			case 2:
				List3.Add(Cards[j].gameObject);
				break;
			case 3:
				List4.Add(Cards[j].gameObject);
				break;
			case 4:
				List5.Add(Cards[j].gameObject);
				break;
			default:
				List6.Add(Cards[j].gameObject);
				break;
			}
		}
		// Same first-seat rule as the four-seat path.
		if (highestindex < playerCount)
		{
			if (Gamemode == 0)
			{
				for (int k = 0; k < List1.Count; k++)
				{
					string cardName = List1[k].name;
					players[highestindex].LocalPlayerDeck.Add(cardName);
					if (cardName.StartsWith("c"))
					{
						players[highestindex].Chatti.Add(cardName);
					}
					else if (cardName.StartsWith("f"))
					{
						players[highestindex].Fali.Add(cardName);
					}
					else if (cardName.StartsWith("k"))
					{
						players[highestindex].Kali.Add(cardName);
					}
					else
					{
						players[highestindex].Lali.Add(cardName);
					}
				}
			}
			else
			{
				CardSort(List1, highestindex);
			}
		}
		if (secondSeat < playerCount)
		{
			this.CardSort(List2, secondSeat);
		}
		if (thirdSeat < playerCount)
		{
			this.CardSort(List3, thirdSeat);
		}
		if (fourthSeat < playerCount)
		{
			this.CardSort(List4, fourthSeat);
		}
		if (fifthSeat < playerCount)
		{
			this.CardSort(List5, fifthSeat);
		}
		if (sixthSeat < playerCount)
		{
			this.CardSort(List6, sixthSeat);
		}
		// All six buckets are replaced, ready for the next deal.
		List1 = new List<GameObject>();
		List2 = new List<GameObject>();
		List3 = new List<GameObject>();
		List4 = new List<GameObject>();
		List5 = new List<GameObject>();
		List6 = new List<GameObject>();
	}

	/// <summary>
	/// Appends the hand to the player at seat, sorted by card name in descending order. The last sort decides
	/// the order, so the two sorts before it have no effect. Reassigning GameCard leaves the
	/// caller's list as it was.
	/// </summary>
	public void CardSort(List<GameObject> GameCard, int seat)
	{
		GameCard = GameCard.OrderBy((GameObject go) => go.name).OrderBy((GameObject go) => go.name).OrderByDescending((GameObject go) => go.name).ToList();
		for (int i = 0; i < GameCard.Count; i++)
		{
			string cardName = GameCard[i].name;
			// Each name goes into LocalPlayerDeck and into one suit list by its first letter: "c"
			// to Chatti, "f" to Fali, "k" to Kali, any other to Lali.
			players[seat].LocalPlayerDeck.Add(cardName);
			if (cardName.StartsWith("c"))
			{
				players[seat].Chatti.Add(cardName);
			}
			else if (cardName.StartsWith("f"))
			{
				players[seat].Fali.Add(cardName);
			}
			else if (cardName.StartsWith("k"))
			{
				players[seat].Kali.Add(cardName);
			}
			else
			{
				players[seat].Lali.Add(cardName);
			}
		}
	}

	/// <summary>
	/// Sends result texts by team parity. An even id gives the my-team text to even seats and the
	/// enemy text to odd seats; an odd id reverses this, so id 3 marks seats 1 and 3 as the winning
	/// side. The winning-screen results go out only after every player has its text.
	/// </summary>
	[Server]
	public void SetResult(int id)
	{
		if (!NetworkServer.active)
		{
			Debug.LogWarning("[Server] function 'System.Void ExampleGameSession::SetResult(System.Int32)' called on client");
			return;
		}
		foreach (ExamplePlayerScript exampleplayerscript in players)
		{
			if (id % 2 == 0)
			{
				if (exampleplayerscript.playerIndex % 2 == 0)
				{
					exampleplayerscript.CallRpcsetMyTeamResultText();
				}
				else
				{
					exampleplayerscript.CallRpcsetEnmyResultText();
				}
			}
			else if (exampleplayerscript.playerIndex % 2 == 1)
			{
				exampleplayerscript.CallRpcsetMyTeamResultText();
			}
			else
			{
				exampleplayerscript.CallRpcsetEnmyResultText();
			}
		}
		foreach (ExamplePlayerScript exampleplayerscript in players)
		{
			exampleplayerscript.CallRpcSetResultForWinningScreen();
		}
	}

	/// <summary>
	/// Runs on each client. It puts the winning screen under "Canvas" with both offsets at 850,
	/// shows child 3 only on the host, hides the layout for the other table size, asks players to
	/// fill their parts, and brings the screen up three seconds later.
	/// </summary>
	[ClientRpc]
	public void RpcShowWinnigScren()
	{
		GameObject winningScreen = GameObject.Find("WinningScreen(Clone)").gameObject;
		winningScreen.transform.SetParent(GameObject.Find("Canvas").transform, false);
		winningScreen.GetComponent<RectTransform>().offsetMin = new Vector2(850f, 0f);
		winningScreen.GetComponent<RectTransform>().offsetMax = new Vector2(850f, 0f);

		if (isServer)
		{
			winningScreen.transform.GetChild(3).gameObject.SetActive(true);
		}
		// With four players child 1 is hidden, with any other count child 0.
		if (TotalPlayer == 4)
		{
			winningScreen.transform.GetChild(1).gameObject.SetActive(false);
		}
		else
		{
			winningScreen.transform.GetChild(0).gameObject.SetActive(false);
		}
		foreach (ExamplePlayerScript exampleplayerscript in players)
		{
			exampleplayerscript.CallRpcShowWinningScreen();
		}
		// Invoke finds the method by its name string, so renaming DelayForShowWinningScreen breaks
		// this call without a compile error.
		Invoke("DelayForShowWinningScreen", 3f);
	}

	/// <summary>
	/// Plays the win sound when the "Sound" preference is 1, draws the winning screen last so it
	/// sits on top, and starts its animation from the beginning.
	/// </summary>
	public void DelayForShowWinningScreen()
	{
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			WinnigScreenSoundPlay();
		}
		GameObject UIWinningScreen = GameObject.Find("WinningScreen(Clone)").gameObject;
		UIWinningScreen.transform.SetAsLastSibling();
		UIWinningScreen.GetComponent<Animator>().enabled = true;
		UIWinningScreen.GetComponent<Animator>().Play("WinningScreenAnimation", -1, 0f);
	}

	/// <summary>
	/// Waits 1.6 seconds, marks FirstTimeCheck so DestroyThis does not run this step again, then
	/// tells clients to set up the first turn for the given player.
	/// </summary>
	public IEnumerator HighestCardOfAIPlayer(GameObject playerObject)
	{
		yield return new WaitForSeconds(1.6f);
		NetworkFirstTimeCheck = true;
		CallRpcSetCurrentImgOfAiPLayer(playerObject);
	}

	/// <summary>
	/// On each client: an AI object at seat Check gets its turn flag and waits for the first play.
	/// Child 5 of the player object is hidden for the local player and shown for every other
	/// player.
	/// </summary>
	[ClientRpc]
	public void RpcSetCurrentImgOfAiPLayer(GameObject playerObject)
	{
		if (playerObject!=null)
        {
			if (playerObject.name == "ExampleAIPlayer(Clone)" && playerObject.GetComponent<ExamplePlayerScript>().playerIndex == Check)
			{
				playerObject.GetComponent<ExamplePlayerScript>().NetworkMyturn_flag = true;
				StartCoroutine(WaitForFirstUtterOfAIplayer(playerObject));
			}
			if (playerObject.GetComponent<ExamplePlayerScript>().isLocalPlayer)
			{
				playerObject.transform.GetChild(5).gameObject.SetActive(false);
			}
			else
			{
				playerObject.transform.GetChild(5).gameObject.SetActive(true);
			}
		}
		
	}

	/// <summary>
	/// Checks FirstUtterFlag every 0.01 seconds. Once it is set, waits one second, clears it, and
	/// starts the AI play coroutine, using hide mode when Gamemode is 0. The loop ends after that
	/// single start.
	/// </summary>
	IEnumerator WaitForFirstUtterOfAIplayer(GameObject playerObject)
	{
		while (true)
		{
			if (FirstUtterFlag)
			{
				yield return new WaitForSeconds(1f);
				NetworkFirstUtterFlag = false;
				if (Gamemode == 0)
				{
					StartCoroutine(playerObject.GetComponent<ExamplePlayerScript>().HundleTheCardsPlayOfAIPlayearOnHideMode(playerObject.GetComponent<ExamplePlayerScript>().playerIndex));
				}
				else
				{
					StartCoroutine(playerObject.GetComponent<ExamplePlayerScript>().HundleTheCardsPlayOfAIPlayear(playerObject.GetComponent<ExamplePlayerScript>().playerIndex));
				}
				break;
			}
			yield return new WaitForSeconds(0.01f);
		}
	}

	/// <summary>
	/// Plays the sound only; DelayForShowWinningScreen checks the "Sound" preference before calling
	/// it.
	/// </summary>
	public void WinnigScreenSoundPlay()
	{
		WinnigScreenSound.Play();
	}
}
