/*
 * Resolves the end of a trick, called a running uttar here, in a partial class whose other members
 * hold the shared game state. A coroutine waits, announces any Mindi taken and plays one-time
 * socket animations for the scoring team. It then refreshes the hand counters, hides the
 * per-player markers and the trick's cards, and checks a fixed ladder of win/lose conditions. If
 * no condition ends the game, play passes either to an AI seat or back to the user. Touch on the
 * user's cards is switched off first and is only switched back on by AllowToTouchUserCards, which
 * runs one second later through Invoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class CardShuffle : MonoBehaviour
{
	/// <summary>
	/// Coroutine; must be started with StartCoroutine. RunningCards are the card objects shown for
	/// the finished trick. MindiCount is how many Mindi the trick held. m is the seat index that
	/// continues play. Count lists one value per Mindi; only the values 0 to 3 are acted on, and
	/// each selects a socket child.
	/// </summary>
	private IEnumerator HideAllCardsOfCardsInRunningUttar(List<GameObject> RunningCards, int MindiCount, int m, List<int> Count)
	{
		// Short pause so the last played card is visible before the result is shown.
		yield return new WaitForSeconds(0.2f);
		if (MindiCount > 0)
		{
			MindiText.text = MindiCount + " Mindi";
			MindiText.GetComponent<Animator>().enabled = true;
			MindiText.GetComponent<Animator>().Play("MindiTextAnimation", -1, 0f);
			// An even m credits team[1] and the EnemySocket, and an odd m credits team[0] and the
			// PlayerSocket. For example, m = 2 takes this branch and m = 3 takes the else branch.
			if (m % 2 == 0)
			{
				// Each of the four First flags is cleared the first time its value appears. A
				// repeated value in Count, or a value seen in an earlier trick, is skipped. This
				// means the socket grows and animates only once per value per team while the flags
				// stay false.
				for (int j = 0; j < Count.Count; j++)
				{
					if (Count[j] == 0 && team[1].FirstKali)
					{
						team[1].FirstKali = false;
						// Widening by 35 units makes room for the newly revealed child.
						// EnemySocketCount picks the next entry of EnemySocketCardAnimation and is
						// advanced after each use, so the array needs an entry for every value
						// shown.
						EnemySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnemySocket.GetComponent<RectTransform>().sizeDelta.x + 35f, EnemySocket.GetComponent<RectTransform>().sizeDelta.y);
						EnemySocket.transform.GetChild(0).GetComponent<Animator>().enabled = true;
						EnemySocket.transform.GetChild(0).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnemySocketCount], -1, 0f);
						EnemySocketCount++;
					}
					else if (Count[j] == 1 && team[1].FirstChatti)
					{
						team[1].FirstChatti = false;
						EnemySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnemySocket.GetComponent<RectTransform>().sizeDelta.x + 35f, EnemySocket.GetComponent<RectTransform>().sizeDelta.y);
						EnemySocket.transform.GetChild(1).GetComponent<Animator>().enabled = true;
						EnemySocket.transform.GetChild(1).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnemySocketCount], -1, 0f);
						EnemySocketCount++;
					}
					else if (Count[j] == 2 && team[1].FirstLali)
					{
						team[1].FirstLali = false;
						EnemySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnemySocket.GetComponent<RectTransform>().sizeDelta.x + 35f, EnemySocket.GetComponent<RectTransform>().sizeDelta.y);
						EnemySocket.transform.GetChild(2).GetComponent<Animator>().enabled = true;
						EnemySocket.transform.GetChild(2).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnemySocketCount], -1, 0f);
						EnemySocketCount++;
					}
					else if (Count[j] == 3 && team[1].FirstFali)
					{
						team[1].FirstFali = false;
						EnemySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnemySocket.GetComponent<RectTransform>().sizeDelta.x + 35f, EnemySocket.GetComponent<RectTransform>().sizeDelta.y);
						EnemySocket.transform.GetChild(3).GetComponent<Animator>().enabled = true;
						EnemySocket.transform.GetChild(3).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnemySocketCount], -1, 0f);
						EnemySocketCount++;
					}
				}
			}
			else
			{
				// Mirror of the loop above for team[0], using PlayerSocket, OurSocketCardAnimation
				// and OurSocketCount.
				for (int i = 0; i < Count.Count; i++)
				{
					if (Count[i] == 0 && team[0].FirstKali)
					{
						team[0].FirstKali = false;
						PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35f, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
						PlayerSocket.transform.GetChild(0).GetComponent<Animator>().enabled = true;
						PlayerSocket.transform.GetChild(0).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
						OurSocketCount++;
					}
					else if (Count[i] == 1 && team[0].FirstChatti)
					{
						team[0].FirstChatti = false;
						PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35f, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
						PlayerSocket.transform.GetChild(1).GetComponent<Animator>().enabled = true;
						PlayerSocket.transform.GetChild(1).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
						OurSocketCount++;
					}
					else if (Count[i] == 2 && team[0].FirstLali)
					{
						team[0].FirstLali = false;
						PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35f, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
						PlayerSocket.transform.GetChild(2).GetComponent<Animator>().enabled = true;
						PlayerSocket.transform.GetChild(2).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
						OurSocketCount++;
					}
					else if (Count[i] == 3 && team[0].FirstFali)
					{
						team[0].FirstFali = false;
						PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35f, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
						PlayerSocket.transform.GetChild(3).GetComponent<Animator>().enabled = true;
						PlayerSocket.transform.GetChild(3).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
						OurSocketCount++;
					}
				}
			}
		}
		// Hand totals are refreshed on every call, even when MindiCount is 0.
		EnemyHandText.text = string.Empty + team[1].TotalHand;
		OurHandText.text = string.Empty + team[0].TotalHand;
		// Gives the Mindi and socket animations time to play before the table is cleared.
		yield return new WaitForSeconds(1f);
		// Child 2 of each listed seat is hidden together with MyTaj. Seats 0 to 2 are used for
		// four players and seats 0 to 4 for six, so the last seat is not touched here.
		if (totalPlayear == 4)
		{
			Players4[0].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players4[1].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players4[2].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			MyTaj.gameObject.SetActive(false);
		}
		else
		{
			Players6[0].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players6[1].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players6[2].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players6[3].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			Players6[4].transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
			MyTaj.gameObject.SetActive(false);
		}
		for (int id = 0; id < RunningCards.Count; id++)
		{
			RunningCards[id].SetActive(false);
		}
		// ShowMindiCount runs only after the trick's cards are hidden. The list is then cleared so
		// the next trick starts empty.
		ShowMindiCount();
		CardsInRunningUttar.Clear();
		// The conditions are checked in this order and the first match wins. With Click = 1,
		// team[0] holding 3 Mindi and team[1] holding 1 gives a win here. With 2 Mindi each, the
		// third or fourth branch decides by whose TotalHand is at least 7. If neither hand reaches
		// 7, play goes on. A team that holds all Click * 4 while the other has 0 fails the first
		// four checks, which need the other side above 0, and is handled by the Click * 4
		// branches.
		if (team[0].TotalMindi > Click * 2 && team[1].TotalMindi > 0)
		{
			// Every ending branch first blocks input. It hides the turn marker, clears
			// AllowToTouchCard and disables the BoxCollider2D on each card of the player at index
			// totalPlayear - 1, which is the user.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int k = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (k < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[k].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				k++;
			}
			ResultText.GetComponent<Image>().sprite = YouWon;
			ShowResultPannel.SetActive(true);
			MyTurn.SetActive(false);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			// Invoke calls by method name after 1.5 seconds, giving the result animations time to
			// run. Renaming ShowWinningStatus would silently stop this call.
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (team[1].TotalMindi > Click * 2 && team[0].TotalMindi > 0)
		{
			// Same ending as the win branch above, but with the YouLose sprite, when team[1]
			// passes Click * 2 while team[0] has at least one Mindi.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int l = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (l < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[l].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				l++;
			}
			ResultText.GetComponent<Image>().sprite = YouLose;
			ShowResultPannel.SetActive(true);
			MyTurn.SetActive(false);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (team[0].TotalMindi == Click * 2 && team[0].TotalHand >= 7 && team[1].TotalMindi > 0)
		{
			// Tie on Click * 2 Mindi, broken in team[0]'s favour when its TotalHand is 7 or more
			// and team[1] also holds Mindi.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int n = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (n < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[n].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				n++;
			}
			ResultText.GetComponent<Image>().sprite = YouWon;
			MyTurn.SetActive(false);
			ShowResultPannel.SetActive(true);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (team[1].TotalMindi == Click * 2 && team[1].TotalHand >= 7 && team[0].TotalMindi > 0)
		{
			// The same tie rule, broken in team[1]'s favour, which the user sees as a loss.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int p = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (p < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[p].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				p++;
			}
			ResultText.GetComponent<Image>().sprite = YouLose;
			MyTurn.SetActive(false);
			ShowResultPannel.SetActive(true);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (team[1].TotalMindi == Click * 4)
		{
			// team[1] took exactly Click * 4 Mindi. Besides the loss screen, the Coat object also
			// plays its PopExitScreen animation.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int i = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (i < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				i++;
			}
			MyTurn.SetActive(false);
			Coat.GetComponent<Animator>().enabled = true;
			Coat.GetComponent<Animator>().Play("PopExitScreen", -1, 0f);
			ResultText.GetComponent<Image>().sprite = YouLose;
			ShowResultPannel.SetActive(true);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (team[0].TotalMindi == Click * 4)
		{
			// team[0] took exactly Click * 4 Mindi, giving a win with the same Coat animation.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int i = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (i < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				i++;
			}
			MyTurn.SetActive(false);
			Coat.GetComponent<Animator>().enabled = true;
			Coat.GetComponent<Animator>().Play("PopExitScreen", -1, 0f);
			ResultText.GetComponent<Image>().sprite = YouWon;
			ShowResultPannel.SetActive(true);
			ResultText.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().enabled = true;
			EnemySocket.GetComponent<Animator>().enabled = true;
			PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
			EnemySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
			ResultText.GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
			Invoke("ShowWinningStatus", 1.5f);
		}
		else if (m != totalPlayear - 1)
		{
			// No result yet and m is not the user's seat. The user's cards stay locked while that
			// seat is highlighted and HundleTheCardsPlayOfAIPlayear plays for it.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int i = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (i < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				i++;
			}
			if (totalPlayear == 4)
			{
				// HighlightedAnimation receives the seat array that matches the table size, so m
				// indexes the right list.
				StartCoroutine(HighlightedAnimation(m, Players4));
			}
			else
			{
				StartCoroutine(HighlightedAnimation(m, Players6));
			}
			HundleTheCardsPlayOfAIPlayear(m);
		}
		else
		{
			// No result and m is the user's seat. The cards are locked now and unlocked one second
			// later. This keeps the user from playing before the table has settled.
			MyTurn.gameObject.SetActive(false);
			AllowToTouchCard = false;
			int i = 0;
			int cardCount = Playears[totalPlayear - 1].TotalCards.Count;
			while (i < cardCount)
			{
				Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
				i++;
			}
			Invoke("AllowToTouchUserCards", 1f);
		}
	}

	/// <summary>
	/// Reached through Invoke by name, so the name must match that string. It hands the turn to the
	/// user: it shows MyTurn, optionally vibrates, and re-enables input.
	/// </summary>
	public void AllowToTouchUserCards()
	{
		MyTurn.SetActive(true);
		// Vibration happens only when Vibrate equals exactly 1; any other value skips it.
		if (Vibrate == 1)
		{
			Handheld.Vibrate();
		}
		int i = 0;
		int Count = Playears[totalPlayear - 1].TotalCards.Count;
		while (i < Count)
		{
			// This mirrors the locking loop, enabling the collider on every card the user
			// currently holds.
			Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
			i++;
		}
		// The flag is raised only after all colliders are enabled, so it never reports touch as
		// allowed while some cards are still locked.
		AllowToTouchCard = true;
	}
}
