/*
 * Handles a played card on the server and on every client. CmdSendCard records the card in the
 * session's running trick on the server, starts the next AI seat when there is one, and broadcasts
 * either RpccardFromAiplayer or RpcSendCard, which tint, animate and remove the card on each
 * client. When the trick holds one card per player, the winning seat is found from
 * CheckHighestCardInRunningUtter and RunningPlayearId, and delayed coroutines then report the
 * result, clear turn flags and start DistributeCardToPlayers. Otherwise the next seat in
 * lobbySlots order, wrapping past TotalPlayer, gets the turn and its card colliders.
 * RpcSetResultForWinningScreen decides from team mindi and hand counts whether the game is over
 * and which side won.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
	/// <summary>
	/// Runs on every client for a card an AI seat played. It follows the same flow as
	/// ForLocalPLayer, but it also disables the card's collider, which RpcSendCard does for human
	/// plays before it branches.
	/// </summary>
	[ClientRpc]
	public void RpccardFromAiplayer(GameObject card)
	{

		card.GetComponent<BoxCollider2D>().enabled = false;

		// Once Hakam is set (HakamPadi), a card whose first name character matches Hakam's first
		// character is tinted green. All other cards, and every card played before Hakam is set,
		// are reset to white.
		if (ExampleGameSession.instance.HakamPadi)
		{
			
			if (card.name[0] == ExampleGameSession.instance.Hakam[0])
			{
				card.GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
			}
			else
			{
				
				card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
			}
		}
		else
		{
			card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
		}

		RemoveCard(card);

		// The mindi sound plays only when the Sound preference is on (it defaults to 1) and the
		// card's tag is "9".
		if ((PlayerPrefs.GetInt("Sound", 1) == 1) && (card.tag == "9"))
		{
			MindiSound();
		}

		card.GetComponent<Animator>().enabled = true;

		// The clip follows the tag of the player object that played. L and the default branch
		// choose between a 4-player clip and a 6-player clip, while LU, U and RU have one clip
		// each.
		switch (gameObject.tag)
		{

			case "L":
				if (ExampleGameSession.instance.TotalPlayer == 4)
				{
					card.GetComponent<Animator>().Play("LeftPickCardAnimation", -1, 0f);
				}
				else
				{
					card.GetComponent<Animator>().Play("6playerleftcarduttar", -1, 0f);
				}

				break;
			case "LU":
				card.GetComponent<Animator>().Play("6PlayerLeftUpcarduttar", -1, 0f);
				break;
			case "U":
				card.GetComponent<Animator>().Play("UpPickCardAnimation", -1, 0f);
				break;
			case "RU":
				card.GetComponent<Animator>().Play("6PlayerRightUpcarduttar", -1, 0f);
				break;
			default:
				if (ExampleGameSession.instance.TotalPlayer == 4)
				{
					card.GetComponent<Animator>().Play("RightPickCardAnimation", -1, 0f);
				}
				else
				{
					card.GetComponent<Animator>().Play("6PlayerRightCarduttar", -1, 0f);
				}

				break;
		}


		// Child 5 is shown by RpcSetImageForCurrentUtter on the seat whose turn it is; here it is
		// hidden on the seat that just played.
		gameObject.transform.GetChild(5).gameObject.SetActive(false);

		// A trick is full when it holds one card per player.
		if (ExampleGameSession.instance.CardInRunningUtter.Count == ExampleGameSession.instance.TotalPlayer)
		{
			// The offset returned by CheckHighestCardInRunningUtter is added to RunningPlayearId
			// and wrapped once. With 4 players, offset 2 and RunningPlayearId 3 give 5, which
			// wraps to 1.
			int updatedrunningid = CheckHighestCardInRunningUtter(ExampleGameSession.instance.CardInRunningUtter);
			updatedrunningid = updatedrunningid + RunningPlayearId;
			if (updatedrunningid > ExampleGameSession.instance.TotalPlayer - 1)
			{
				updatedrunningid = updatedrunningid - ExampleGameSession.instance.TotalPlayer;
			}
			// Every seat gets the same NetworkRunningPlayearId, so the next trick's winner offset
			// is added to this winner's index.
			for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
			{
				ExamplePlayerScript ex = networkManager.lobbySlots[i] as ExamplePlayerScript;
				ex.NetworkRunningPlayearId = updatedrunningid;
			}

			// The three coroutines start together. The result is reported after 1 second, and turn
			// flags are cleared and cards dealt after 1.5 seconds, so SetResult runs before
			// DistributeCardToPlayers.
			StartCoroutine(DelayForSetResult(updatedrunningid));

			StartCoroutine(HideRunningCard(ExampleGameSession.instance.CardInRunningUtter));

			StartCoroutine(DelayForEnableCollider(updatedrunningid));
		}

		else
		{
			// The next seat is playerIndex + 1, wrapped to 0 past the last seat. c is the trick's
			// first card, and its first character is what the collider helpers receive.
			int newplayerindex = playerIndex + 1;
			string c = ExampleGameSession.instance.CardInRunningUtter[0];

			if (newplayerindex > ExampleGameSession.instance.TotalPlayer - 1)
			{
				newplayerindex = 0;
			}

			// Only after the lead card, each human seat except the one that just played gets
			// EnableTheAllPlayerCollider. j starts at the next seat and walks TotalPlayer - 1
			// seats with wrap-around; for example, 4 players and playerIndex 3 visit seats 0, 1
			// and 2.
			if (ExampleGameSession.instance.CardInRunningUtter.Count == 1)
			{
				int j = newplayerindex;
				for (int i = 0; i < ExampleGameSession.instance.TotalPlayer - 1; i++)
				{
					ExamplePlayerScript ex = networkManager.lobbySlots[j] as ExamplePlayerScript;
					if (ex.gameObject.name == "ExamplePlayer(Clone)")
					{
						
						ex.EnableTheAllPlayerCollider(ex.LocalPlayerDeck, c[0]);

					}

					j++;
					if (j == ExampleGameSession.instance.TotalPlayer)
					{
						j = 0;
					}
				}
			}




			// The next seat's turn marker is requested through the server. A human next seat also
			// gets its turn flag, a vibration, and colliders chosen by whether Hakam is set yet.
			ExamplePlayerScript e = networkManager.lobbySlots[newplayerindex] as ExamplePlayerScript;
			CallCmdSetImageForCurrentUtter(e.gameObject);

			if (e.gameObject.name == "ExamplePlayer(Clone)")
			{
				e.NetworkMyturn_flag = true;
				e.PhoneVibrate();

				if (!ExampleGameSession.instance.HakamPadi)
				{
					e.EnableThePErticulerCardColliders_BeforeHakam(e.LocalPlayerDeck, c[0], newplayerindex, e.gameObject);
				}
				else
				{
					e.EnableThePErticulerCardColliders_AfterHakam(e.LocalPlayerDeck, c[0]);
				}
			}
		}
	}

	/// <summary>
	/// Runs on the server for a play. pickCard is the card's name, and it is resolved with
	/// GameObject.Find, so it must match a scene object's name.
	/// </summary>
	[Command]
	public void CmdSendCard(string pickCard, GameObject player)
	{
		print("PickCard.name...22222222222...From......AIPLayer....." + pickCard);

		// KapatUttar is taken from the first character of a trick's first card, and only while it
		// still holds a space.
		if ((ExampleGameSession.instance.CardInRunningUtter.Count == 0)&&(KapatUttar==' '))
		{
			NetworkKapatUttar = pickCard[0];
		}

		// The card is added before the next seat is chosen, so Count already includes it in the
		// full-trick checks below.
		ExampleGameSession.instance.CardInRunningUtter.Add(pickCard);

		int newplayerindex = player.GetComponent<ExamplePlayerScript>().playerIndex + 1;
		string c = ExampleGameSession.instance.CardInRunningUtter[0];


		if (newplayerindex > ExampleGameSession.instance.TotalPlayer - 1)
		{
			newplayerindex = 0;
		}
	

		// For an AI play that does not fill the trick, the next seat gets the turn marker. If that
		// seat is also AI, it gets its turn flag and its play coroutine, which is hosted on this
		// object rather than on the next seat.
		if (player.name == "ExampleAIPlayer(Clone)")
		{
			ExamplePlayerScript e = networkManager.lobbySlots[newplayerindex] as ExamplePlayerScript;
			if (ExampleGameSession.instance.CardInRunningUtter.Count != ExampleGameSession.instance.TotalPlayer)
			{
				CallRpcSetImageForCurrentUtter(e.gameObject);

				if (e.gameObject.name == "ExampleAIPlayer(Clone)")
				{
					e.NetworkMyturn_flag = true;
					StartCoroutine(e.HundleTheCardsPlayOfAIPlayear(newplayerindex));
				} 

			}
			CallRpccardFromAiplayer(GameObject.Find(pickCard));

		}
		else
		{
			// For a human play, an AI next seat is started on its own object. A human next seat is
			// handled on the clients by ForLocalPLayer.
			ExamplePlayerScript e = networkManager.lobbySlots[newplayerindex] as ExamplePlayerScript;
			if ((e.gameObject.name == "ExampleAIPlayer(Clone)")&&(ExampleGameSession.instance.CardInRunningUtter.Count != ExampleGameSession.instance.TotalPlayer))
			{
				e.NetworkMyturn_flag = true;
				e.StartCoroutine(e.HundleTheCardsPlayOfAIPlayear(newplayerindex));
			}
			CallRpcSendCard(GameObject.Find( pickCard));
		}
	}

	/// <summary>
	/// Runs on every client for a human play. The card is tinted and its animator and collider are
	/// switched off; then the owning client runs ForLocalPLayer and the other clients run
	/// otherPLayer.
	/// </summary>
	[ClientRpc]
	public void RpcSendCard(GameObject card)
	{
		print("PickCard.name...33333333333...From......AIPLayer....." + card.name);

		if (ExampleGameSession.instance.HakamPadi)
		{
			if (card.name[0] == ExampleGameSession.instance.Hakam[0])
			{
				card.GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
			}
			else
			{
				card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
			}
		}
		else
		{
			card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
		}


		card.GetComponent<Animator>().enabled = false;
		card.GetComponent<BoxCollider2D>().enabled = false;

		if (isLocalPlayer)
		{
			print (string.Empty);
			StartCoroutine(ForLocalPLayer(card));
		}
		else
		{
			otherPLayer(card);
		}
	}

	public void CardShuffleSound()
	{
		ShuffleCard.Play();
	}

	public void MindiSound()
	{
		Mindi_Sound.Play();
	}

	public void PlayerGetMindiSound()
	{
		PLayerGetMindi.Play();
	}

	public void EnmyGetMindiSound()
	{
		EnmyGetMindi.Play();
	}

	/// <summary>
	/// Has no wait before its final yield break, so StartCoroutine runs the whole body at once. It
	/// differs from RpccardFromAiplayer by setting PickCard to "View" and by leaving the collider,
	/// which RpcSendCard has already disabled.
	/// </summary>
	IEnumerator ForLocalPLayer(GameObject card)
	{
		

		if (ExampleGameSession.instance.HakamPadi)
		{
			
			if (card.name[0] == ExampleGameSession.instance.Hakam[0])
			{
				card.GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
			}
			else
			{
				card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
			}
		}
		else
		{
			card.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
		}
		
		RemoveCard(card);

		if ((PlayerPrefs.GetInt("Sound", 1) == 1)&&(card.tag == "9"))
		{
			MindiSound();
		}

		PickCard = "View";
		card.GetComponent<Animator>().enabled = true;

		switch (gameObject.tag)
		{
			
			case "L":
				if (ExampleGameSession.instance.TotalPlayer == 4)
				{
					card.GetComponent<Animator>().Play("LeftPickCardAnimation", -1, 0f);
				}
				else
				{
					card.GetComponent<Animator>().Play("6playerleftcarduttar", -1, 0f);
				}
				
				break;
			case "LU":
				card.GetComponent<Animator>().Play("6PlayerLeftUpcarduttar", -1, 0f);
				break;
			case "U":
				card.GetComponent<Animator>().Play("UpPickCardAnimation", -1, 0f);
				break;
			case "RU":
				card.GetComponent<Animator>().Play("6PlayerRightUpcarduttar", -1, 0f);
				break;
			default:
				if (ExampleGameSession.instance.TotalPlayer == 4)
				{
					card.GetComponent<Animator>().Play("RightPickCardAnimation", -1, 0f);
				}
				else
				{
					card.GetComponent<Animator>().Play("6PlayerRightCarduttar", -1, 0f);
				}

				break;
		}

		gameObject.transform.GetChild(5).gameObject.SetActive(false);

		if (ExampleGameSession.instance.CardInRunningUtter.Count == ExampleGameSession.instance.TotalPlayer)
		{
			int updatedrunningid = CheckHighestCardInRunningUtter(ExampleGameSession.instance.CardInRunningUtter);
			updatedrunningid = updatedrunningid + RunningPlayearId;
			if (updatedrunningid > ExampleGameSession.instance.TotalPlayer - 1)
			{
				updatedrunningid = updatedrunningid - ExampleGameSession.instance.TotalPlayer;
			}
			for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
			{
				ExamplePlayerScript ex = networkManager.lobbySlots[i] as ExamplePlayerScript;
				ex.NetworkRunningPlayearId = updatedrunningid;
			}

			StartCoroutine(DelayForSetResult(updatedrunningid));
		
			StartCoroutine(HideRunningCard(ExampleGameSession.instance.CardInRunningUtter));

			StartCoroutine(DelayForEnableCollider(updatedrunningid));
		}
		else
		{
			int newplayerindex = playerIndex + 1;
			string c = ExampleGameSession.instance.CardInRunningUtter[0];

			if (newplayerindex > ExampleGameSession.instance.TotalPlayer - 1)
			{
				newplayerindex = 0;
			}

			if (ExampleGameSession.instance.CardInRunningUtter.Count == 1)
			{
				int j = newplayerindex;
				for (int i = 0; i < ExampleGameSession.instance.TotalPlayer - 1; i++)
				{
					ExamplePlayerScript ex = networkManager.lobbySlots[j] as ExamplePlayerScript;
					if (ex.gameObject.name == "ExamplePlayer(Clone)")
					{
						
						ex.EnableTheAllPlayerCollider(ex.LocalPlayerDeck, c[0]);

					}

					j++;
					if (j == ExampleGameSession.instance.TotalPlayer)
					{
						j = 0;
					}
				}
			}




			ExamplePlayerScript e = networkManager.lobbySlots[newplayerindex] as ExamplePlayerScript;
			CallCmdSetImageForCurrentUtter(e.gameObject);

			if (e.gameObject.name == "ExamplePlayer(Clone)")
			{
				e.NetworkMyturn_flag = true;
				e.PhoneVibrate();
				if (!ExampleGameSession.instance.HakamPadi)
				{
					e.EnableThePErticulerCardColliders_BeforeHakam(e.LocalPlayerDeck, c[0], newplayerindex, e.gameObject);
				}
				else
				{
					e.EnableThePErticulerCardColliders_AfterHakam(e.LocalPlayerDeck, c[0]);
				}
			}
		}

		yield break;
	}
	/// <summary>
	/// After one second the host passes the trick winner to the session directly, while other
	/// clients send it through CmdsetResult.
	/// </summary>
	IEnumerator DelayForSetResult(int winnerIndex)
	{
		yield return new WaitForSeconds(1);
		if (isServer)
		{
			ExampleGameSession.instance.SetResult(winnerIndex);
		}
		else
		{
			CallCmdsetResult(winnerIndex);
		}
	}

	/// <summary>
	/// Waits 1.5 seconds, then clears every seat's turn flag unless the game is over, and deals
	/// from the winner. i runs from TotalPlayer down to 1 and winnerIndex + i is wrapped once, so
	/// each seat is visited; with 4 players and winner 2 the order is 2, 1, 0, 3.
	/// </summary>
	IEnumerator DelayForEnableCollider(int winnerIndex)
	{
		
		yield return new WaitForSeconds(1.5f);
		
		for (int i = (ExampleGameSession.instance.TotalPlayer * 1); i > 0; i--)
		{
			if ((winnerIndex + i) > ExampleGameSession.instance.TotalPlayer - 1)
			{
				ExamplePlayerScript e = networkManager.lobbySlots[(winnerIndex + i) - ExampleGameSession.instance.TotalPlayer] as ExamplePlayerScript;
				if (ExampleGameSession.instance.NetworkGameOver == false)
				{
					e.NetworkMyturn_flag = false;
				}
			}
			else
			{
				ExamplePlayerScript e = networkManager.lobbySlots[(winnerIndex + i)] as ExamplePlayerScript;
				if (ExampleGameSession.instance.NetworkGameOver == false)
				{
					e.NetworkMyturn_flag = false;
				}
			}
		}
		StartCoroutine(DistributeCardToPlayers(winnerIndex));
	}
	/// <summary>
	/// Relays a client's turn-marker request to all clients.
	/// </summary>
	[Command]
    public void CmdSetImageForCurrentUtter(GameObject player){
		CallRpcSetImageForCurrentUtter (player);
	}
    /// <summary>
    /// On each client, sets the given player's turn flag. Child 5 is shown on that player's object
    /// everywhere except on that player's own client, where it is hidden.
    /// </summary>
    [ClientRpc]
    public void RpcSetImageForCurrentUtter(GameObject player){
		player.GetComponent<ExamplePlayerScript> ().NetworkMyturn_flag = true;


		if (player.GetComponent <ExamplePlayerScript>().isLocalPlayer == true)
		{
			player.transform.GetChild (5).gameObject.SetActive(false);
		}
		else
		{
			player.transform.GetChild (5).gameObject.SetActive(true);
		}

	}

	/// <summary>
	/// Acts only on the local player's object. The branches are checked in order, the first match
	/// ends the game, and if none matches nothing changes.
	/// </summary>
	[ClientRpc]
	public void RpcSetResultForWinningScreen()
	{
		if (base.isLocalPlayer)
		{
			print(team[0].TotalMindi);
			print(team[1].TotalMindi);
			// Ends the game when one team has more than Click * 2 mindis and the other team has at
			// least one. With Click 2, a score of 5 to 1 ends here, but 5 to 0 does not.
			if (team[0].TotalMindi > ExampleGameSession.instance.Click * 2 && team[1].TotalMindi > 0)
			{
				NetworkMyturn_flag = false;

				ExampleGameSession.instance.NetworkGameOver = true;
				

				AllowToBackCardRotate = false;

				
				// Team 0 loses with fewer mindis, or with equal mindis and fewer hands; in every
				// other case, a full tie included, MyTeamWin is true.
				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;
				}
			}
			else if (team[1].TotalMindi > ExampleGameSession.instance.Click * 2 && team[0].TotalMindi > 0)
			{
				NetworkMyturn_flag = false;

				ExampleGameSession.instance.NetworkGameOver = true;

				AllowToBackCardRotate = false;

				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;

				}
			}
			else if (team[0].TotalMindi == ExampleGameSession.instance.Click * 2 && team[0].TotalHand >= 7 && team[1].TotalMindi > 0)
			{
				NetworkMyturn_flag = false;

				ExampleGameSession.instance.NetworkGameOver = true;

				AllowToBackCardRotate = false;

				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					print ("RpcSetResultForWinningScreen...........................................................................10");
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;
				}
			}
			else if (team[1].TotalMindi == ExampleGameSession.instance.Click * 2 && team[1].TotalHand >= 7 && team[0].TotalMindi > 0)
			{
				NetworkMyturn_flag = false;

				ExampleGameSession.instance.NetworkGameOver = true;

				AllowToBackCardRotate = false;

				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;
				}
			}
			else if (team[1].TotalMindi == ExampleGameSession.instance.Click * 4)
			{

				AllowToBackCardRotate = false;

				NetworkMyturn_flag = false;
				MindiCoat = true;
				ExampleGameSession.instance.NetworkGameOver = true;




				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;
				}
			}
			else if (team[0].TotalMindi == ExampleGameSession.instance.Click * 4)
			{
				AllowToBackCardRotate = false;
				NetworkMyturn_flag = false;
				MindiCoat = true;
				ExampleGameSession.instance.NetworkGameOver = true;




				if (team[0].TotalMindi < team[1].TotalMindi || (team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand))
				{
					MyTeamWin = false;
				}
				else
				{
					MyTeamWin = true;
				}

			}



		}
	}
}
