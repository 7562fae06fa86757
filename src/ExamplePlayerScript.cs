/*
 * Runs one player's side of a networked lobby for a team card game. When the local player starts,
 * it finds scene UI by clone name and child index, rewires buttons, sizes the partner list and
 * shows the table sprite. The host gets extra layout and partner-selection controls. Commands run
 * on the server and relay to client RPCs. RpcSetPatnerImg tags each lobby row with its position.
 * RpcSetPartnerIndexes collects picked rows in PartnerIndex and, once one team is full, reorders
 * networkManager.lobbySlots so that even slots hold our team and odd slots the other.
 * RpcTakeBackUp saves the slot order, and RpcClearAllCheckBox restores it through SetBackUp.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Networking;
using UnityEngine.UI;

public partial class ExamplePlayerScript :CaptainsMessPlayer  {

	public Sprite Readybtn_ForServer;
	public Sprite OurPartner;
	public Sprite Enemypartner;
	public Sprite Uncheck;

	public bool  AllowToBackCardRotate;

	public string TimeForHakam_Animation;

	public Sprite[] HakamSymbol;

	public AudioSource HakamPopUpSound;
	public AudioSource ShuffleCard;
	public AudioSource Mindi_Sound;
	public AudioSource PLayerGetMindi;
	public AudioSource EnmyGetMindi;

	/// <summary>
	/// Table sprites are looked up as T_Name[Click - 1].Table_Name[Gamemode] in OnStartLocalPlayer.
	/// A Click of 1 reads T_Name[0], and a Click of 0 would index -1 and throw.
	/// </summary>
	[System.Serializable]
	public class TableName
	{
		public string TableType;
		public Sprite[] Table_Name;
	}
	public TableName[] T_Name;

	public Sprite[] ReadySprite_Server;
	public Sprite[] ReadySprite;

	public GameObject ReadyBtn;

	/// <summary>
	/// Set only on the server by CmdRollDie. Random.Range with int bounds excludes the upper bound,
	/// so the value is 1 to 6.
	/// </summary>
	[SyncVar]
	public int rollResult;

	/// <summary>
	/// Holds the row numbers of players picked as our partners. RpcClearAllCheckBox seeds it with
	/// 0, and RpcSetPartnerIndexes adds each pick. Reaching 2 entries at four players, or 3 at six,
	/// triggers the slot reorder.
	/// </summary>
	public SyncListInt PartnerIndex = new SyncListInt();

	/// <summary>
	/// Filled by the split in RpcSetPartnerIndexes and consumed in order: OurPartners fill the even
	/// slots and EnemyPartners the odd ones, so each must hold half the players.
	/// </summary>
	public List<CaptainsMessPlayer> OurPartners = new List<CaptainsMessPlayer>();
	public List<CaptainsMessPlayer> EnemyPartners = new List<CaptainsMessPlayer>();

	/// <summary>
	/// Snapshot of lobbySlots taken by RpcTakeBackUp, which SetBackUp writes back by position.
	/// </summary>
	public List<CaptainsMessPlayer> BackUpPlayer = new List<CaptainsMessPlayer>();

	public GameObject Middle_backCard;

	public GameObject backCard;

	public Text MindiText;

	public Sprite YouWon;
	public Sprite YouLose;

	public int EnmySocketCount;
	public int OurSocketCount;

	int touch;

	public bool MyTeamWin;

	public bool MindiCoat;
	public Sprite Player_Image;
	public Sprite img;

	public GameObject PlayerSocket;
	public GameObject EnymySocket;

	public Text TablePrice;

	public SyncListString LocalPlayerDeck = new SyncListString();

	public Team[] team = new Team[2];

	public SyncListString DecideHighest = new SyncListString();

	public Vector3[] PositionOfCards;

	public Camera uiCamera;
	public RaycastHit2D hit;

	public GameObject ContentPanel;

	public Text nameField;
	public Canvas MainCanvas;
	public GameObject Player_Info;
	public Vector3[] PLayerPosition6;
	public Vector3[] PLayerPosition6_Mitab;
	public Vector3[] PLayerPosition4;

	public Vector2[] AnchorMIn6;
	public Vector2[] AnchorMax6;

	public Vector2[] AnchorMIn4;
	public Vector2[] AnchorMax4;

	public GameObject LobbyPlayer;


	[SyncVar]
	public int RunningPlayearId;

	[SyncVar]
	public char KapatUttar = ' ';


	[SyncVar]
	public bool Kapat = true;
	[SyncVar]
	public int FirstUtterIndex ;
	public string[] HighestAnimationName6_Normal;
	public string[] HighestAnimationName4_Normal;

	public string[] HighestAnimationName6_Mitab;
	public string[] HighestAnimationName4_Mitab;

	public string[] HighestAnimationDissableName6_Normal;
	public string[] HighestAnimationDissableName4_Normal;

	public string[] HighestAnimationDissableName6_Mitab;
	public string[] HighestAnimationDissableName4_Mitab;

	public string[] HakamOpenAnimation;
	public string[] OurSocketCardAnimation;
	public string[] EnemySocketCardAnimation;

	public string[] PickCardAnimation;
	public string[] HideHakamCardAnimation;

	RaycastHit2D FirstClickOncard_name;

	public string[] Playershuffle4;

	public string[] Playershuffle6;

	public string[] posCharacter_4;
	public string[] posCharacter_6;
	public SyncListString Fali = new SyncListString ();
	public SyncListString Kali = new SyncListString ();
	public SyncListString Chatti = new SyncListString ();
	public SyncListString Lali = new SyncListString ();

	public SyncListString BackCards = new SyncListString();

	public string PickCard = string.Empty;

	public string HideHakamPickcard = string.Empty;

	public SyncListString HakamUttar = new SyncListString();

	[SyncVar]
	public int totalPoints;

	public Image TableType;

	public GameObject PLayerTable;

	/// <summary>
	/// Wires the local player into the scene's fixed UI layout. Objects are reached by child index
	/// (Canvas children 16, 17, 18 and 25), so reordering the scene hierarchy changes what each
	/// line touches. Buttons are cleared with RemoveAllListeners before AddListener, so starting
	/// again does not stack handlers.
	/// </summary>
	public override void OnStartLocalPlayer()
	{
		base.OnStartLocalPlayer ();
		// GameObject.Find returns null when no active object has that exact name, and the
		// .gameObject access then throws, so these clones must already exist.
		Middle_backCard = GameObject.Find("Middle_backCard(Clone)").gameObject;
		backCard = GameObject.Find ("backCard(Clone)").gameObject;

		GameObject Canvas = GameObject.Find("Canvas");
		Canvas.transform.GetChild (25).gameObject.SetActive (false);

		WIFIMUltiplayerHandle.instance.HUD_panel.gameObject.SetActive(false);
		PLayerTable = Canvas.transform.GetChild (16).gameObject;

		ReadyBtn = PLayerTable.transform.GetChild (0).GetChild(4).gameObject;
		// Only the host shows children 10, 11, 8 and 9, moves the ready button, and routes child 8
		// to ClickOnPartnerSelection.
		if (isServer)
		{
			PLayerTable.transform.GetChild(0).GetChild(10).gameObject.SetActive(true);
			PLayerTable.transform.GetChild(0).GetChild(11).gameObject.SetActive(true);
			PLayerTable.transform.GetChild (0).GetChild (6).gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (130, -18);
			ReadyBtn.GetComponent<Image> ().sprite = Readybtn_ForServer;
			PLayerTable.transform.GetChild (0).GetChild (4).gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-17, 0);
			PLayerTable.transform.GetChild (0).GetChild (4).gameObject.GetComponent<RectTransform> ().sizeDelta = new Vector2 (325, 65);

			// With both anchors and the pivot at (1,0), the button is tied to its parent's
			// bottom-right corner.
			PLayerTable.transform.GetChild (0).GetChild (4).gameObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (1, 0);
			PLayerTable.transform.GetChild (0).GetChild (4).gameObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (1, 0);
			PLayerTable.transform.GetChild (0).GetChild (4).gameObject.GetComponent<RectTransform> ().pivot = new Vector2 (1, 0);

			// Insets the list panel 60 units from the bottom and 80 from the top of its parent.
			PLayerTable.transform.GetChild(0).GetChild(1).gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(0, 60);
			PLayerTable.transform.GetChild (0).GetChild (1).gameObject.GetComponent<RectTransform> ().offsetMax = new Vector2 (0, -80);
			PLayerTable.transform.GetChild (0).GetChild (8).GetComponent<Button> ().onClick.RemoveAllListeners ();
			PLayerTable.transform.GetChild (0).GetChild (8).GetComponent<Button> ().onClick.AddListener (ExampleGameSession.instance.ClickOnPartnerSelection);

			PLayerTable.transform.GetChild (0).GetChild (8).gameObject.SetActive(true);
			PLayerTable.transform.GetChild(0).GetChild(9).gameObject.SetActive(true);
		}
		PLayerTable.transform.GetChild (0).GetChild (7).GetComponent<Button> ().onClick.RemoveAllListeners ();
		// Listeners fire in the order added: this player first sends CmdClickOnClose with its own
		// object, then ClickOnDisablePlayerTable runs locally.
		PLayerTable.transform.GetChild (0).GetChild (7).GetComponent<Button> ().onClick.AddListener (delegate {CallCmdClickOnClose(gameObject); });
		PLayerTable.transform.GetChild (0).GetChild (7).GetComponent<Button> ().onClick.AddListener (WIFIMUltiplayerHandle.instance.ClickOnDisablePlayerTable) ;

		GameObject WimmingScreen = GameObject.Find ("WinningScreen(Clone)").gameObject;
		// On the host the winning-screen button only exits the lobby. On a client it first sends
		// CmdClickOnClose, so the server removes that player before the lobby is left.
		if (isServer) {
			WimmingScreen.transform.GetChild (2).gameObject.GetComponent<Button> ().onClick.RemoveAllListeners ();
			WimmingScreen.transform.GetChild (2).gameObject.GetComponent<Button> ().onClick.AddListener (WIFIMUltiplayerHandle.instance.ClickOnExitLobby) ;
		} else {
			// Listeners added at an earlier start are removed first, as on the buttons above, so
			// close handlers do not stack; the button's scene wiring is not one of them and stays.
			WIFIMUltiplayerHandle.instance.ExitPanel.transform.GetChild (3).GetComponent<Button> ().onClick.RemoveAllListeners ();
			WIFIMUltiplayerHandle.instance.ExitPanel.transform.GetChild (3).GetComponent<Button> ().onClick.AddListener (delegate {CallCmdClickOnClose(gameObject); });
			WimmingScreen.transform.GetChild (2).gameObject.GetComponent<Button> ().onClick.RemoveAllListeners ();
			WimmingScreen.transform.GetChild (2).gameObject.GetComponent<Button> ().onClick.AddListener (delegate {CallCmdClickOnClose(gameObject); });
			WimmingScreen.transform.GetChild (2).gameObject.GetComponent<Button> ().onClick.AddListener (WIFIMUltiplayerHandle.instance.ClickOnExitLobby) ;
		}
		PLayerTable.gameObject.SetActive (true);
		ContentPanel = PLayerTable.transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).gameObject;
		// The content height depends on Click and on the role. For example, a client with Click 3
		// gets 510, and the host with Click 1 gets 325; each host height is 25 less than the
		// client's.
		if (ExampleGameSession.instance.Click == 1 || ExampleGameSession.instance.Click == 2) {
			if (isServer) {
				ContentPanel.GetComponent<RectTransform> ().sizeDelta = new Vector2 (ContentPanel.GetComponent<RectTransform> ().sizeDelta.x, 325);
			} else {
				ContentPanel.GetComponent<RectTransform> ().sizeDelta = new Vector2 (ContentPanel.GetComponent<RectTransform> ().sizeDelta.x, 350);
			}
		} else {
			if (isServer) {
				ContentPanel.GetComponent<RectTransform> ().sizeDelta = new Vector2 (ContentPanel.GetComponent<RectTransform> ().sizeDelta.x, 485);
			} else {
				ContentPanel.GetComponent<RectTransform> ().sizeDelta = new Vector2 (ContentPanel.GetComponent<RectTransform> ().sizeDelta.x, 510);
			}
		}

		ReadyBtn.GetComponent<Button>().onClick.RemoveAllListeners();
		ReadyBtn.GetComponent<Button>().onClick.AddListener(ClickOnReady);

		PlayerSocket = Canvas.transform.GetChild (17).gameObject;
		EnymySocket = Canvas.transform.GetChild (18).gameObject;
		// Both teams start with every First flag set to true each time the local player starts.
		team [0].FirstChatti = true;
		team [0].FirstFali = true;
		team [0].FirstKali = true;
		team [0].FirstLali = true;

		team [1].FirstChatti = true;
		team [1].FirstFali = true;
		team [1].FirstKali = true;
		team [1].FirstLali = true;
		MindiText = GameObject.Find ("MindiText").GetComponent<Text>();

		TableType = PLayerTable.transform.GetChild (0).GetChild (0).GetComponent <Image>();
		TableType.gameObject.SetActive (true);

		TablePrice =  PLayerTable.transform.GetChild (0).GetChild(5).GetChild(0).GetComponent<Text>();
		TablePrice.text = ExampleGameSession.instance.TablePrice.ToString ();

		TableType.sprite = T_Name [ExampleGameSession.instance.Click - 1].Table_Name [ExampleGameSession.instance.Gamemode];
		ExampleGameSession.instance.TableType.GetComponent<SpriteRenderer> ().sprite = TableType.sprite;

		// The alternate design is applied only on Android screens whose diagonal measures more
		// than 7.5 inches.
		if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f) {
			SetTheMiTabDesign();
		}

		uiCamera = Camera.main;
	}

	/// <summary>
	/// Runs on the server and broadcasts RpcSetPatnerImg to every client.
	/// </summary>
	[Command]
	public void CmdSetPatnerImg()
	{
		CallRpcSetPatnerImg ();

	}
	/// <summary>
	/// For each of the NumPlayers rows, sets the row's marker to OurPartner when that slot's
	/// playerIndex is even and to Enemypartner when it is odd. With indexes 0 to 3, rows 0 and 2
	/// show OurPartner and rows 1 and 3 show Enemypartner.
	/// </summary>
	[ClientRpc]
	public void RpcSetPatnerImg()
	{

		print ("RpcSetPatnerImg........................................................................................................................................................................");
		for (int m = 0; m < networkManager.NumPlayers(); m++)
		{
			if (networkManager.lobbySlots [m].playerIndex % 2 == 0) {
				print ("networkManager.lobbySlots [m].playerIndex % 2  == 0..." + networkManager.lobbySlots [m].playerIndex);
				GameObject.Find ("PlayerTable").transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetChild (m).GetChild (4).GetComponent <Image> ().sprite = OurPartner;
			} else {
				print ("networkManager.lobbySlots [m].playerIndex % 2  != 0..." + networkManager.lobbySlots [m].playerIndex);
				GameObject.Find ("PlayerTable").transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetChild (m).GetChild (4).GetComponent <Image> ().sprite = Enemypartner;
			}
			Transform ForDeDeteAndChnageImage = GameObject.Find ("PlayerTable").transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0).GetChild (m);
			// The row position stored as a tag is what RpcSetPartnerIndexes and
			// RpcClearAllCheckBox compare against. Unity throws if a tag name such as "3" is not
			// defined in the tag manager.
			ForDeDeteAndChnageImage.GetChild (5).tag = m.ToString ();

		}
	}


	[Command]
	public void CmdClickOnClose(GameObject obj){
		CallRpcClickOnClose(gameObject);
	}

	/// <summary>
	/// Reaches every client, but only the copy with isServer calls DestroyThis, so only the server
	/// side removes the player, found by its netId.
	/// </summary>
	[ClientRpc]
	public void RpcClickOnClose(GameObject obj){
		print ("RpcClickOnClose");
		if (isServer) {
			ExampleGameSession.instance.DestroyThis (obj.GetComponent<NetworkIdentity>().netId);
		}
	}

	[Command]
	public void CmdRollDie(){
		NetworkrollResult = Random.Range (1, 7);
	}

	/// <summary>
	/// Runs on the server, so the restart is driven by the server's ExampleGameSession.
	/// </summary>
	[Command]
	public void CmdPlayAgain(){
		print ("CmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgainCmdPlayAgain");
		ExampleGameSession.instance.PlayAgain ();
	}



	/// <summary>
	/// Builds this player's lobby row from Player_Info. An object named exactly
	/// "ExampleAIPlayer(Clone)" is marked ready at once.
	/// </summary>
	public override void OnClientEnterLobby()
	{
		print ("OnClientEnterLobby...........Player_Info");
		base.OnClientEnterLobby();
		LobbyPlayer = Instantiate(Player_Info, Vector3.zero, Quaternion.identity) as GameObject;

		if ((this.gameObject.name) == "ExampleAIPlayer(Clone)") {
			Networkready	= true;
		}

		// On the host, the row's child 5 button gets the select-partner handler and the current
		// ButtonTag as its tag. NetworkButtonTag is then set one higher, so the next row gets the
		// next number.
		if (isServer) {
			LobbyPlayer.transform.GetChild (5).GetComponent <Button> ().onClick.AddListener (delegate {
				ExampleGameSession.instance.ClickonSelectPartner(LobbyPlayer.transform.GetChild (5).GetComponent<Button> ());
			});
			LobbyPlayer.transform.GetChild (5).GetComponent <Button> ().tag = ExampleGameSession.instance.ButtonTag.ToString ();
			ExampleGameSession.instance.NetworkButtonTag =  ExampleGameSession.instance.ButtonTag + 1;
		}
		// ShowPlayer runs half a second later rather than immediately.
		Invoke ("ShowPlayer",0.5f);
	}

	/// <summary>
	/// Only the local player's copy records the first NumPlayers non-null slots, in slot order,
	/// into BackUpPlayer.
	/// </summary>
	[ClientRpc]
	public void RpcTakeBackUp(){
		print ("RpcTakeBackUp...............");
		if (isLocalPlayer) {
			print ("RpcTakeBackUp...............isLocalPlayer");
			for (int i = 0; i < networkManager.NumPlayers(); i++) {
				if(networkManager.lobbySlots [i] != null){
					BackUpPlayer.Add (networkManager.lobbySlots [i]);
				}
			}
		}

	}

	/// <summary>
	/// Writes BackUpPlayer[i] into slot i and renumbers its playerIndex and slot to i. BackUpPlayer
	/// needs at least NumPlayers entries, or indexing it throws.
	/// </summary>
	public void SetBackUp(){
		for (int i = 0; i < networkManager.NumPlayers(); i++) {
			networkManager.lobbySlots [i] = BackUpPlayer [i];
			networkManager.lobbySlots [i].NetworkplayerIndex = i;
			networkManager.lobbySlots [i].Networkslot = System.Convert.ToByte (i);
		}
	}

	/// <summary>
	/// Sender is a row number from the tags set in RpcSetPatnerImg. Sender 0 is never added here,
	/// because RpcClearAllCheckBox already seeds it.
	/// </summary>
	[ClientRpc]
	public void RpcSetPartnerIndexes(int Sender)
	{
		print ("RpcSetPartnerIndexes...is calling...11111111111..." + Sender);

		if (isLocalPlayer) {
			foreach (Transform child in GameObject.Find("PlayerTable").transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0)) {
				if (child.GetChild (5).tag == Sender.ToString () && Sender != 0) {
					print ("child malyo with index :-  " + Sender);
					child.GetChild (4).GetComponent<Image> ().sprite = OurPartner;
					PartnerIndex.Add (Sender);
				}
			}

			print ("RpcSetPartnerIndexes...is calling...2222222222222222..." + PartnerIndex.Count);

			// At four players, selection closes when two entries exist. Slots are split by whether
			// their playerIndex appears in PartnerIndex, then placed alternately. For example,
			// with PartnerIndex {0, 3} and slots p0 to p3, OurPartners is [p0, p3] and
			// EnemyPartners is [p1, p2], and the new order is p0, p1, p3, p2, renumbered 0 to 3.
			if (ExampleGameSession.instance.TotalPlayer == 4) {
				if (PartnerIndex.Count == 2) {

					print ("You select the meximum numbers of partners");
					// Clearing NetworkStartSelection closes partner selection now that our team is
					// full.
					ExampleGameSession.instance.NetworkStartSelection = false;



					for (int i = 0; i < networkManager.NumPlayers (); i++) {

						print ("Selection over  4");
						bool isPartner = false;
						// A slot counts as our team only if its playerIndex appears among the
						// selected partner indexes; isPartner is reset on each mismatch but stays true
						// once break exits on a match.
						for (int j = 0; j < PartnerIndex.Count; j++) {
							if (networkManager.lobbySlots [i].playerIndex == PartnerIndex [j]) {
								isPartner = true;
								break;
							} else {
								isPartner = false;
							}
						}

						if (isPartner == true) {
							if (OurPartners.Contains (networkManager.lobbySlots [i]) == false) {
								OurPartners.Add (networkManager.lobbySlots [i]);
							}
						} else {
							print ("flag..." + isPartner + "..." + networkManager.lobbySlots [i].PlayerName);
							{
								if (EnemyPartners.Contains (networkManager.lobbySlots [i]) == false) {
									EnemyPartners.Add (networkManager.lobbySlots [i]);
								}
							}
						}
					}

					int OurTeam = 0;
					int Enmy = 0;



					// The even/odd placement needs exactly two players on each team here, or
					// OurPartners[OurTeam] or EnemyPartners[Enmy] reads past the end of its list.
					for (int i = 0; i < networkManager.NumPlayers (); i++) {
						if (i % 2 == 0) {
							networkManager.lobbySlots [i] = OurPartners [OurTeam];

							networkManager.lobbySlots [i].NetworkplayerIndex = i;
							networkManager.lobbySlots [i].Networkslot = System.Convert.ToByte (i);
							OurTeam++;
						} else {
							print ("Other Player select...." + OurTeam);
							networkManager.lobbySlots [i] = EnemyPartners [Enmy];
							networkManager.lobbySlots [i].NetworkplayerIndex = i;
							networkManager.lobbySlots [i].Networkslot = System.Convert.ToByte (i);
							Enmy++;
						}
					}
				}


			}

			// At six players, selection closes at three entries and uses the same split and
			// alternate placement, so each team needs exactly three players.
			if (ExampleGameSession.instance.TotalPlayer == 6) {
				if (PartnerIndex.Count == 3) {
					ExampleGameSession.instance.NetworkStartSelection = false;

					for (int i = 0; i < networkManager.NumPlayers (); i++) {
						bool isPartner = false;
						for (int j = 0; j < PartnerIndex.Count; j++) {
							if (networkManager.lobbySlots [i].playerIndex == PartnerIndex [j]) {
								isPartner = true;
								break;
							}else{
								isPartner = false;
							}
						}

						if (isPartner == true) {
							if (OurPartners.Contains (networkManager.lobbySlots [i]) == false) {
								print ("flag..." + isPartner + "..." + networkManager.lobbySlots [i].PlayerName);
								OurPartners.Add (networkManager.lobbySlots [i]);
							}
						} else {
							if (EnemyPartners.Contains (networkManager.lobbySlots [i]) == false) {

								print ("else...flag..." + isPartner + "..." + networkManager.lobbySlots [i].PlayerName);
								EnemyPartners.Add (networkManager.lobbySlots [i]);
							}
						}
					}
					int my = 0;
					int Enmy = 0;
					for (int i = 0; i < networkManager.NumPlayers (); i++) {

						if (i % 2 == 0) {
							networkManager.lobbySlots [i] = OurPartners [my];

							networkManager.lobbySlots [i].NetworkplayerIndex = i;
							networkManager.lobbySlots [i].Networkslot = System.Convert.ToByte (i);
							my++;
						} else {

							networkManager.lobbySlots [i] = EnemyPartners [Enmy];
							networkManager.lobbySlots [i].NetworkplayerIndex = i;
							networkManager.lobbySlots [i].Networkslot = System.Convert.ToByte (i);
							Enmy++;
						}
					}
				}

			}
		}
	}

	/// <summary>
	/// Resets partner selection on the local player. The host's ready button returns to the
	/// not-ready sprite and a not-ready message is sent. The partner lists are emptied and, if a
	/// snapshot exists, the slot order is restored.
	/// </summary>
	[ClientRpc]
	public void RpcClearAllCheckBox(){

		if (isLocalPlayer) {
			if (isServer) {
				ReadyBtn.gameObject.GetComponent <Image> ().sprite = ReadySprite_Server [0];
				SendNotReadyToBeginMessage ();
			}

			PartnerIndex.Clear ();
			OurPartners.Clear ();
			EnemyPartners.Clear ();
			if (BackUpPlayer.Count != 0) {
				SetBackUp ();
			}
			// The row tagged "0" is re-marked as our partner and 0 re-enters PartnerIndex; every
			// other row is unchecked. A four-player table then needs one more pick and a
			// six-player table two.
			foreach (Transform child in GameObject.Find("PlayerTable").transform.GetChild (0).GetChild (1).GetChild (0).GetChild (0)) {
				if (child.GetChild (5).tag == "0") {
					PartnerIndex.Add (0);
					child.GetChild (4).GetComponent<Image> ().sprite = OurPartner;
				} else {
					child.GetChild (4).GetComponent<Image> ().sprite = Uncheck;
				}
			}
		}

	}



	/// <summary>
	/// Changes the lobby row's label and colour only while the game has not started; later ready
	/// changes leave it as it is.
	/// </summary>
	public override void OnClientReady(bool readyState)
	{

		if (!networkManager.HasGameStarted() )
		{
			if (readyState) {

				LobbyPlayer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().text = "READY!";
				LobbyPlayer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().color = Color.green;
			} else {
				LobbyPlayer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().text = "NOT READY";
				LobbyPlayer.transform.GetChild (2).GetChild (0).GetComponent<Text> ().color = Color.red;
			}
		}

	}

}
