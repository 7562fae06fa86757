using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

/// <summary>
/// Hears the lobby's events and hands them to the game session. On the host it spawns the session
/// and the networked card objects when the server is created: the card containers, every card of
/// the three decks and the 13 back cards, whose names go into the session's C1_card, C2_card,
/// C3_card and back_card lists so that every phone can put them under the same containers.
/// </summary>
public class ExampleListener : CaptainsMessListener
{
	public CaptainsMess mess;
	public ExampleGameSession gameSession;
	public GameObject GameSessionPrefab;
	public GameObject CardsPrefab, AllBackCardsPrefab, Middle_backCardPrefab, backCardPrefab, WinningScreenPrefab;
	public GameObject[] Deck1, Deck2, Deck3, BackCardPrefabs;
	public GameObject Cards_d;
	public GameObject BackCards_d;
	public Image[] Coins4;
	public Image[] Coins6;
	public GameObject tableType;

	public override void OnServerCreated()
	{
		ExampleGameSession session = Instantiate(GameSessionPrefab).GetComponent<ExampleGameSession>();
		NetworkServer.Spawn(session.gameObject);
		Cards_d = Instantiate(CardsPrefab);
		NetworkServer.Spawn(Cards_d);
		SpawnCards(Deck1, Cards_d.transform.GetChild(0), session.C1_card);
		SpawnCards(Deck2, Cards_d.transform.GetChild(1), session.C2_card);
		SpawnCards(Deck3, Cards_d.transform.GetChild(2), session.C3_card);
		BackCards_d = Instantiate(AllBackCardsPrefab);
		NetworkServer.Spawn(BackCards_d);
		SpawnCards(BackCardPrefabs, BackCards_d.transform, session.back_card);
		NetworkServer.Spawn(Instantiate(Middle_backCardPrefab));
		NetworkServer.Spawn(Instantiate(backCardPrefab));
		NetworkServer.Spawn(Instantiate(WinningScreenPrefab));
	}

	void SpawnCards(GameObject[] cards, Transform container, SyncListString names)
	{
		foreach (GameObject card in cards)
		{
			GameObject c = Instantiate(card, container);
			NetworkServer.Spawn(c);
			names.Add(c.name);
		}
	}

	public override void OnJoinedLobby()
	{
		gameSession.OnJoinedLobby();
	}

	/// <summary>
	/// The host went away: the table is gone, so this phone goes back to the menu.
	/// </summary>
	public override void OnLeftLobby()
	{
		if (gameSession)
		{
			gameSession.OnLeftLobby();
		}
		WIFIMUltiplayerHandle.instance.ClickOnConnectionOkay();
	}

	public override void OnCountdownStarted()
	{
		gameSession.OnCountdownStarted();
	}

	public override void OnCountdownCancelled()
	{
		gameSession.OnCountdownCancelled();
	}

	public override void OnStartGame(List<CaptainsMessPlayer> aStartingPlayers)
	{
		gameSession.OnStartGame(aStartingPlayers);
	}

	public override void OnAbortGame()
	{
		gameSession.OnAbortGame();
	}
}
