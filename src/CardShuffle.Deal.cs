/*
 * Shuffles a deck of card objects, deals it round-robin into four hands (52 cards) or six hands
 * (any other count), animates the deal, picks trick winners and hides one card as Hakam.
 * ClickOnPlayButton shuffles, groups the cards tagged "13" and "9" by the first letter of their
 * names, deals, and rotates which hand lands on which seat according to Check. It then gives each
 * seat its hand through AssignCardsToAllPlayears and starts StartShuffling or BackCardShuffling.
 * Those two coroutines share the fields count and checkShuffle, and at the end they either hand
 * play to an AI seat or let the last seat touch its cards. In mode 0, an AI seat also hides a
 * random card as Hakam, which CheckHighestCard later uses together with HakamPadi. The flags
 * rotate and AllowRotate keep the spinning coroutines running until something sets them to false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class CardShuffle : MonoBehaviour
{
    /// <summary>
    /// Entry point of a deal. The field n is overwritten with the deck size, and Cards is shuffled
    /// in place, so the caller's array order changes. The deal goes into the PLayear lists with Add
    /// and nothing here clears them first, so they must be empty on entry. Check decides which hand
    /// ends up on seat 0, and GameMode decides whether hands are sorted before being placed and
    /// which dealing coroutine runs.
    /// </summary>
    public void ClickOnPlayButton(GameObject[] Cards)
    {
        //Set the total number of cards present in this array.
        n = Cards.Length;
        // Aekka and Mindi only collect cards by tag. They feed the TotalAekka and TotalMindi
        // dictionaries and are not used later in this method.
        List<GameObject> Aekka = new List<GameObject>();
        List<GameObject> Mindi = new List<GameObject>();
        //Randomly Shuffle the Cards
        for (int i = 0; i < n; i++)
        {
            //Generate Random object
            int a = UnityEngine.Random.Range(i, n);

            //Swap the objects

            GameObject temp = Cards[i];
            // a comes from Range(i, n) with ints, so it lies in i..n-1 and each slot is swapped
            // with itself or a later slot. For example, with n = 52 and i = 50, a is 50 or 51.
            Cards[i] = Cards[a];
            Cards[a] = temp;
        }
        // Tags are compared as strings. A card tagged "13" goes into Aekka and a card tagged "9"
        // goes into Mindi.
        for (int i = 0; i < n; i++)
        {
            if (Cards[i].tag == "13")
            {
                Aekka.Add(Cards[i]);
            }

            if (Cards[i].tag == "9")
            {
                Mindi.Add(Cards[i]);
            }
        }

        // The same index j walks both Aekka and Mindi. ContainsKey keeps one dictionary entry per
        // first letter, so later cards with a letter that is already present add nothing new.
        for (int j = 0; j < Aekka.Count; j++)
        {
            if (!TotalAekka.ContainsKey(Aekka[j].name[0]))
            {
                // Each value holds every Aekka card sharing that first letter. For example, if the
                // four tag-13 cards start with c, f, k and l, the result is four keys, each
                // holding a one-card list.
                TotalAekka.Add(Aekka[j].name[0], Aekka.Where(obj => obj.name[0] == Aekka[j].name[0]).ToList());
            }

            if (!TotalMindi.ContainsKey(Mindi[j].name[0]))
            {
                TotalMindi.Add(Mindi[j].name[0], Mindi.Where(obj => obj.name[0] == Mindi[j].name[0]).ToList());
            }
        }

        // Mode 1 sorts every hand with CardSort before seating it. The other modes seat the hands
        // unsorted, and StartShuffling sorts the last seat's hand afterwards.
        if (GameMode == 1)
        {

            // Exactly 52 cards means four hands. Any other count is dealt six ways.
            // AssignCardsToAllPlayears reads 13 cards from each hand, so every hand needs at least
            // 13.
            if (Cards.Length == 52)
            {
                //Assign to 4 Playears
                for (int i = 0; i <= n - 1; i++)
                {
                    // Card i goes to hand (i % 4) + 1, so cards 0, 4, 8… go to PLayear1Cards. With
                    // 52 cards, each hand gets 13.
                    if (i % 4 == 0)
                        PLayear1Cards.Add(Cards[i]);
                    else if (i % 4 == 1)
                        PLayear2Cards.Add(Cards[i]);
                    else if (i % 4 == 2)
                        PLayear3Cards.Add(Cards[i]);
                    else
                        PLayear4Cards.Add(Cards[i]);
                }
                //Use Shorting for arrange the cards
                PLayear1Cards = CardSort(PLayear1Cards);
                // CardSort's result replaces each list, so the seats receive the sorted lists.
                PLayear2Cards = CardSort(PLayear2Cards);
                PLayear3Cards = CardSort(PLayear3Cards);
                PLayear4Cards = CardSort(PLayear4Cards);

                // 4 - Check picks a rotation so that hand (Check + 1) sits on seat 0… wait for
                // Check = 0 hand 1 sits on seat 0. Worked cases: with Check = 0, hands 1–4 go to
                // seats 0–3; with Check = 1 (4 - Check = 3), hand 4 goes to seat 0 and hand 3 to
                // seat 3.
                if (4 - Check == 4)
                {
                    AssignCardsToAllPlayears(PLayear1Cards, 0);
                    AssignCardsToAllPlayears(PLayear2Cards, 1);
                    AssignCardsToAllPlayears(PLayear3Cards, 2);
                    AssignCardsToAllPlayears(PLayear4Cards, 3);
                    // In every branch, the hand passed to StartShuffling is the one just placed on
                    // seat 3. That seat is the one AssignCardsToAllPlayears does not move, and its
                    // cards are animated one by one instead.
                    StartCoroutine(StartShuffling(PLayear4Cards, false));
                }
                else if (4 - Check == 3)
                {
                    AssignCardsToAllPlayears(PLayear4Cards, 0);
                    AssignCardsToAllPlayears(PLayear1Cards, 1);
                    AssignCardsToAllPlayears(PLayear2Cards, 2);
                    AssignCardsToAllPlayears(PLayear3Cards, 3);
                    StartCoroutine(StartShuffling(PLayear3Cards, false));
                }
                else if (4 - Check == 2)
                {
                    AssignCardsToAllPlayears(PLayear3Cards, 0);
                    AssignCardsToAllPlayears(PLayear4Cards, 1);
                    AssignCardsToAllPlayears(PLayear1Cards, 2);
                    AssignCardsToAllPlayears(PLayear2Cards, 3);
                    StartCoroutine(StartShuffling(PLayear2Cards, false));
                }
                else if (4 - Check == 1)
                {
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear1Cards, 3);
                    StartCoroutine(StartShuffling(PLayear1Cards, false));
                }
            }
            else
            {
                //Assign to 6 Playears
                for (int i = 0; i <= n - 1; i++)
                {
                    // Same round-robin as the four-player deal, but over six hands. Card i goes to
                    // hand (i % 6) + 1.
                    if (i % 6 == 0)
                        PLayear1Cards.Add(Cards[i]);
                    else if (i % 6 == 1)
                        PLayear2Cards.Add(Cards[i]);
                    else if (i % 6 == 2)
                        PLayear3Cards.Add(Cards[i]);
                    else if (i % 6 == 3)
                        PLayear4Cards.Add(Cards[i]);
                    else if (i % 6 == 4)
                        PLayear5Cards.Add(Cards[i]);
                    else
                        PLayear6Cards.Add(Cards[i]);
                }
                //Use Shorting for arrange the cards
                PLayear1Cards = CardSort(PLayear1Cards);
                PLayear2Cards = CardSort(PLayear2Cards);
                PLayear3Cards = CardSort(PLayear3Cards);
                PLayear4Cards = CardSort(PLayear4Cards);
                PLayear5Cards = CardSort(PLayear5Cards);
                PLayear6Cards = CardSort(PLayear6Cards);

                //Players 6 Deck
                if (6 - Check == 6)
                {
                    // StartCoroutine runs the coroutine up to its first yield at once, so in the
                    // six-player branches the first dealing step runs before the seats are
                    // assigned. The animated hand is again the one placed on the last seat, seat
                    // 5.
                    StartCoroutine(StartShuffling(PLayear6Cards, true));
                    AssignCardsToAllPlayears(PLayear1Cards, 0);
                    AssignCardsToAllPlayears(PLayear2Cards, 1);
                    AssignCardsToAllPlayears(PLayear3Cards, 2);
                    AssignCardsToAllPlayears(PLayear4Cards, 3);
                    AssignCardsToAllPlayears(PLayear5Cards, 4);
                    AssignCardsToAllPlayears(PLayear6Cards, 5);
                }
                else if (6 - Check == 5)
                {
                    StartCoroutine(StartShuffling(PLayear5Cards, true));
                    AssignCardsToAllPlayears(PLayear6Cards, 0);
                    AssignCardsToAllPlayears(PLayear1Cards, 1);
                    AssignCardsToAllPlayears(PLayear2Cards, 2);
                    AssignCardsToAllPlayears(PLayear3Cards, 3);
                    AssignCardsToAllPlayears(PLayear4Cards, 4);
                    AssignCardsToAllPlayears(PLayear5Cards, 5);
                }
                else if (6 - Check == 4)
                {
                    StartCoroutine(StartShuffling(PLayear4Cards, true));
                    AssignCardsToAllPlayears(PLayear5Cards, 0);
                    AssignCardsToAllPlayears(PLayear6Cards, 1);
                    AssignCardsToAllPlayears(PLayear1Cards, 2);
                    AssignCardsToAllPlayears(PLayear2Cards, 3);
                    AssignCardsToAllPlayears(PLayear3Cards, 4);
                    AssignCardsToAllPlayears(PLayear4Cards, 5);
                }
                else if (6 - Check == 3)
                {
                    StartCoroutine(StartShuffling(PLayear3Cards, true));
                    AssignCardsToAllPlayears(PLayear4Cards, 0);
                    AssignCardsToAllPlayears(PLayear5Cards, 1);
                    AssignCardsToAllPlayears(PLayear6Cards, 2);
                    AssignCardsToAllPlayears(PLayear1Cards, 3);
                    AssignCardsToAllPlayears(PLayear2Cards, 4);
                    AssignCardsToAllPlayears(PLayear3Cards, 5);
                }
                else if (6 - Check == 2)
                {
                    StartCoroutine(StartShuffling(PLayear2Cards, true));
                    AssignCardsToAllPlayears(PLayear3Cards, 0);
                    AssignCardsToAllPlayears(PLayear4Cards, 1);
                    AssignCardsToAllPlayears(PLayear5Cards, 2);
                    AssignCardsToAllPlayears(PLayear6Cards, 3);
                    AssignCardsToAllPlayears(PLayear1Cards, 4);
                    AssignCardsToAllPlayears(PLayear2Cards, 5);
                }
                else if (6 - Check == 1)
                {
                    StartCoroutine(StartShuffling(PLayear1Cards, true));
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear5Cards, 3);
                    AssignCardsToAllPlayears(PLayear6Cards, 4);
                    AssignCardsToAllPlayears(PLayear1Cards, 5);
                }
            }
        }
        else
        {
            // In this mode the hands are not passed through CardSort before seating.
            if (Cards.Length == 52)
            {
                // Assign to 4 Playears
                for (int i = 0; i <= n - 1; i++)
                {
                    if (i % 4 == 0)
                        PLayear1Cards.Add(Cards[i]);
                    else if (i % 4 == 1)
                        PLayear2Cards.Add(Cards[i]);
                    else if (i % 4 == 2)
                        PLayear3Cards.Add(Cards[i]);
                    else
                        PLayear4Cards.Add(Cards[i]);
                }

                // This test comes before the 4 - Check tests. So when Check is the last seat (3
                // with four players), it takes the case that would otherwise match 4 - Check == 1.
                // The seating is the same, but the deal is animated with the Back array.
                if (Check == totalPlayear - 1)
                {
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear1Cards, 3);
                    // The last seat's cards are not animated here. BackCardShuffling animates the
                    // Back objects in their place.
                    StartCoroutine(BackCardShuffling(Back, false));
                }
                else if (4 - Check == 4)
                {
                    AssignCardsToAllPlayears(PLayear1Cards, 0);
                    AssignCardsToAllPlayears(PLayear2Cards, 1);
                    AssignCardsToAllPlayears(PLayear3Cards, 2);
                    AssignCardsToAllPlayears(PLayear4Cards, 3);
                    StartCoroutine(StartShuffling(PLayear4Cards,false));
                }
                else if (4 - Check == 3)
                {
                    AssignCardsToAllPlayears(PLayear4Cards, 0);
                    AssignCardsToAllPlayears(PLayear1Cards, 1);
                    AssignCardsToAllPlayears(PLayear2Cards, 2);
                    AssignCardsToAllPlayears(PLayear3Cards, 3);
                    StartCoroutine(StartShuffling(PLayear3Cards, false));
                }
                else if (4 - Check == 2)
                {
                    AssignCardsToAllPlayears(PLayear3Cards, 0);
                    AssignCardsToAllPlayears(PLayear4Cards, 1);
                    AssignCardsToAllPlayears(PLayear1Cards, 2);
                    AssignCardsToAllPlayears(PLayear2Cards, 3);
                    StartCoroutine(StartShuffling(PLayear2Cards, false));
                }
                else if (4 - Check == 1)
                {
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear1Cards, 3);
                    StartCoroutine(StartShuffling(PLayear1Cards, false));
                }
            }
            else
            {
                //Assign to 6 Playears
                for (int i = 0; i <= n - 1; i++)
                {
                    if (i % 6 == 0)
                        PLayear1Cards.Add(Cards[i]);
                    else if (i % 6 == 1)
                        PLayear2Cards.Add(Cards[i]);
                    else if (i % 6 == 2)
                        PLayear3Cards.Add(Cards[i]);
                    else if (i % 6 == 3)
                        PLayear4Cards.Add(Cards[i]);
                    else if (i % 6 == 4)
                        PLayear5Cards.Add(Cards[i]);
                    else
                        PLayear6Cards.Add(Cards[i]);
                }

                //Players 6 Deck
                //Player 5 For Backcard
                if (Check == totalPlayear - 1)
                {
                    // Six-player version of the case above: with Check = 5, hands 2–6 go to seats
                    // 0–4 and hand 1 to seat 5, the same seating as 6 - Check == 1.
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear5Cards, 3);
                    AssignCardsToAllPlayears(PLayear6Cards, 4);
                    AssignCardsToAllPlayears(PLayear1Cards, 5);
                    // BackCardShuffling ends by enabling touch on the Back objects and handing the
                    // turn to the last seat.
                    StartCoroutine(BackCardShuffling(Back, true));
                }
                else if (6 - Check == 6)
                {
                    // Mode-0 six-player seating matches mode 1, apart from the missing sort.
                    StartCoroutine(StartShuffling(PLayear6Cards, true));
                    AssignCardsToAllPlayears(PLayear1Cards, 0);
                    AssignCardsToAllPlayears(PLayear2Cards, 1);
                    AssignCardsToAllPlayears(PLayear3Cards, 2);
                    AssignCardsToAllPlayears(PLayear4Cards, 3);
                    AssignCardsToAllPlayears(PLayear5Cards, 4);
                    AssignCardsToAllPlayears(PLayear6Cards, 5);
                }
                else if (6 - Check == 5)
                {
                    StartCoroutine(StartShuffling(PLayear5Cards, true));
                    AssignCardsToAllPlayears(PLayear6Cards, 0);
                    AssignCardsToAllPlayears(PLayear1Cards, 1);
                    AssignCardsToAllPlayears(PLayear2Cards, 2);
                    AssignCardsToAllPlayears(PLayear3Cards, 3);
                    AssignCardsToAllPlayears(PLayear4Cards, 4);
                    AssignCardsToAllPlayears(PLayear5Cards, 5);
                }
                else if (6 - Check == 4)
                {
                    StartCoroutine(StartShuffling(PLayear4Cards, true));
                    AssignCardsToAllPlayears(PLayear5Cards, 0);
                    AssignCardsToAllPlayears(PLayear6Cards, 1);
                    AssignCardsToAllPlayears(PLayear1Cards, 2);
                    AssignCardsToAllPlayears(PLayear2Cards, 3);
                    AssignCardsToAllPlayears(PLayear3Cards, 4);
                    AssignCardsToAllPlayears(PLayear4Cards, 5);
                }
                else if (6 - Check == 3)
                {
                    StartCoroutine(StartShuffling(PLayear3Cards, true));
                    AssignCardsToAllPlayears(PLayear4Cards, 0);
                    AssignCardsToAllPlayears(PLayear5Cards, 1);
                    AssignCardsToAllPlayears(PLayear6Cards, 2);
                    AssignCardsToAllPlayears(PLayear1Cards, 3);
                    AssignCardsToAllPlayears(PLayear2Cards, 4);
                    AssignCardsToAllPlayears(PLayear3Cards, 5);
                }
                else if (6 - Check == 2)
                {
                    StartCoroutine(StartShuffling(PLayear2Cards, true));
                    AssignCardsToAllPlayears(PLayear3Cards, 0);
                    AssignCardsToAllPlayears(PLayear4Cards, 1);
                    AssignCardsToAllPlayears(PLayear5Cards, 2);
                    AssignCardsToAllPlayears(PLayear6Cards, 3);
                    AssignCardsToAllPlayears(PLayear1Cards, 4);
                    AssignCardsToAllPlayears(PLayear2Cards, 5);
                }
                else if (6 - Check == 1)
                {
                    StartCoroutine(StartShuffling(PLayear1Cards, true));
                    AssignCardsToAllPlayears(PLayear2Cards, 0);
                    AssignCardsToAllPlayears(PLayear3Cards, 1);
                    AssignCardsToAllPlayears(PLayear4Cards, 2);
                    AssignCardsToAllPlayears(PLayear5Cards, 3);
                    AssignCardsToAllPlayears(PLayear6Cards, 4);
                    AssignCardsToAllPlayears(PLayear1Cards, 5);
                }
            }
        }
    }

    #region HideCard

    /// <summary>
    /// This method is for Hide One Random Card Of AI Players
    /// </summary>
    public void HideOneRandomCardOfAIPlayer()
    {
        // The index is 0..12: Range with ints excludes 13, so any card of the 13-card hand can be
        // chosen.
        int random = UnityEngine.Random.Range(0, 13);

        // The chosen card becomes Hakam and is taken out of the hand of seat Check.
        // CheckHighestCard later compares other cards against Hakam's first letter.
        Hakam = Playears[Check].TotalCards.ElementAt(random);
        RemoveCard(Hakam, Check);
        
        // Back[0] stands for the hidden card on the table. Its collider is switched off so it
        // cannot be clicked while it is hidden.
        Back[0].GetComponent<BoxCollider2D>().enabled = false;
        Back[0].GetComponent<Animator>().enabled = true;
        // The animation is picked by seat index from the six-player or four-player array. Both
        // arrays need an entry for every possible Check. Play with layer -1 and time 0 restarts
        // the state from its beginning.
        if(totalPlayear == 6)
        {
            Back[0].GetComponent<Animator>().Play(HideCardAnimation[Check],-1,0f);
        }
        else
        {
            Back[0].GetComponent<Animator>().Play(HideCardAnimation4[Check], -1, 0f);
        }
        
        // rotate must be true before the coroutine starts, or its spin loop exits at once. Setting
        // rotate to false stops the spin.
        rotate = true;
        StartCoroutine(RotateBackCard(Back[0]));
    }

    /// <summary>
    /// This method is for Rotate Back Card When it Hide
    /// </summary>
    /// <param name="Card"></param>
    /// <returns></returns>
    public IEnumerator RotateBackCard(GameObject Card)
    {
        // The one-second wait lets the hide animation play before the Animator is switched off.
        yield return new WaitForSeconds(1);
        // The Animator is disabled so that it no longer drives the card's transform and the manual
        // rotation below can take effect.
        Card.GetComponent<Animator>().enabled = false;
        while (rotate)
        {
            yield return new WaitForSeconds(.01f);
            // Each step turns the card by -50 × deltaTime degrees on z, about 50 degrees per
            // second clockwise, until rotate becomes false.
            Card.transform.Rotate(0, 0, -50 * Time.deltaTime);
        }
    }

    #endregion

    #region HideTheBackCards

    /// <summary>
    /// This method is for Hide The Back cards after the Last card is Place in the shuffle sequance.
    /// </summary>
    /// <param name="card"></param>
    public void HideBackCard(GameObject card)
    {
        // The local n hides the field n that holds the deck size.
        int n = Back.Length;
        for (int i = 0; i < n; i++)
        {
            // Every Back object except the given one is deactivated. If card is not in Back, all
            // of them are hidden.
            if(Back[i] != card)
            {
                Back[i].SetActive(false);
            }
        }
    }

    #endregion

    #region CheckTheHighestCardOnBoard

    /// <summary>
    /// This method is for Check The Highest Card which Currently Running
    /// </summary>
    /// <param name="Cards"></param>
    /// <returns></returns>
    public int CheckHighestCard(List<GameObject> Cards)
    {
        // TotalUttar grows by one only when the list holds one card per player, that is, a full
        // round. Shorter lists still get a winner index.
        if (Cards.Count == totalPlayear)
        {
            TotalUttar++;
        }

        int ans = 0;
        int HighestValue = 0;

        int n = Cards.Count;
        
        List<int> HakamPadiIndex = new List<int>();

        int count = 0;
        // With no trump active, the highest tag of the led suit wins. The >= comparison means
        // that on equal tags the later card in the list wins.
        if (!HakamPadi) //If Hakam not Play
        {
            for (int i = 0; i < n; i++)
            {
                // Example: the list holds a card starting with k and tag 5, a card starting with k
                // and tag 11, and a card starting with f and tag 13. The result is index 1,
                // because the f card does not share the first card's letter. Tags go through
                // int.Parse, so a non-numeric tag throws.
                if (Cards.ElementAt(i).name[0] == Cards.ElementAt(0).name[0] && int.Parse(Cards.ElementAt(i).tag) >= HighestValue)
                {
                    HighestValue = int.Parse(Cards.ElementAt(i).tag);
                    ans = i;
                }
            }
        }
        else //Hakam Play
        {
            for(int i = 0; i < n; i++)
            {
                // Collects the positions of every card sharing Hakam's first letter, including the
                // first card if it matches.
                if (Cards.ElementAt(i).name[0] == Hakam.name[0])
                {
                    HakamPadiIndex.Add(i);
                }
            }

            if (HakamPadiIndex.Count != 0)
            {
                // A single matching card wins whatever its tag.
                if (HakamPadiIndex.Count == 1)
                {
                    ans = HakamPadiIndex.ElementAt(0);
                }
                else
                {
                    //Find the highest number hukum
                    for (int i = 0; i < n; i++)
                    {
                        // StartsWith on the one-letter string makes the same test as comparing
                        // name[0]. Among the Hakam-letter cards the highest tag wins, and on equal
                        // tags the later card wins.
                        if (Cards.ElementAt(i).name.StartsWith(Hakam.name[0].ToString()) && int.Parse(Cards.ElementAt(i).tag) >= HighestValue)
                        {
                            HighestValue = int.Parse(Cards.ElementAt(i).tag);
                            ans = i;
                            count++;
                        }
                    }
                }
            }
            else
            {
                //Find the highest number
                for (int i = 0; i < n; i++)
                {
                    // With HakamPadi set but no Hakam-letter card in the list, the winner is
                    // chosen the same way as when no Hakam is in play.
                    if (Cards.ElementAt(i).name.StartsWith(Cards.ElementAt(0).name[0].ToString()) && int.Parse(Cards.ElementAt(i).tag) >= HighestValue)
                    {
                        HighestValue = int.Parse(Cards.ElementAt(i).tag);
                        ans = i;
                    }
                }
            }
        }
        // TotalRunningCards is reset on every call. The returned value is a position in Cards, not
        // a seat id. An empty list returns 0.
        TotalRunningCards = 0;
        return ans;
    }

    #endregion

    #region ToAssignCardsToAllPlayears

    /// <summary>
    /// This method is for Assign Cards To All PLayears accordingly 
    /// </summary>
    /// <param name="PlayearsCard"></param>
    /// <param name="id"></param>
    public void AssignCardsToAllPlayears(List<GameObject> PlayearsCard, int id)
    {

        // Every per-seat list is recreated and KapatUttar and Kapat are reset, so a seat keeps
        // nothing from an earlier deal.
        Playears[id].id = id;
        Playears[id].Fali = new List<GameObject>();
        Playears[id].Kali = new List<GameObject>();
        Playears[id].Lali = new List<GameObject>();
        Playears[id].Chatti = new List<GameObject>();
        Playears[id].TotalCards = new List<GameObject>();
        Playears[id].HakamUttar = new List<char>();
        Playears[id].KapatUttar = ' ';
        Playears[id].Kapat = true;

        int ch = 0;
        int fa = 0;
        int ka = 0;
        int la = 0;

        // TotalCards holds the very list passed in, so the seat and the PLayear list share one
        // object.
        Playears[id].TotalCards = PlayearsCard;
        // Only the first 13 cards are read. A hand with fewer than 13 throws at ElementAt.
        for (int i = 0; i < 13; i++)
        {
            //Cards sort color wise
            if (PlayearsCard[i].name.StartsWith("c"))
            {
                Playears[id].Chatti.Add(PlayearsCard.ElementAt(i));
                ch = ch + 1;
            }
            else if (PlayearsCard[i].name.StartsWith("f"))
            {
                Playears[id].Fali.Add(PlayearsCard.ElementAt(i));
                fa = fa + 1;
            }
            else if (PlayearsCard[i].name.StartsWith("k"))
            {
                Playears[id].Kali.Add(PlayearsCard.ElementAt(i));
                ka = ka + 1;
            }
            else
            {
                // Any first letter other than c, f or k goes to Lali.
                Playears[id].Lali.Add(PlayearsCard.ElementAt(i));
                la = la + 1;
            }

            //To Assign Playears accordingly.........
            if (id != 3 && totalPlayear == 4)
            {
                // With four players, seats 0–2 are stacked on one position each, and seat 3 is
                // left where it is for the dealing animation. Seats 0 and 2 are turned 90 degrees.
                PlayearsCard.ElementAt(i).transform.position = AllPLayearPosition[id];
                if (id == 0 || id == 2)
                {
                    PlayearsCard.ElementAt(i).transform.rotation = Quaternion.Euler(0, 0, 90);
                }
            }

            if (id != 5 && totalPlayear == 6)
            {
                // With six players, seats 0–4 are moved and seat 5 is left alone. Seats 0 and 4
                // turn 90 degrees, seat 1 turns 45, seat 3 turns -45, and seat 2 keeps its
                // rotation. If totalPlayear is neither 4 nor 6, no card is moved.
                PlayearsCard.ElementAt(i).transform.position = AllPLayearPosition6[id];

                if (id == 0 || id == 4)
                {
                    PlayearsCard.ElementAt(i).transform.rotation = Quaternion.Euler(0, 0, 90);
                }
                else if(id == 3)
                {
                    PlayearsCard.ElementAt(i).transform.rotation = Quaternion.Euler(0, 0, -45);
                }
                else if (id == 1)
                {
                    PlayearsCard.ElementAt(i).transform.rotation = Quaternion.Euler(0, 0, 45);
                }
            }
        }
    }

    #endregion

    #region StartShuffling

    /// <summary>
    /// This method is for Performing Shuffling Task 
    /// </summary>
    /// <param name="Back"></param>
    /// <param name="sixPlayers"></param>
    /// <returns></returns>
    private IEnumerator BackCardShuffling(GameObject[] Back, bool sixPlayers)
    {
        // Dealing starts at seat Check. The Back parameter hides the field of the same name,
        // though the call in ClickOnPlayButton passes that field.
        int startpos = Check;
        // count and checkShuffle are fields that nothing here resets, so they must start at 0 for
        // a full deal. If count is already 14 or more, the whole deal loop is skipped.
        while (count < 14)
        {
            int cnt = 0;
            int checkfordeck = 0; int checkforposition = 0;
            if (!sixPlayers)
            {
                // One round has one step per seat. The last seat (3 or 5) is the one whose own
                // cards are animated instead of the shared BackCard.
                checkfordeck = 4;
                checkforposition = 3;
            }
            else
            {
                checkfordeck = 6;
                checkforposition = 5;
            }

            while (cnt < checkfordeck)
            {
                // In the fourteenth round the deal stops as soon as the turn comes back to the
                // starting seat. The deck objects are then hidden and the inner loop breaks.
                if (count == 13 && startpos == Check)
                {
                    LastBackCard.SetActive(false);
                    BackCard.SetActive(false);
                    break;
                }

                // For any seat but the last, BackCard plays that seat's animation and the turn
                // moves on, 0.17 seconds per card.
                if (startpos != checkforposition)
                {
                    BackCard.GetComponent<Animator>().enabled = true;
                    if (!sixPlayers)
                    {
                        BackCard.GetComponent<Animator>().Play(CardAnimation4[startpos], -1, 0f);
                    }
                    else
                    {
                        BackCard.GetComponent<Animator>().Play(CardAnimation6[startpos], -1, 0f);
                    }
                    startpos++;
                    yield return new WaitForSeconds(.17f);
                }
                else
                {
                    // On the last seat, the next Back object plays its own state, named card1 to
                    // card13, and the turn wraps to seat 0. After 13 cards, this step only
                    // advances cnt.
                    if (checkShuffle < 13)
                    {
                        Back[checkShuffle].GetComponent<Animator>().enabled = true;
                        Back[checkShuffle].GetComponent<Animator>().Play("card" + (checkShuffle + 1));
                        yield return new WaitForSeconds(.17f);
                        checkShuffle++;
                        startpos = 0;
                    }
                }
                cnt++;
            }
            // Trace with four players and Check = 2: a round plays seat 2, then the last seat,
            // then seats 0 and 1. Rounds 0–12 deal 13 cards to each seat, and round 13 breaks at
            // once because startpos is 2 again.
            count++;
        }

        // Vibrate == 1 enables a device vibration when the deal finishes.
        if(Vibrate == 1)
        {
            Handheld.Vibrate();
        }

        MyTurn.SetActive(true);

        RunningPlayearId = Check;
        // Animators are disabled once the deal ends, which leaves the Back objects as the
        // animation left them.
        StopTheBackCardAnimation(Back);
        AllowToTouchCard = true;
        // Touch is enabled on every Back object so the last seat can play.
        for (int j = 0; j < Back.Length; j++)
        {
            Back[j].GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    /// <summary>
    /// This method is for Perform The Shuffling Animation when the card are place on table( Simply for Arrange)
    /// </summary>
    /// <param name="Gm"></param>
    /// <param name="sixPlayers"></param>
    /// <returns></returns>
    private IEnumerator StartShuffling(List<GameObject> Gm, bool sixPlayers)
    {
        // Same dealing loop as BackCardShuffling. The difference is that the last seat's own hand,
        // Gm, is animated card by card, and it shares the count and checkShuffle fields with it.
        int startpos = Check;
        while (count < 14)
        {
            int cnt = 0;
            int checkfordeck = 0; int checkforposition = 0;
            if (!sixPlayers)
            {
                checkfordeck = 4;
                checkforposition = 3;
            }
            else
            {
                checkfordeck = 6;
                checkforposition = 5;
            }

            while (cnt < checkfordeck)
            {
                if (count == 13 && startpos == Check)
                {
                    LastBackCard.SetActive(false);
                    BackCard.SetActive(false);
                    break;
                }

                if (startpos != checkforposition)
                {
                    BackCard.GetComponent<Animator>().enabled = true;
                    if (!sixPlayers)
                    {
                        BackCard.GetComponent<Animator>().Play(CardAnimation4[startpos],-1,0f);
                    }
                    else
                    {
                        BackCard.GetComponent<Animator>().Play(CardAnimation6[startpos],-1,0f);
                    }
                    startpos++;
                    yield return new WaitForSeconds(.17f);
                }
                else
                {
                    if(checkShuffle < 13)
                    {
                        // ElementAt(checkShuffle) takes the next card of Gm in list order. Gm
                        // needs at least 13 cards.
                        Gm.ElementAt(checkShuffle).GetComponent<Animator>().enabled = true;
                        Gm.ElementAt(checkShuffle).GetComponent<Animator>().Play("card" + (checkShuffle + 1));
                        yield return new WaitForSeconds(.17f);
                        checkShuffle++;
                        startpos = 0;
                    }
                }   
                cnt++;
            }
            count++;
        }

        // A short pause lets the last card animation play before the Animators are stopped.
        yield return new WaitForSeconds(.1f);
        StopAnimatorOfCards(Gm);
        RunningPlayearId = Check;

        // Who acts next depends on Check and GameMode. In ClickOnPlayButton, mode-0 deals whose
        // Check is the last seat go to BackCardShuffling, so this coroutine has no branch for that
        // pair.
        if (Check != totalPlayear - 1 && GameMode == 1)
        {
            HundleTheCardsPlayOfAIPlayear(RunningPlayearId);
        }
        else if(Check != totalPlayear-1 && GameMode == 0)
        {
            yield return new WaitForSeconds(1);

            // The last seat's hand was dealt unsorted in this mode. So it is sorted both as the
            // local Gm, used for layout, and as the seat's TotalCards.
            Gm = CardSort(Gm);
            Playears[(totalPlayear - 1)].TotalCards = CardSort(Playears[(totalPlayear - 1)].TotalCards);
            ArrangeTheCardsInShortingOrder(Gm);
           
            if(totalPlayear == 4)
            {
                // The highlight ring of seat Check is spun using the image array that matches the
                // player count.
                StartCoroutine(HighlightedAnimation(Check, Players4));
            }
            else
            {
                StartCoroutine(HighlightedAnimation(Check, Players6));
            }
            // Seat Check hides one of its cards as Hakam before it plays.
            HideOneRandomCardOfAIPlayer();

            // A random pause of 1.5 to 2 seconds comes before the AI seat plays.
            yield return new WaitForSeconds(UnityEngine.Random.Range(1.5f,2f));

            HundleTheCardsPlayOfAIPlayear(RunningPlayearId);
        }
        else if (Check == totalPlayear - 1 && GameMode == 1)
        {
            // The last seat moves first here. MyTurn is shown, and touch is allowed on each card
            // of that seat.
            MyTurn.SetActive(true);

            AllowToTouchCard = true;
            for (int i = 0; i < Playears[(totalPlayear-1)].TotalCards.Count; i++)
            {
                Playears[(totalPlayear - 1)].TotalCards[i].GetComponent<BoxCollider2D>().enabled = true;
            }

            if (Vibrate == 1)
            {
                Handheld.Vibrate();
            }
        }
    }
    #endregion

    #region For Rotation on Round Image

    /// <summary>
    /// This method is for Highlighted Players
    /// </summary>
    /// <param name="id"></param>
    /// <param name="Player"></param>
    /// <returns></returns>
    public IEnumerator HighlightedAnimation(int id, Image[] Player)
    {
        // AllowRotate is one field shared by every running instance. Setting it to false stops all
        // of them, and starting a new instance sets it back to true.
        AllowRotate = true;
        yield return new WaitForSeconds(.01f);
        // The ring is expected to be the first child of the player's image.
        Player[id].transform.GetChild(0).gameObject.SetActive(true);
        while (AllowRotate)
        {
            yield return new WaitForSeconds(.01f);
            // Spins the ring by about 100 degrees per second clockwise until AllowRotate becomes
            // false.
            Player[id].transform.GetChild(0).transform.Rotate(0, 0, -100 * Time.deltaTime);

        }
    }

    #endregion

    #region For Back Card Animation

    /// <summary>
    /// This method is for Stop Back Card Animation
    /// </summary>
    /// <param name="BackCards"></param>
    public void StopTheBackCardAnimation(GameObject[] BackCards)
    {
        // Only the Animators are disabled. The objects stay active and keep their current
        // transforms.
        int n = BackCards.Length;
        for(int i = 0; i < n; i++)
        {
            BackCards[i].GetComponent<Animator>().enabled = false;
        }
    }

    #endregion
}
