/*
 * Lays a hand out as a fan, draws one card per player to pick a starting index, and chooses the
 * card an AI player plays. CheckForStartPlayear shuffles one of the first three decks in All,
 * starts a clip on each drawn card, stores the index of the highest tag in Check, then starts
 * WaitForHighLightedCard. That coroutine resets those cards after about five seconds and calls
 * ClickOnPlayButton with a dock chosen by Click. HundleTheCardsPlayOfAIPlayear gets a card from
 * the Pick helpers, updates TotalAekka or TotalMindi, and adds it to CardsInRunningUttar. A card's
 * suit is the first character of its name ('c', 'f', 'k', 'l' for the Chatti, Fali, Kali and Lali
 * lists), and its rank is the integer in its tag.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using LitJson;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections;

public partial class CardShuffle : MonoBehaviour
{
    #region ArrangeTheCardsInShortingOrder
    /// <summary>
    /// Fans the cards out from the middle of the list around PositionOfCards[6]. Cards right of
    /// centre get higher slots, negative z and clockwise tilts; cards left of centre mirror this
    /// with lower slots, positive z and tilts the other way. Each step out adds 1.5 degrees of
    /// tilt. PositionOfCards needs entries from 6 - Count/2 up to about 6 + Count/2, so 13 cards
    /// use indices 0 to 12. An empty list goes through the even branch with zero passes and changes
    /// nothing.
    /// </summary>
    public void ArrangeTheCardsInShortingOrder(List<GameObject> Cards)
    {
        // With an even count no card is centred: the right half starts on slot 6 and the left half
        // on slot 5. For example, with 4 cards, Cards[2] goes to slot 6 (z -1, tilt 0), Cards[1]
        // to slot 5 (z 1, tilt 1.5), Cards[3] to slot 7 (z -2, tilt -1.5) and Cards[0] to slot 4
        // (z 2, tilt 3).
        if (Cards.Count % 2 == 0)
        {
            int Left = (Cards.Count / 2) - 1;
            int Right = Cards.Count / 2;
            for (int i = 0; i < Cards.Count / 2; i++)
            {
                Cards[Right].transform.position = new Vector3(PositionOfCards[6 + i].x, PositionOfCards[6 + i].y, -(i + 1));
                Cards[Right].transform.rotation = Quaternion.Euler(0, 0, -i * 1.5f);
                Cards[Left].transform.position = new Vector3(PositionOfCards[6 - 1 - i].x, PositionOfCards[6 - 1 - i].y, (i + 1));
                Cards[Left].transform.rotation = Quaternion.Euler(0, 0, (i + 1) * 1.5f);
                Right = Right + 1;
                Left = Left - 1;
            }
        }
        else
        {

            // With an odd count, Right and Left start one card away from the middle. They only
            // move on passes after i == 0, because that first pass places the middle card alone.
            int Left = (Cards.Count / 2) - 1;
            int Right = (Cards.Count / 2) + 1;
            for (int i = 0; i < (Cards.Count / 2) + 1; i++)
            {
                // For example, with 3 cards, Cards[1] goes to slot 6 (z 0, no tilt), then Cards[2]
                // to slot 7 (z -2, tilt -1.5) and Cards[0] to slot 5 (z 2, tilt 1.5).
                if (i == 0)
                {
                    Cards[Cards.Count / 2].transform.position = new Vector3(PositionOfCards[6].x, PositionOfCards[6].y, 0);
                    Cards[Cards.Count / 2].transform.rotation = Quaternion.Euler(0,0,0);
                }
                else
                {
                    Cards[Right].transform.position = new Vector3(PositionOfCards[6 + i].x, PositionOfCards[6 + i].y, -(i + 1));
                    Cards[Right].transform.rotation = Quaternion.Euler(0, 0, -i * 1.5f);
                    Cards[Left].transform.position = new Vector3(PositionOfCards[6 - i].x, PositionOfCards[6 - i].y, i + 1);
                    Cards[Left].transform.rotation = Quaternion.Euler(0, 0, i * 1.5f);
                    Right = Right + 1;
                    Left = Left - 1;
                }
            }

        }
    }
    #endregion
    #region StopAnimatorOfCards
    /// <summary>
    /// Every card in the list must carry an Animator; if one has none, GetComponent yields null and
    /// the assignment throws.
    /// </summary>
    public void StopAnimatorOfCards(List<GameObject> CardswithAnimatior)
    {
        int Count = CardswithAnimatior.Count;
        for (int i = 0; i < Count; i++)
        {
            CardswithAnimatior.ElementAt(i).GetComponent<Animator>().enabled = false;
        }
    }
    #endregion
    #region CheckForStartPlayear
    /// <summary>
    /// When playear is 6, six cards (indices 0 to 5) are drawn and compared. Any other value uses
    /// four cards (indices 0 to 3).
    /// </summary>
    public void CheckForStartPlayear(int playear)
    {
        // Random.Range with int arguments excludes the upper bound, so RandomNumber is 0, 1 or 2.
        // All must hold at least three entries.
        int RandomNumber = UnityEngine.Random.Range(0, 3);
        // Swaps each of the first 13 cards with a random index from its own to 12. Allcards must
        // hold at least 13 cards.
        for (int i = 0; i < 13; i++)
        {
            int RndNumber = UnityEngine.Random.Range(i, 13);
            var aTempN = All[RandomNumber].Allcards[i];
            All[RandomNumber].Allcards[i] = All[RandomNumber].Allcards[RndNumber];
            All[RandomNumber].Allcards[RndNumber] = aTempN;
        }
        if (playear == 6)
        {
			// Large iPhone screens get the "Mitab" versions of the same clips. Passing layer -1
			// and time 0 restarts each clip from its beginning.
			if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f) {

				All [RandomNumber].Allcards [0].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [0].GetComponent<Animator> ().Play ("6PlayerLeftCardMitab", -1, 0f);
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().Play ("LeftUpCardMitab", -1, 0f);
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().Play ("UpCardMitab", -1, 0f);
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().Play ("RightUpCardMitab", -1, 0f);
				All [RandomNumber].Allcards [4].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [4].GetComponent<Animator> ().Play ("6PlayerRightCardMitab", -1, 0f);
				All [RandomNumber].Allcards [5].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [5].GetComponent<Animator> ().Play ("DownCardMiTab", -1, 0f);
			} else {

				All [RandomNumber].Allcards [0].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [0].GetComponent<Animator> ().Play ("6PlayerLeftCard", -1, 0f);
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().Play ("LeftUpcard", -1, 0f);
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().Play ("Upcard", -1, 0f);
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().Play ("RightUpcard", -1, 0f);
				All [RandomNumber].Allcards [4].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [4].GetComponent<Animator> ().Play ("6PlayerRightCard", -1, 0f);
				All [RandomNumber].Allcards [5].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [5].GetComponent<Animator> ().Play ("DownCard", -1, 0f);
			}
          
            // Check ends up as the index of the card with the largest integer tag. Ties keep the
            // earlier index because the test is strictly greater: tags 5, 12, 12, 3, 7, 1 give
            // Check = 1. Because Value starts at 0, Check keeps its previous value if no tag is
            // above 0. A tag that is not an integer makes int.Parse throw.
            int Value = 0;
            for (int i = 0; i <= 5; i++)
            {
                int Value2 = int.Parse(All[RandomNumber].Allcards[i].gameObject.tag);
                if (Value2>Value)
                {
                    Value = Value2;
                    Check = i;
                }
                else
                {
                    continue;
                }
            }
        }
        else
        {
			if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f) {

				All [RandomNumber].Allcards [0].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [0].GetComponent<Animator> ().Play ("LeftCardMitab", -1, 0f);
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().Play ("UpCardMitab", -1, 0f);
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().Play ("RightCardMitab", -1, 0f);
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().Play ("DownCardMiTab", -1, 0f);
			} else {

				All [RandomNumber].Allcards [0].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [0].GetComponent<Animator> ().Play ("leftcard", -1, 0f);
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [1].GetComponent<Animator> ().Play ("Upcard", -1, 0f);
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [2].GetComponent<Animator> ().Play ("Rightcard", -1, 0f);
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().enabled = true;
				All [RandomNumber].Allcards [3].GetComponent<Animator> ().Play ("DownCard", -1, 0f);
			}
            // Same search over the four drawn cards: tags 2, 9, 4, 9 give Check = 1.
            int Value = 0;
            for (int i = 0; i <= 3; i++)
            {
                int Value2 = int.Parse(All[RandomNumber].Allcards[i].gameObject.tag);
                if (Value2 > Value)
                {
                    Value = Value2;
                    Check = i;
                }
                else
                {
                    continue;
                }
            }

        }
        // The whole shuffled array is passed on. The clips started above keep playing while the
        // coroutine waits.
        StartCoroutine(WaitForHighLightedCard(All[RandomNumber].Allcards, playear));
    }
    #endregion
    #region WaitForHighLightedCard
    /// <summary>
    /// Branches on playear &gt; 4 rather than on an exact count: above 4 it handles six cards,
    /// otherwise four. DrawnCards must have at least that many entries, each with an Animator.
    /// </summary>
    IEnumerator WaitForHighLightedCard(GameObject[] DrawnCards, int playear)
    {

        yield return new WaitForSeconds(4);
        // The disable clips are chosen the same way as the draw clips: Mitab versions on large
        // iPhone screens.
        if (playear > 4)
        {
			if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f) {

				DrawnCards [0].GetComponent<Animator> ().Play ("6PlayerLeftCardDissableMitab", -1, 0f);
				DrawnCards [1].GetComponent<Animator> ().Play ("LeftUpCardDissableMiTab", -1, 0f);
				DrawnCards [2].GetComponent<Animator> ().Play ("UpCardDissableMitab", -1, 0f);
				DrawnCards [3].GetComponent<Animator> ().Play ("RightUpCardDissableMitab", -1, 0f);
				DrawnCards [4].GetComponent<Animator> ().Play ("6PlayerRightcarddissableMitab", -1, 0f);
				DrawnCards [5].GetComponent<Animator> ().Play ("DownCardDissableMitab", -1, 0f);
			} else {

				DrawnCards [0].GetComponent<Animator> ().Play ("6PlayerLeftCardDissable", -1, 0f);
				DrawnCards [1].GetComponent<Animator> ().Play ("LeftUpcarddissable", -1, 0f);
				DrawnCards [2].GetComponent<Animator> ().Play ("Upcarddissable", -1, 0f);
				DrawnCards [3].GetComponent<Animator> ().Play ("RightUpcarddissable", -1, 0f);
				DrawnCards [4].GetComponent<Animator> ().Play ("6PlayerRightcarddissable", -1, 0f);
				DrawnCards [5].GetComponent<Animator> ().Play ("DownCarddissable", -1, 0f);
			}
           
        }
        else
        {
			if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f) {
				DrawnCards [0].GetComponent<Animator> ().Play ("LeftCardDissableMITab", -1, 0f);
				DrawnCards [1].GetComponent<Animator> ().Play ("UpCardDissableMitab", -1, 0f);
				DrawnCards [2].GetComponent<Animator> ().Play ("RightCardDissableMitab", -1, 0f);
				DrawnCards [3].GetComponent<Animator> ().Play ("DownCardDissableMitab", -1, 0f);
			} else {
				DrawnCards [0].GetComponent<Animator> ().Play ("leftcarddissable", -1, 0f);
				DrawnCards [1].GetComponent<Animator> ().Play ("Upcarddissable", -1, 0f);
				DrawnCards [2].GetComponent<Animator> ().Play ("Rightcarddissable", -1, 0f);
				DrawnCards [3].GetComponent<Animator> ().Play ("DownCarddissable", -1, 0f);
			}
           
        }
        // One more second lets the disable clips run before the animators are switched off.
        yield return new WaitForSeconds(1);
        // Animators are disabled before each card is raised 15 units in local y. If the clips
        // animate position, this stops them from overwriting the new height.
        if (playear > 4)
        {
            DrawnCards[0].GetComponent<Animator>().enabled = false;
            DrawnCards[1].GetComponent<Animator>().enabled = false;
            DrawnCards[2].GetComponent<Animator>().enabled = false;
            DrawnCards[3].GetComponent<Animator>().enabled = false;
            DrawnCards[4].GetComponent<Animator>().enabled = false;
            DrawnCards[5].GetComponent<Animator>().enabled = false;
            for (int i = 0; i < 6; i++)
            {
                DrawnCards[i].transform.localPosition = new Vector3(DrawnCards[i].transform.localPosition.x, DrawnCards[i].transform.localPosition.y + 15, DrawnCards[i].transform.localPosition.z);
            }
        }
        else
        {
            DrawnCards[0].GetComponent<Animator>().enabled = false;
            DrawnCards[1].GetComponent<Animator>().enabled = false;
            DrawnCards[2].GetComponent<Animator>().enabled = false;
            DrawnCards[3].GetComponent<Animator>().enabled = false;
            for (int i = 0; i < 4; i++)
            {
                DrawnCards[i].transform.localPosition = new Vector3(DrawnCards[i].transform.localPosition.x, DrawnCards[i].transform.localPosition.y + 15, DrawnCards[i].transform.localPosition.z);
            }

        }
        // Click picks the dock passed to ClickOnPlayButton: 1 gives Dock1Cards, 2 gives
        // Dock2Cards, and any other value, 0 included, gives Dock3Cards.
        if (Click == 1)
            ClickOnPlayButton(Dock1Cards);
        else if (Click == 2)
            ClickOnPlayButton(Dock2Cards);
        else
            ClickOnPlayButton(Dock3Cards);
    }

    #endregion
    #region CardSort
    /// <summary>
    /// Each OrderBy starts a new primary sort instead of refining the last one, so the result is
    /// ordered by name, descending. Because LINQ sorting is stable, cards with equal names keep
    /// their input order. Names compare as text, so "k9" comes before "k10" and "l2" before "f8".
    /// </summary>
    public List<GameObject> CardSort(List<GameObject> GameCard)
    {
        List<GameObject> SortGameCard = new List<GameObject>();
        SortGameCard = GameCard.OrderBy(go => go.name).OrderBy(go => go.name).OrderByDescending(go => go.name).ToList();
        return SortGameCard;
    }
    #endregion
    /// <summary>
    /// Loading_Screen is activated first so it is showing while the LoadALevel(2) coroutine runs.
    /// </summary>
    public void ClickonRestartButton()
    {
        Loading_Screen.gameObject.SetActive(true);
        StartCoroutine(LoadALevel(2));
    }
  

    #region HundleTheCardsPlayOfAIPlayear
    /// <summary>
    /// Plays one card for Player_Id, either leading a new trick or following the first card of the
    /// current one. The card is then taken out of the player's hand and counted in
    /// TotalRunningCards.
    /// </summary>
    public void HundleTheCardsPlayOfAIPlayear(int Player_Id)
    {
        GameObject CardToDrop=null;
        // An empty CardsInRunningUttar means this player leads. When TotalUttar is 1, the
        // opening-trick picker is used.
        if (CardsInRunningUttar.Count == 0)
        {
            if (TotalUttar == 1)
            {
                CardToDrop = PickFirstCardOfFirstUttarOfAIPlayer(Player_Id);
                // KapatUttar uses ' ' to mean "not set". Only the first suit this player leads is
                // recorded; later leads leave it as it is.
                if (Playears[Player_Id].KapatUttar == ' ')
                {
                    Playears[Player_Id].KapatUttar = CardToDrop.name[0];
                }
            }
            else
            {
                CardToDrop = PickCardOfNotFirstUttarFirstCard(Player_Id);
            }
            // The player at index totalPlayear - 1 gets colliders only on cards of the led suit if
            // they hold that suit. If they hold none of it, colliders go on for every card in
            // TotalCards.
            bool status=CheckAnyPlayerContainsAnyCard(CardToDrop.name[0], totalPlayear -1);
            if (status)
            {
                for (int i = 0 ; i < Playears[totalPlayear-1].TotalCards.Count; i++)
                {
                    if (Playears[totalPlayear-1].TotalCards[i].name[0] == CardToDrop.name[0])
                    {
                        Playears[totalPlayear-1].TotalCards[i].GetComponent<BoxCollider2D>().enabled = true;
                    }
                    else
                    {
                        Playears[totalPlayear-1].TotalCards[i].GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                {
                    Playears[totalPlayear - 1].TotalCards[i].GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }
        else
        {
            // When following, only the suit of the first card in the trick is passed to the
            // picker.
            RunningFirstCard = CardsInRunningUttar.ElementAt(0);
            char c = RunningFirstCard.name[0];
            CardToDrop = PickSecoundCardOfAnyUttar(c,Player_Id);
        }
        // A card tagged "13" leaves its suit's list in TotalAekka, and one tagged "9" leaves its
        // suit's list in TotalMindi. Each loop amounts to a lookup by suit letter, so a suit with
        // no key is skipped. The pickers must return a card, since a null CardToDrop throws here.
        if (CardToDrop.tag == "13")
        {
            foreach (char key in TotalAekka.Keys)
            {
                if (key == CardToDrop.name[0])
                {
                    TotalAekka[key].Remove(CardToDrop);
                }
            }
        }
        if (CardToDrop.tag == "9")
        {
            foreach (char key in TotalMindi.Keys)
            {
                if (key == CardToDrop.name[0])
                {
                    TotalMindi[key].Remove(CardToDrop);
                }
            }
        }
        // The collider is switched off so the played card no longer responds to clicks.
        CardToDrop.GetComponent<BoxCollider2D>().enabled = false;
        // The card is added before StartCoroutine because StartCoroutine runs the coroutine up to
        // its first yield at once, so that part already sees the card in the trick. RemoveCard
        // runs after that first part.
        CardsInRunningUttar.Add(CardToDrop);
        StartCoroutine(StartAnimatingTheCard(CardToDrop, Player_Id));
        RemoveCard(CardToDrop, Player_Id);
        TotalRunningCards++;
    }
	#endregion
    #region CheckAnyPlayerContainsAnyCard
    /// <summary>
    /// Checks only the single player Player_ID and returns true when that player holds at least one
    /// card of suit c: 'c' checks Chatti, 'f' Fali, 'k' Kali and 'l' Lali. Any other character
    /// returns false.
    /// </summary>
    public bool CheckAnyPlayerContainsAnyCard(char c,int Player_ID)
    {
        bool status = false;
        if (c == 'c' && Playears[Player_ID].Chatti.Count != 0)
        {
            status = true;
        }
        else if (c == 'f' && Playears[Player_ID].Fali.Count != 0)
        {
            status = true;
        }
        else if (c == 'k' && Playears[Player_ID].Kali.Count != 0)
        {
            status = true;
        }
        else if (c == 'l' && Playears[Player_ID].Lali.Count != 0)
        {
            status = true;
        }
        else
        {
            status = false;
        }
        return status;
    }
    #endregion
    #region PickCardFromHakam
    /// <summary>
    /// Works in the suit named by the first letter of Hakam's name; any letter other than c, f or k
    /// is treated as l.
    /// </summary>
    public GameObject PickCardFromHakam(int Playear_Id)
    {
        GameObject CardToDrop = null;
        if (Hakam.name[0] == 'c')
        {
            // If the player holds that suit, the card tagged "9" is returned; when several match,
            // the last one in list order wins.
            if (Playears[Playear_Id].Chatti.Count != 0)
            {
                for (int i = 0; i < Playears[Playear_Id].Chatti.Count; i++)
                {
                    if (Playears[Playear_Id].Chatti.ElementAt(i).tag == "9")
                    {
                        CardToDrop = Playears[Playear_Id].Chatti.ElementAt(i);
                    }
                }
                // With no "9" in the suit, the lowest card from PickTheSmallestValueCard is used.
                if (CardToDrop == null)
                {
                    CardToDrop = PickTheSmallestValueCard(Playears[Playear_Id].Chatti);
                }
            }
            else
            {
                // Holding none of Hakam's suit clears the player's HakamUttar and sets Kapat to
                // false before falling back to PickSmallestHideCard.
                Playears[Playear_Id].HakamUttar.Clear();
                Playears[Playear_Id].Kapat = false;
                CardToDrop = PickSmallestHideCard(Playear_Id);
            }
        }
        else if (Hakam.name[0] == 'f')
        {
            if (Playears[Playear_Id].Fali.Count != 0)
            {
                for (int i = 0; i < Playears[Playear_Id].Fali.Count; i++)
                {
                    if (Playears[Playear_Id].Fali.ElementAt(i).tag == "9")
                    {
                        CardToDrop = Playears[Playear_Id].Fali.ElementAt(i);
                    }
                }
                if (CardToDrop == null)
                {
                    CardToDrop = PickTheSmallestValueCard(Playears[Playear_Id].Fali);
                }
            }
            else
            {
                Playears[Playear_Id].HakamUttar.Clear();
                Playears[Playear_Id].Kapat = false;
                CardToDrop = PickSmallestHideCard(Playear_Id);
            }
        }
        else if (Hakam.name[0] == 'k')
        {
            if (Playears[Playear_Id].Kali.Count != 0)
            {
                for (int i = 0; i < Playears[Playear_Id].Kali.Count; i++)
                {
                    if (Playears[Playear_Id].Kali.ElementAt(i).tag == "9")
                    {
                        CardToDrop = Playears[Playear_Id].Kali.ElementAt(i);
                    }
                }
                if (CardToDrop == null)
                {
                    CardToDrop = PickTheSmallestValueCard(Playears[Playear_Id].Kali);
                }
            }
            else
            {
                Playears[Playear_Id].HakamUttar.Clear();
                Playears[Playear_Id].Kapat = false;
                CardToDrop = PickSmallestHideCard(Playear_Id);
            }
        }
        else
        {
            if (Playears[Playear_Id].Lali.Count != 0)
            {
                for (int i = 0; i < Playears[Playear_Id].Lali.Count; i++)
                {
                    if (Playears[Playear_Id].Lali.ElementAt(i).tag == "9")
                    {
                        CardToDrop = Playears[Playear_Id].Lali.ElementAt(i);
                    }
                }
                if (CardToDrop == null)
                {
                    CardToDrop = PickTheSmallestValueCard(Playears[Playear_Id].Lali);
                }
            }
            else
            {
                Playears[Playear_Id].HakamUttar.Clear();
                Playears[Playear_Id].Kapat = false;
                CardToDrop = PickSmallestHideCard(Playear_Id);
            }
        }
        return CardToDrop;
    }
    #endregion
    #region PickCardOfNotFirstUttarFirstCard
    /// <summary>
    /// Chooses the lead card for any trick after the first. Each branch tries a chain of suit
    /// checks, and a last step below replaces a null result with a random card.
    /// </summary>
    public GameObject PickCardOfNotFirstUttarFirstCard(int Player_ID)
    {
        GameObject CardToDrop = null;
        // With one card left, that card is played whatever the suit checks would say.
        if (Playears[Player_ID].TotalCards.Count == 1)
        {
            CardToDrop = Playears[Player_ID].TotalCards[0];
        }
        else
        {
            // While HakamPadi is false, the suit from CheckKapatPlayer is used if the player holds
            // it. Otherwise the suit from CheckTheEnymyKapatPlayear is used, and if both give ' ',
            // PickFirstCardOfFirstUttarOfAIPlayer decides. Each path records the chosen suit in
            // KapatUttar if it is still ' '.
            if (!HakamPadi)
            {
                
                char K = CheckKapatPlayer(Player_ID);
                if (K == ' ')
                {
                    K = CheckTheEnymyKapatPlayear(Player_ID);

                        if (K == ' ')
                        {
                            CardToDrop = PickFirstCardOfFirstUttarOfAIPlayer(Player_ID);
                            if (Playears[Player_ID].KapatUttar == ' ')
                            {
                                Playears[Player_ID].KapatUttar = CardToDrop.name[0];
                            }
                        }
                        else
                        {
                            CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                            if (Playears[Player_ID].KapatUttar == ' ')
                            {
                                Playears[Player_ID].KapatUttar = CardToDrop.name[0];
                            }
                    } 
                    
                }
                else
                {
                    // Only the suit from CheckKapatPlayer is checked against the hand. A suit from
                    // CheckTheEnymyKapatPlayear goes straight to PickTheSmallestCardFromAnyUttar.
                    bool T = CheckAnyPlayerContainsAnyCard(K, Player_ID);
                    if (T == true)
                    {
                        CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                    }
                    else
                    {
                        K = CheckTheEnymyKapatPlayear(Player_ID);
                        if (K == ' ')
                        {
                            CardToDrop = PickFirstCardOfFirstUttarOfAIPlayer(Player_ID);
                            if (Playears[Player_ID].KapatUttar == ' ')
                            {
                                Playears[Player_ID].KapatUttar = CardToDrop.name[0];
                            }
                        }
                        else
                        {
                            CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                            if (Playears[Player_ID].KapatUttar == ' ')
                            {
                                Playears[Player_ID].KapatUttar = CardToDrop.name[0];
                            }
                        }
                    }
                    // This null check covers only the branch where CheckKapatPlayer returned a
                    // suit.
                    if (CardToDrop == null)
                    {
                        CardToDrop = PickSmallestHideCard(Player_ID);
                        if (Playears[Player_ID].KapatUttar == ' ')
                        {
                            Playears[Player_ID].KapatUttar = CardToDrop.name[0];
                        }
                    }
                }
            }
            else
            {
               
                // While HakamPadi is true, the order is: the suit from
                // CheckTheHakamKapatPlayer(Player_ID, 2), tried through PickTheMindiFromTheUttar
                // and then its lowest card; then the suit from CheckTheEnymyKapatUttar(Player_ID,
                // 3); then Hakam's suit; then a random card. Unlike the false branch, nothing here
                // writes KapatUttar.
                char K = CheckTheHakamKapatPlayer(Player_ID, 2);
                if (K != ' ')
                {
                    bool T = CheckAnyPlayerContainsAnyCard(K, Player_ID);
                    if (T == true)
                    {
                        CardToDrop = PickTheMindiFromTheUttar(K, Player_ID);
                        if (CardToDrop == null)
                        {
                            CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                        }
                    }
                    else
                    {
                        // Reached when the player holds none of the first suit. If
                        // CheckTheEnymyKapatUttar also gives ' ', the choice falls to
                        // CheckTheEnymyKapatPlayear.
                        K = CheckTheEnymyKapatUttar(Player_ID, 3);
                        if (K != ' ')
                        {
                            bool M = CheckAnyPlayerContainsAnyCard(K, Player_ID);
                            if (M == true)
                            {
                                CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                            }
                            else
                            {
                                bool L = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);
                                if (L == true)
                                {
                                    CardToDrop = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                }
                                else
                                {
                                    // Any card in TotalCards can be chosen here.
                                    CardToDrop = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
                                }
                            }
                        }
                        else
                        {
                            K = CheckTheEnymyKapatPlayear(Player_ID);
                            if (K == ' ')
                            {
                                CardToDrop = PickFirstCardOfFirstUttarOfAIPlayer(Player_ID);
                            }
                            else
                            {
                                CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    // Same chain as the branch above, without the PickTheMindiFromTheUttar step.
                    K = CheckTheEnymyKapatUttar(Player_ID, 3);
                    if (K != ' ')
                    {
                        bool M = CheckAnyPlayerContainsAnyCard(K, Player_ID);
                        if (M == true)
                        {
                            CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                        }
                        else
                        {
                            bool L = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);
                            if (L == true)
                            {
                                CardToDrop = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                // Here the lowest card of Hakam's suit is dropped when it is
                                // tagged "9", leaving CardToDrop null so PickSmallestHideCard
                                // replaces it below. The matching path above keeps such a card.
                                if (CardToDrop.tag == "9")
                                {
                                    CardToDrop = null;
                                }
                            }
                            else
                            {
                                CardToDrop = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
                            }
                        }
                    }
                    else
                    {
                        K = CheckTheEnymyKapatPlayear(Player_ID);
                        if (K == ' ')
                        {
                            CardToDrop = PickFirstCardOfFirstUttarOfAIPlayer(Player_ID);
                        }
                        else
                        {
                            CardToDrop = PickTheSmallestCardFromAnyUttar(K, Player_ID);
                        }
                    }
                    if(CardToDrop == null)
                    {
                        CardToDrop = PickSmallestHideCard(Player_ID);
                    }
                }
            }

            // Final fallback: a random card from TotalCards, where any index can come up because
            // the upper bound is excluded. TotalCards must not be empty; Random.Range(0, 0)
            // returns 0 and ElementAt(0) then throws.
            if (CardToDrop == null)
            {
                CardToDrop = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
            }
        }
        return CardToDrop;
    }
    #endregion
    #region PickTheSmallestCardFromAnyUttar
    /// <summary>
    /// Returns the lowest card of suit c (c, f or k, with any other letter meaning l). If
    /// PickTheSmallestValueCard returns null, a random card of that suit is used.
    /// </summary>
    public GameObject PickTheSmallestCardFromAnyUttar(char c,int Player_ID)
    {
        // The player must hold suit c. With an empty suit list, the fallback calls Random.Range(0,
        // 0), which returns 0, and ElementAt(0) then throws.
        GameObject CardToDrop = null;
        if (c == 'c')
        {
            CardToDrop = PickTheSmallestValueCard(Playears[Player_ID].Chatti);
            if (CardToDrop == null)
            {
                CardToDrop = Playears[Player_ID].Chatti.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].Chatti.Count));
            }
        }
        else if (c == 'f')
        {
            CardToDrop = PickTheSmallestValueCard(Playears[Player_ID].Fali);
            if (CardToDrop == null)
            {
                CardToDrop = Playears[Player_ID].Fali.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].Fali.Count));
            }
        }
        else if (c == 'k')
        {
            CardToDrop = PickTheSmallestValueCard(Playears[Player_ID].Kali);
            if (CardToDrop == null)
            {
                CardToDrop = Playears[Player_ID].Kali.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].Kali.Count));
            }
        }
        else
        {
            CardToDrop = PickTheSmallestValueCard(Playears[Player_ID].Lali);
            if (CardToDrop == null)
            {
                CardToDrop = Playears[Player_ID].Lali.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].Lali.Count));
            }
        }
        return CardToDrop;
    }
    #endregion
}
