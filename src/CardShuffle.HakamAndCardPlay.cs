/*
 * Runs trick play and the reveal of the trump card held in Hakam for a card game, as part of the
 * CardShuffle MonoBehaviour. CompairCards scores two or three card lists position by position and
 * picks one card from the winning list. StartAnimatingTheCard is a coroutine that animates a
 * played card and then does one of three things: settles a full trick, hands the turn to the next
 * AI seat, or opens the human seat (index totalPlayear-1) with only legal cards clickable. When
 * the human cannot follow suit, it may call HideTheBackHakamCard and SetHakamToAllPlayers to
 * reveal and tint the trump suit. All of these share the Playears hand lists, CardsInRunningUttar,
 * Hakam and the HakamPadi flag, and each card's suit is read from the first letter of its name.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Advertisements;

public partial class CardShuffle : MonoBehaviour
{
    /// <summary>
    /// Scores lists by their tags parsed as integers, taken index by index over cardList1.Count.
    /// The other lists must be at least that long, or ElementAt throws, and a non-numeric tag makes
    /// int.Parse throw. A count other than 2 or 3 skips both branches, so null is returned.
    /// </summary>
    public GameObject CompairCards(int count, List<GameObject> cardList1, List<GameObject> cardList2, List<GameObject> cardList3)
    {
        GameObject CardPicktoTweenPosition = null;
        // At each index, a list with a strictly higher tag than both others gains a point. If no
        // list is strictly highest, all three gain one, including a lower list. Example: list1
        // [5,3], list2 [4,3], list3 [2,1] gives index 0 to list1, and the 3-3 tie at index 1
        // credits everyone, so the totals are 2,1,1 and list1 wins.
        if (count == 3)
        {
            int uttar = 0;
            int uttar1 = 0;
            int uttar2 = 0;

            for (int i = 0; i < cardList1.Count; i++)
            {
                if (int.Parse(cardList1.ElementAt(i).tag) > int.Parse(cardList2.ElementAt(i).tag) && int.Parse(cardList1.ElementAt(i).tag) > int.Parse(cardList3.ElementAt(i).tag))
                {
                    uttar++;
                }
                else if (int.Parse(cardList2.ElementAt(i).tag) > int.Parse(cardList1.ElementAt(i).tag) && int.Parse(cardList2.ElementAt(i).tag) > int.Parse(cardList3.ElementAt(i).tag))
                {
                    uttar1++;
                }
                else if (int.Parse(cardList3.ElementAt(i).tag) > int.Parse(cardList1.ElementAt(i).tag) && int.Parse(cardList3.ElementAt(i).tag) > int.Parse(cardList2.ElementAt(i).tag))
                {
                    uttar2++;
                }
                else
                {
                    uttar++;
                    uttar1++;
                    uttar2++;
                }
            }
            // Only a strict leader is chosen here. Any tie for the top score falls through to the
            // final else, which uses cardList1.
            if (uttar > uttar1 && uttar > uttar2)
            {
                for (int i = 0; i < cardList1.Count; i++)
                {
                    // The loop does not stop at a match, so when several cards carry tag "9" the
                    // last one in the list is kept.
                    if (cardList1.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList1.ElementAt(i);
                    }
                }
                // Without a "9" card, the choice falls back to PickTheSmallestValueCard on the
                // same winning list.
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList1);
                }
            }
            else if (uttar1 > uttar && uttar1 > uttar2)
            {
                for (int i = 0; i < cardList2.Count; i++)
                {
                    if (cardList2.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList2.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList2);
                }
            }
            else if (uttar2 > uttar && uttar2 > uttar1)
            {
                for (int i = 0; i < cardList3.Count; i++)
                {
                    if (cardList3.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList3.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList3);
                }
            }
            else
            {
                for (int i = 0; i < cardList1.Count; i++)
                {
                    if (cardList1.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList1.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList1);
                }
            }
        }
        else if (count == 2)
        {
            // With two lists, equal tags credit both counters, so only indices where the values
            // differ decide the winner.
            int uttar = 0;
            int uttar1 = 0;
            for (int i = 0; i < cardList1.Count; i++)
            {
                if (int.Parse(cardList1.ElementAt(i).tag) > int.Parse(cardList2.ElementAt(i).tag))
                {
                    uttar++;
                }
                else if (int.Parse(cardList1.ElementAt(i).tag) < int.Parse(cardList2.ElementAt(i).tag))
                {
                    uttar1++;
                }
                else
                {
                    uttar++;
                    uttar1++;
                }
            }
            if (uttar > uttar1)
            {
                for (int i = 0; i < cardList1.Count; i++)
                {
                    if (cardList1.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList1.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList1);
                }
            }
            else if (uttar < uttar1)
            {
                for (int i = 0; i < cardList2.Count; i++)
                {
                    if (cardList2.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList2.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList2);
                }
            }
            else
            {
                // Equal totals fall back to cardList1, the same as the three-list tie.
                for (int i = 0; i < cardList1.Count; i++)
                {
                    if (cardList1.ElementAt(i).tag == "9")
                    {
                        CardPicktoTweenPosition = cardList1.ElementAt(i);
                    }
                }
                if (CardPicktoTweenPosition == null)
                {
                    CardPicktoTweenPosition = PickTheSmallestValueCard(cardList1);
                }
            }
        }
        return CardPicktoTweenPosition;
    }

    /// <summary>
    /// Plays the trump timer animation for seat id, then plays a card-back opening animation for
    /// the seat in Check. It then adds the Hakam card to that seat's hand. The clip arrays
    /// TimeforHukam6 and TimeforHukam4 are indexed by id, so id must be within their length.
    /// </summary>
    public void HideTheBackHakamCard(int id)
    {
        if (totalPlayear == 6)
        {
            TimeForHukam.GetComponent<Animator>().enabled = true;
            if (Application.platform == RuntimePlatform.Android)
            {
                // On Android screens larger than 7.5 inches diagonally, six-player seats 1 and 3
                // use dedicated clips. Every other case uses the clip array entry for id.
                if (DeviceDiagonalSizeInInches() > 7.5f)
                {
                    if (id == 1)
                    {
                        // Passing layer -1 and normalized time 0 restarts the state from its first
                        // frame, so a replay is not skipped even if the animator is already in
                        // that state.
                        TimeForHukam.GetComponent<Animator>().Play("6PlayerLeftupMitabTimeforHakam", -1, 0f);
                    }
                    else if (id == 3)
                    {
                        TimeForHukam.GetComponent<Animator>().Play("6PlayerRightUpMitabTimeforHakam", -1, 0f);
                    }
                    else
                    {
                        TimeForHukam.GetComponent<Animator>().Play(TimeforHukam6[id], -1, 0f);
                    }
                }
                else
                {
                    TimeForHukam.GetComponent<Animator>().Play(TimeforHukam6[id], -1, 0f);
                }
            }
            else
            {
                TimeForHukam.GetComponent<Animator>().Play(TimeforHukam6[id], -1, 0f);
            }
        }
        else
        {
            TimeForHukam.GetComponent<Animator>().enabled = true;
            TimeForHukam.GetComponent<Animator>().Play(TimeforHukam4[id], -1, 0f);
        }

        rotate = false;
        Back[0].transform.rotation = Quaternion.Euler(0, 0, 0);
        Back[0].GetComponent<Animator>().enabled = true;
        if (totalPlayear == 6)
        {
            // Any seat other than the human animates Back[0]. The human seat animates
            // Back[HideIndex] instead, and on large Android screens it uses a single fixed clip
            // for both player counts.
            if (Check != totalPlayear - 1)
            {
                Back[0].GetComponent<Animator>().enabled = true;
                print("HakamOpenAnimation6 [Check]...." + HakamOpenAnimation6[Check]);

                Back[0].GetComponent<Animator>().Play(HakamOpenAnimation6[Check]);
            }
            else
            {
                Back[HideIndex].GetComponent<Animator>().enabled = true;
                if (Application.platform == RuntimePlatform.Android)
                {
                    if (DeviceDiagonalSizeInInches() > 7.5f)
                    {
                        Back[HideIndex].GetComponent<Animator>().Play("DownOpenHakamAnimationMitab", -1, 0f);
                    }
                    else
                    {
                        Back[HideIndex].GetComponent<Animator>().Play(HakamOpenAnimation6[Check], -1, 0f);
                    }
                }
                else
                {
                    Back[HideIndex].GetComponent<Animator>().Play(HakamOpenAnimation6[Check], -1, 0f);
                }
            }
        }
        else
        {
            if (Check != totalPlayear - 1)
            {
                Back[0].GetComponent<Animator>().enabled = true;
                Back[0].GetComponent<Animator>().Play(HakamOpenAnimation4[Check], -1, 0f);
            }
            else
            {
                Back[HideIndex].GetComponent<Animator>().enabled = true;
                if (Application.platform == RuntimePlatform.Android)
                {
                    if (DeviceDiagonalSizeInInches() > 7.5f)
                    {
                        Back[HideIndex].GetComponent<Animator>().Play("DownOpenHakamAnimationMitab", -1, 0f);
                    }
                    else
                    {
                        Back[HideIndex].GetComponent<Animator>().Play(HakamOpenAnimation4[Check], -1, 0f);

                    }
                }
                else
                {
                    Back[HideIndex].GetComponent<Animator>().Play(HakamOpenAnimation4[Check], -1, 0f);

                }
            }
        }
        // The card goes into TotalCards and into the suit list picked by its first letter: 'c' to
        // Chatti, 'f' to Fali, 'k' to Kali, and any other letter to Lali. RemoveCard and checkcard
        // use the same mapping, so the suit lists stay in step with TotalCards.
        Playears[Check].TotalCards.Add(Hakam);
        char c = Hakam.name[0];
        if (c == 'c')
        {
            Playears[Check].Chatti.Add(Hakam);
        }
        else if (c == 'f')
        {
            Playears[Check].Fali.Add(Hakam);
        }
        else if (c == 'k')
        {
            Playears[Check].Kali.Add(Hakam);
        }
        else
        {
            Playears[Check].Lali.Add(Hakam);
        }
        // Only the human hand is re-sorted and laid out again, because it is the visible hand.
        if (Check == totalPlayear - 1)
        {
            Playears[Check].TotalCards = CardSort(Playears[Check].TotalCards);
            ArrangeTheCardsInShortingOrder(Playears[Check].TotalCards);
        }
        // This green tint, 122,216,177, marks trump cards. SetHakamToAllPlayers applies the same
        // value, which keeps trump colouring consistent between the table and the hands.
        Hakam.GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
    }
    // hakam
    public void SetHakamToAllPlayers()
    {
        // Matches cards by first name letter against Hakam. Cards already on the table are tinted
        // first, then each player's suit list for that letter.
        char c = Hakam.name[0];
        for (int i = 0; i < CardsInRunningUttar.Count; i++)
        {
            if (CardsInRunningUttar[i].name[0] == Hakam.name[0])
            {
                CardsInRunningUttar[i].GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
            }
        }
        // The popup coroutine is started inside the player loop, once per player. Its index is 0
        // for 'c', 2 for 'f', 1 for 'k' and 3 for any other letter.
        for (int i = 0; i < totalPlayear; i++)
        {
            if (c == 'c')
            {
                StartCoroutine(SetHakamPopupAnimation(0));
                for (int j = 0, chati = Playears[i].Chatti.Count; j < chati; j++)
                {
                    Playears[i].Chatti[j].GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
                }
            }

            else if (c == 'f')
            {
                StartCoroutine(SetHakamPopupAnimation(2));
                for (int j = 0, Fali = Playears[i].Fali.Count; j < Fali; j++)
                {
                    Playears[i].Fali[j].GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
                }
            }

            else if (c == 'k')
            {
                StartCoroutine(SetHakamPopupAnimation(1));
                for (int j = 0, Kali = Playears[i].Kali.Count; j < Kali; j++)
                {
                    Playears[i].Kali[j].GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
                }
            }

            else
            {
                StartCoroutine(SetHakamPopupAnimation(3));

                for (int j = 0, Lali = Playears[i].Lali.Count; j < Lali; j++)
                {
                    Playears[i].Lali[j].GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
                }
            }
        }
    }

    /// <summary>
    /// Clears AllowRotate and deactivates the first child of the seat's image. The image must have
    /// at least one child, or GetChild throws.
    /// </summary>
    public void HideTheHighLightedCard(int id, Image[] Player)
    {
        AllowRotate = false;
        Player[id].transform.GetChild(0).gameObject.SetActive(false);
    }

    // how to start the animation
    IEnumerator StartAnimatingTheCard(GameObject Card, int Player_Id)
    {
        // The extra 1.5-second pause applies only to the first card after HideHakamPadi is set,
        // because the flag is cleared right after it.
        if (HideHakamPadi)
        {
            yield return new WaitForSeconds(1.5f);
            HideHakamPadi = false;
        }
        // The random delays here and below vary the pace of AI play.
        yield return new WaitForSeconds(UnityEngine.Random.Range(.5f, .8f));
        // Tag "9" cards trigger the pickup sound only when Sound is 1.
        if (Card.tag == "9" && Sound == 1)
        {
            Pickmindi.Play();
        }

        // The z value comes from the number of cards on the table, so successive cards of one
        // trick get different depths.
        Card.transform.position = new Vector3(Card.transform.position.x, Card.transform.position.y, -CardsInRunningUttar.Count);

        // Seats 0, 1 and 2 choose clips by player count. Seats 3 and 4 are handled only in
        // six-player games. The human seat, index totalPlayear-1, gets no clip here.
        if (Player_Id == 0)
        {
            Card.GetComponent<Animator>().enabled = true;
            if (totalPlayear == 4)
                Card.GetComponent<Animator>().Play("LeftPickCardAnimation", -1, 0f);
            else
                Card.GetComponent<Animator>().Play("6playerleftcarduttar", -1, 0f);
        }
        else if (Player_Id == 1)
        {
            Card.GetComponent<Animator>().enabled = true;
            if (totalPlayear == 4)
                Card.GetComponent<Animator>().Play("UpPickCardAnimation", -1, 0f);
            else
                Card.GetComponent<Animator>().Play("6PlayerLeftUpcarduttar", -1, 0f);
        }
        else if (Player_Id == 2)
        {
            Card.GetComponent<Animator>().enabled = true;
            if (totalPlayear == 4)
                Card.GetComponent<Animator>().Play("RightPickCardAnimation", -1, 0f);
            else
                Card.GetComponent<Animator>().Play("UpPickCardAnimation", -1, 0f);
        }
        else if (Player_Id == 3 && totalPlayear == 6)
        {
            Card.GetComponent<Animator>().enabled = true;
            if (totalPlayear == 4)
                Card.GetComponent<Animator>().Play("RightUpPickCardAnimation", -1, 0f);
            else
                Card.GetComponent<Animator>().Play("6PlayerRightUpcarduttar", -1, 0f);
        }
        else if (Player_Id == 4 && totalPlayear == 6)
        {
            Card.GetComponent<Animator>().enabled = true;
            if (totalPlayear == 4)
                Card.GetComponent<Animator>().Play("RightPickCardAnimation", -1, 0f);
            else
                Card.GetComponent<Animator>().Play("6PlayerRightCarduttar", -1, 0f);
        }
        ZIndex--;
        yield return new WaitForSeconds(UnityEngine.Random.Range(.8f, 1f));
        if (totalPlayear == 4)
        {
            HideTheHighLightedCard(Player_Id, Players4);
        }
        else
        {
            HideTheHighLightedCard(Player_Id, Players6);
        }

        //run for last player
        if (CardsInRunningUttar.Count == totalPlayear)
        {
            int id = CheckHighestCard(CardsInRunningUttar);
            id += RunningPlayearId;
            if (id >= totalPlayear)
            {
                id -= totalPlayear;
            }
            RunningPlayearId = id;
            HideAllRunningCards(CardsInRunningUttar, id);
            // When the human wins the trick they lead next, so every card in their hand becomes
            // clickable.
            if (id == totalPlayear - 1) //now user move allow move all the cards
            {
                for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                {
                    Playears[totalPlayear - 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }
            yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 1.5f));
        }
        else
        {
            //check if the player under the pot is player or not if not then lift the card own its own

            // move the cards to next player 
            if (Player_Id + 1 != totalPlayear - 1)
            {
                if (totalPlayear == 4)
                {
                    StartCoroutine(HighlightedAnimation(Player_Id + 1, Players4));
                }
                else
                {
                    StartCoroutine(HighlightedAnimation(Player_Id + 1, Players6));
                }
                HundleTheCardsPlayOfAIPlayear(Player_Id + 1);
                ZIndex = totalPlayear;
            }
            else
            {
                MyTurn.SetActive(true);
                if (Vibrate == 1)
                {
                    Handheld.Vibrate();
                }
                // The lead suit is the first letter of the first card on the table. In this branch
                // Player_Id+1 equals totalPlayear-1, so the loop bound and the indexed hand refer
                // to the same human hand.
                RunningFirstCard = CardsInRunningUttar.ElementAt(0);
                char c = RunningFirstCard.name[0];
                int totalCards = Playears[Player_Id + 1].TotalCards.Count;
                int playcards = 0;

                for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                {
                    if (Playears[Player_Id + 1].TotalCards[i].name.StartsWith(c.ToString()))
                    {
                        playcards = 1;
                    }
                }
                // When the human holds the lead suit, only those cards keep their colliders. Other
                // cards are dimmed to grey. Once trump is revealed (HakamPadi), trump cards are
                // dimmed to a darker green instead, so they stay recognisable.
                if (playcards == 1)
                {
                    for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                    {
                        if (Playears[Player_Id + 1].TotalCards[i].name.StartsWith(c.ToString()))
                        {
                            Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                        }
                        else
                        {
                            Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
                            if (!HakamPadi)
                            {
                                Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(55, 55, 55, 255);
                            }
                            else
                            {
                                if (Playears[Player_Id + 1].TotalCards[i].gameObject.name[0] == Hakam.name[0])
                                {
                                    Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(38, 96, 72, 255);
                                }
                                else
                                {
                                    Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(55, 55, 55, 255);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The human cannot follow suit. If trump is still hidden, HakamPadi is set so
                    // this reveal path runs once, and the timer clip plays for the human's seat
                    // index: 5 of six or 3 of four.
                    if (!HakamPadi)
                    {
                        HakamPadi = true;
                        
                         if (totalPlayear == 6)
                        {
                            TimeForHukam.GetComponent<Animator>().enabled = true;
                            TimeForHukam.GetComponent<Animator>().Play(TimeforHukam6[5], -1, 0f);
                        }
                        else
                        {
                            TimeForHukam.GetComponent<Animator>().enabled = true;
                            TimeForHukam.GetComponent<Animator>().Play(TimeforHukam4[3], -1, 0f);
                        }

                        // In GameMode 0 the trump is revealed at once and tinted for everyone.
                        // Then the rule is checked: if the human holds any trump card, only trump
                        // cards stay clickable, and a lead suit other than trump is recorded in
                        // HakamUttar.
                        if (GameMode == 0)
                        {
                            HideTheBackHakamCard(totalPlayear - 1);
                            SetHakamToAllPlayers();
                            if (CheckAnyPlayerContainsAnyCard(Hakam.name[0], totalPlayear - 1))
                            {
                                for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                                {
                                    if (Playears[Player_Id + 1].TotalCards[i].name.StartsWith(Hakam.name[0].ToString()))
                                    {
                                        Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                                    }
                                    else
                                    {
                                        Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = false;
                                        Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(55, 55, 55, 255);
                                    }
                                }
                                if (c != Hakam.name[0])
                                {
                                    Playears[totalPlayear - 1].HakamUttar.Add(c);
                                }
                            }
                            else // hakam not contain any of turn cards so all have to move in back
                            {
                                // If the human holds no trump, HakamUttar is emptied and Kapat is
                                // cleared, and every card is made playable.
                                Playears[totalPlayear - 1].HakamUttar.Clear();
                                Playears[totalPlayear - 1].Kapat = false;
                                for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                                {
                                    Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                                }
                            }
                        }
                        else
                        {
                            // In other game modes the trump stays hidden. The lead suit is
                            // recorded only while Kapat is set and only once, TimeForHakam is
                            // raised, and all cards are made playable.
                            if (Playears[totalPlayear - 1].Kapat && !Playears[totalPlayear - 1].HakamUttar.Contains(c))
                            {
                                Playears[totalPlayear - 1].HakamUttar.Add(c);
                            }
                            TimeForHakam = true;
                            for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                            {
                                Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                            }
                        }
                    }
                    else
                    {
                        // With trump already revealed, a trump lead clears HakamUttar and Kapat. A
                        // different lead suit is added once while Kapat holds. In either case, all
                        // cards are made playable.
                        if (c == Hakam.name[0])
                        {
                            Playears[totalPlayear - 1].HakamUttar.Clear();
                            Playears[totalPlayear - 1].Kapat = false;
                        }
                        else if (Playears[totalPlayear - 1].Kapat && !Playears[totalPlayear - 1].HakamUttar.Contains(c) && c != Hakam.name[0])
                        {
                            Playears[totalPlayear - 1].HakamUttar.Add(c);
                        }
                        for (int i = 0; i < Playears[totalPlayear - 1].TotalCards.Count; i++)
                        {
                            Playears[Player_Id + 1].TotalCards[i].gameObject.GetComponent<BoxCollider2D>().enabled = true;
                        }
                    }
                }

                // Touch input opens only after the human's colliders and colours have been set
                // above.
                AllowToTouchCard = true;
            }
        }
    }

    /// <summary>
    /// Waits one second before the AI in seat m plays, so its move does not happen at once.
    /// </summary>
    public System.Collections.IEnumerator CallingDelayFunction(int m)
    {
        yield return new WaitForSeconds(1);
        HundleTheCardsPlayOfAIPlayear(m);
    }

    // check the color of the card
    public bool checkcard(GameObject card, int Player_Id)
    {
        bool status = false;
        if (card.name[0] == 'c')
        {
            if (Playears[Player_Id].Chatti.Count != 0)
            {
                status = true;
            }
            else
            {
                status = false;
            }
        }
        else if (card.name[0] == 'f')
        {
            if (Playears[Player_Id].Fali.Count != 0)
            {
                status = true;
            }
            else
            {
                status = false;
            }
        }
        else if (card.name[0] == 'k')
        {
            if (Playears[Player_Id].Kali.Count != 0)
            {
                status = true;
            }
            else
            {
                status = false;
            }
        }
        else
        {
            if (Playears[Player_Id].Lali.Count != 0)
            {
                status = true;
            }
            else
            {
                status = false;
            }
        }
        return status;

    }
    //Remove the card
    public void RemoveCard(GameObject card, int Player_Id)
    {
        Playears[Player_Id].TotalCards.Remove(card);
        if (card.name[0] == 'c')
        {
            Playears[Player_Id].Chatti.Remove(card);
        }
        else if (card.name[0] == 'f')
        {
            Playears[Player_Id].Fali.Remove(card);
        }
        else if (card.name[0] == 'k')
        {
            Playears[Player_Id].Kali.Remove(card);
        }
        else
        {
            Playears[Player_Id].Lali.Remove(card);
        }
    }
}
