/*
 * Chooses the card GameObject that player EPS plays next in suit c, based on the cards already
 * held in ExampleGameSession.instance.CardInRunningUtter. PickSecoundCardOfAnyUttar is the entry
 * point: if EPS holds exactly one card of c it plays that card, otherwise it finds the current
 * highest card and dispatches on table size, how many cards are already down and HakamPadi. Each
 * per-position method first calls CheckAnyPlayerContainsAnyCard for c. If that is true, it chooses
 * among the mindi, a card above some rank, or the smallest card of c; if not, it either goes
 * through CallCmdAllowToHakam and CallCmdSet_Hakam (before HakamPadi) or plays a hakam or hide
 * card (after). Ranks are read from each card's tag, and cards are looked up by name with
 * GameObject.Find.
 */
using UnityEngine;
using UnityEngine.UI; // for Text
using UnityEngine.Networking;
using System.Linq;
public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    public GameObject PickSecoundCardOfAnyUttar(char c, ExamplePlayerScript EPS)
    {

        GameObject SelectCard = null;

        // A count of exactly 1 skips all position logic and plays the only card of c; a count of 0
        // still goes through the dispatch below, where the per-position methods handle not holding
        // c.
        int TotalCount = CheckTheCardCount(c, EPS);
        if (TotalCount == 1)
        {
            SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);
          
        }

        else
        {
            GameObject HighestCard = null;
            // With 6 players, each running count from 1 to 5 maps to the matching position method.
            // Any other count, such as 0 or 6, matches no branch and leaves SelectCard null.
            if (ExampleGameSession.instance.TotalPlayer == 6)
            {
                if (ExampleGameSession.instance.CardInRunningUtter.Count == 1)
                {
                    // With one card down, that card is the highest, so it is found by its name and
                    // no comparison is needed.
                    HighestCard = GameObject.Find(ExampleGameSession.instance.CardInRunningUtter.ElementAt(0));
                    if(!ExampleGameSession.instance.HakamPadi)
                    SelectCard = PicktheSecoundCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PicktheSecoundCardAfterHakam(c, EPS, HighestCard);
                }

                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 2)
                {
                    // With two or more cards down, CompairTheResultCardOfCardsInRunningUttar picks
                    // the card currently winning, and the strategy method compares against it.
                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PickTheThirdCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PickTheThirdCardAfterHakam(c, EPS, HighestCard);
                }

                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 3)
                {


                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);


                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PickTheForthCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PickTheForthCardAfterHakam(c, EPS, HighestCard);
                }


                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 4)
                {




                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);


                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PickTheFifthCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PickTheFifthCardAfterHakam(c, EPS, HighestCard);
                }



                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 5)
                {




                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);


                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PickTheSixthCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PickTheSixthCardAfterHakam(c, EPS, HighestCard);
                }

            }

            else
            {
                // For other table sizes only counts 1 to 3 are handled. Counts 2 and 3 go to the
                // Fifth and Sixth methods, not Third and Fourth, so those strategies are used at
                // those positions.
                if (ExampleGameSession.instance.CardInRunningUtter.Count == 1)
                {
                    HighestCard = GameObject.Find(ExampleGameSession.instance.CardInRunningUtter.ElementAt(0));
                    print("PicktheSecound........................" + EPS.PlayerName);
                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PicktheSecoundCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PicktheSecoundCardAfterHakam(c, EPS, HighestCard);
                }

                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 2)
                {
                    print("PickTheFifth........................" +EPS.PlayerName);
                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
                    if (!ExampleGameSession.instance.HakamPadi)
                        SelectCard = PickTheFifthCardBeforeHakam(c, EPS, HighestCard);
                    else
                        SelectCard = PickTheFifthCardAfterHakam(c, EPS, HighestCard);
                }
                else if (ExampleGameSession.instance.CardInRunningUtter.Count == 3)
                {
                    print("PickTheSixth........................" + EPS.PlayerName);
                    HighestCard = CompairTheResultCardOfCardsInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
                    if (!ExampleGameSession.instance.HakamPadi)

                        SelectCard = PickTheSixthCardBeforeHakam(c, EPS, HighestCard);

                    else

                        SelectCard = PickTheSixthCardAfterHakam(c, EPS, HighestCard);
                }
            }



        }

        // Null when the running count matched no branch, so callers must handle a missing card.
        return SelectCard;
    }

    /// <summary>
    /// Maps the suit letter to the player's list for that suit and returns its size. Any letter
    /// other than 'c', 'f' or 'k' falls through to Lali, so an unexpected char silently counts
    /// Lali.
    /// </summary>
    public int CheckTheCardCount(char c, ExamplePlayerScript EPS)
    {
        int number=0;
        if (c == 'c')
        {
            number = EPS.Chatti.Count;
        }

        else if (c == 'f')
        {
            number = EPS.Fali.Count;
        }

        else if (c == 'k')
        {
            number = EPS.Kali.Count;
        }
        else
        {
            number = EPS.Lali.Count;
        }

        return number;
    }



    public GameObject PicktheSecoundCardBeforeHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject SelectCard = null;
       
        // The true branch follows suit with c; the false branch runs the hakam setup that happens
        // before HakamPadi is set.
        bool ContainsCard = CheckAnyPlayerContainsAnyCard(c, EPS);
        if (ContainsCard)
        {
            
            // Tags are parsed with int.Parse, so every card tag must be numeric or this throws.
            // When the led card's tag is 13, the mindi step is skipped and a card above 13 is
            // tried directly.
            if (int.Parse(HighestCard.tag) == 13)
            {
                SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));

            }

            else
            {
                // Otherwise the mindi of c is tried first; only if EPS has none does it fall back
                // to a card above the led card's rank.
                SelectCard = PickTheMindiFromTheUttar(c, EPS);

                if (SelectCard == null)

                    SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));

            }


            // Last resort while following suit: the smallest card of c, so a follower always
            // returns a card of c.
            if (SelectCard == null)

                SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);
        }

        else
        {

            // Not holding c at this point starts the hakam setup, and the steps below choose the
            // card for it.
            CallCmdAllowToHakam(EPS.gameObject);

            if (ExampleGameSession.instance.Gamemode == 0)
            {
                // Gamemode 0: the card named by HideHakamPickcard is sent back from all players.
                // The loop visits lobbySlots up to TotalPlayer and fires only for the slot whose
                // index equals that player's own FirstUtterIndex.
                GameObject HideCard = GameObject.Find(HideHakamPickcard).gameObject;
                for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                {
                    ExamplePlayerScript player = networkManager.lobbySlots[i] as ExamplePlayerScript;
                    if (i == player.FirstUtterIndex)
                    {
                        print("Hide Card Add to Deck 11111111111111......................................................................................................................................................");
                        CallCmdHideBackCardFromAllPlayer(c, EPS.playerIndex, player.gameObject, HideCard);
                    }
                }


                // In Gamemode 0 the hakam is broadcast before the suit is recorded and the card is
                // picked.
                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);

                // The void suit is added to HakamUttar only when it differs from the hakam's first
                // letter. Example: c 'f' with Hakam "k..." adds "f"; with Hakam "f..." nothing is
                // added.
                if (c != ExampleGameSession.instance.Hakam[0])
                {

                    EPS.HakamUttar.Add(c.ToString());
                }

                SelectCard = PickCardFromHakam(EPS);
            }
            else
            {
                // In other modes the card chosen by PickCardToSetKatteHakam becomes the hakam by
                // name. Its name is read directly, so this pick must not return null, and
                // CallCmdSet_Hakam runs only after HakamUttar is updated.
                SelectCard = PickCardToSetKatteHakam(EPS);
                ExampleGameSession.instance.NetworkHakam = SelectCard.name;
                if (c != ExampleGameSession.instance.Hakam[0])
                {

                    EPS.HakamUttar.Add(c.ToString());
                }
                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
            }

        }
        return SelectCard;
    }

    public GameObject PicktheSecoundCardAfterHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject SelectCard = null;
        

        bool ContainsCard = CheckAnyPlayerContainsAnyCard(c, EPS);
        if (ContainsCard)
        {
            // Runs after HakamPadi is set. Following suit, if a mindi already lies in the running
            // cards, EPS tries to beat tag 13 first, then tag 10.
            bool isMindiRunning = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
          

            if (isMindiRunning)
            {
                // A null result from the tag-13 attempt falls through to the tag-10 attempt, and
                // then to the smallest card at the end.
                SelectCard = PickTheHighestCardthanMindi(c, EPS, 13);
                if (SelectCard == null)
                    SelectCard = PickTheHighestCardthanMindi(c, EPS, 10);
            }

            else
            {
                // CheckHakamPLayerID(EPS, 2) drives the hakam-suit case below; its result is not
                // used when c is not the hakam suit.
                bool isMindi = CheckHakamPLayerID(EPS, 2);
                // When c is the hakam suit, EPS plays the mindi or a higher card only in Gamemode
                // 1 with isMindi true. Otherwise SelectCard stays null and the smallest card of c
                // is played.
                if (c == ExampleGameSession.instance.Hakam[0])
                {
                    if (ExampleGameSession.instance.Gamemode == 1 && isMindi)
                    {
                        SelectCard = PickTheMindiFromTheUttar(c, EPS);
                        if (SelectCard == null)

                            SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                    }
                }
                else
                {
                    // For a non-hakam suit, FindKapatInUttar decides whether the mindi is offered
                    // before trying to beat the highest card.
                    bool KapatInPLayedUttar = FindKapatInUttar(EPS, 2, c);
                    if (KapatInPLayedUttar)
                    {
                        SelectCard = PickTheMindiFromTheUttar(c, EPS);
                        if (SelectCard == null)

                            SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                    }
                    else
                        SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));

                }

            }

            if (SelectCard == null)

                SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);


        }

        else
        {
            // Cannot follow suit after hakam: the choice depends on whether a mindi is already in
            // the running cards and whether c is the hakam suit.
            bool isMindiRunning = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
            bool isMindi = CheckHakamPLayerID(EPS, 2);
            if (isMindiRunning)
            {
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    bool KapatInPLayedUttar = FindKapatInUttar(EPS, 2, c);
                    bool EmyKapatInPlayedUttar = FindEnymyKapatInUttar(EPS, 2, c);
                    // Here the hakam suit is checked with the same CheckAnyPlayerContainsAnyCard
                    // call, passing Hakam[0] instead of c.
                    bool ContainsHakamCard = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                    if (ContainsHakamCard)
                    {
                        // If FindEnymyKapatInUttar is true, the highest hakam card is played
                        // unless its tag is "9". The tag is read without a null check, so
                        // PickTheHighestCardFromAnyUttar must return a card here.
                        if (EmyKapatInPlayedUttar)
                        {
                            SelectCard = PickTheHighestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);

                            if (SelectCard.tag == "9")
                                SelectCard = null;

                        }
                        else
                        {
                            // Otherwise the hakam-suit mindi is preferred, then the smallest hakam
                            // card.
                            SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);

                            if (SelectCard == null)

                                SelectCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                        }

                    }

                    else if (KapatInPLayedUttar)
                    {

                        // No hakam card but FindKapatInUttar true: a mindi from another suit is
                        // offered through PickMindiForHideUttar.
                        SelectCard = PickMindiForHideUttar(EPS);

                    }
                }
                else
                {
                    // When c is itself the hakam suit, a hide mindi is offered only if
                    // CheckHakamPLayerID(EPS, 2) is true.
                    if (isMindi)
                        SelectCard = PickMindiForHideUttar(EPS);
                }

                // Any path above that left null plays the smallest hide card.
                if (SelectCard == null)

                    SelectCard = PickSmallestHideCard(EPS);



            }
            else
            {
                // No mindi in the running cards. For a non-hakam suit, the kapat check again
                // decides between offering a hide mindi first and using the hakam suit.
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    bool KapatInPLayedUttar = FindKapatInUttar(EPS, 2, c);

                    if (KapatInPLayedUttar)
                    {
                        SelectCard = PickMindiForHideUttar(EPS);

                        if (SelectCard == null)
                        {
                            // When no hide mindi exists, the hakam mindi or smallest hakam card is
                            // used, and smallest hide card only when no hakam card is held.
                            bool ContainsHakamCard = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                            if (ContainsHakamCard)
                            {
                                SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                if (SelectCard == null)

                                    SelectCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);

                            }

                            else
                                SelectCard = PickSmallestHideCard(EPS);
                        }

                    }

                    else
                    {
                        bool ContainsHakamCard = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                        if (ContainsHakamCard)
                        {
                            bool EmyKapatInPlayedUttar = FindEnymyKapatInUttar(EPS, 2, c);
                            // When FindEnymyKapatInUttar is true, the hakam card must be above tag
                            // 10; a null result falls to the random pick below.
                            if (EmyKapatInPlayedUttar)
                                SelectCard = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);

                            else
                            {
                                SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);

                                if (SelectCard == null)

                                    SelectCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                            }

                        }
                        else
                            SelectCard = PickSmallestHideCard(EPS);
                    }

                    // Random.Range with int bounds excludes the upper bound, so the index lies in
                    // 0 to Count-1 of LocalPlayerDeck. Example: Count 5 gives 0 to 4.
                    if (SelectCard == null)
                        SelectCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(Random.Range(0, EPS.LocalPlayerDeck.Count)));

                }
                else
                {
                    // When c is the hakam suit, only a player for whom CheckHakamPLayerID(EPS, 2)
                    // holds may offer a hide mindi.
                    bool isMindiPlayer = CheckHakamPLayerID(EPS, 2);
                    if (isMindiPlayer)
                    {
                        if (HighestCard.tag == "13")
                        {
                            // Counts TotalAekka entries whose first character is c. Example:
                            // entries "k..." and "c..." with c 'k' give 1.
                            int TotalAekaCard = 0;
                            for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                            {
                                string CompairLetter = ExampleGameSession.instance.TotalAekka[i];
                                if (CompairLetter[0] == c)
                                {
                                    TotalAekaCard++;

                                }
                            }
                            // Both outcomes end on PickSmallestHideCard when no hide mindi exists,
                            // so the count only decides whether a mindi is tried first.
                            if (TotalAekaCard >= 1)
                            {
                                SelectCard = PickMindiForHideUttar(EPS);

                                if (SelectCard == null)

                                    SelectCard = PickSmallestHideCard(EPS);
                            }

                            else
                                SelectCard = PickSmallestHideCard(EPS);
                        }

                        else
                        {
                            SelectCard = PickMindiForHideUttar(EPS);

                            if (SelectCard == null)

                                SelectCard = PickSmallestHideCard(EPS);
                        }
                    }

                    else
                        SelectCard = PickSmallestHideCard(EPS);
                }
            }

        }

        // Final guard for this method: a null from every strategy becomes a random card from
        // LocalPlayerDeck, so the after-hakam second card does not return null.
        if (SelectCard == null)
            SelectCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(Random.Range(0, EPS.LocalPlayerDeck.Count)));


        return SelectCard;

    }







    public GameObject PickTheThirdCardBeforeHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject SelectCard = null;
       
        bool ContainsCard = CheckAnyPlayerContainsAnyCard(c, EPS);
        if (ContainsCard)
        {
            // Third card before hakam. The branch depends on whether a mindi already lies in the
            // running cards and on the session's HighestIndex.
            bool isMindi = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
           
            if (isMindi)
            {
                if (ExampleGameSession.instance.HighestIndex == 0)
                {
                    // With HighestIndex 0 and the highest card tagged 13, EPS gives up its mindi
                    // only when TotalAekka holds at most one entry for suit c.
                    if (HighestCard.tag == "13")
                    {
                        int TotalAekaCard = 0;
                        for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                        {
                            string CompairLetter = ExampleGameSession.instance.TotalAekka[i];
                            if (CompairLetter[0] == c)
                            {
                                TotalAekaCard++;

                            }
                        }
                        if (TotalAekaCard <=1)
                        {
                            SelectCard = PickTheMindiFromTheUttar(c, EPS);
                        }
                    }
                    else
                    {
                        // Otherwise EPS tries to beat tag 13, then plays its highest card of c
                        // unless that card's tag is "9".
                        SelectCard = PickTheHighestCardthanMindi(c, EPS, 13);

                        if (SelectCard == null)
                        {
                            SelectCard = PickTheHighestCardFromAnyUttar(c, EPS);

                            // The tag is read without a null check, so
                            // PickTheHighestCardFromAnyUttar must return a card once the suit is
                            // known to be held.
                            if (SelectCard.tag == "9")
                                SelectCard = null;
                        }
                    }

                    if (SelectCard == null)

                        SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);

                }

                else
                {
                    // With a nonzero HighestIndex, EPS tries to beat tag 13, then the current
                    // highest rank, then plays its smallest card.
                    SelectCard = PickTheHighestCardthanMindi(c, EPS, 13);

                    if (SelectCard == null)

                        SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));

                    if (SelectCard == null)

                        SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);


                }

            }

            else
            {
                // No mindi in the running cards and HighestIndex 0: the same TotalAekka count
                // gates the mindi when the highest card has tag 13.
                if (ExampleGameSession.instance.HighestIndex == 0)
                {
                    if (HighestCard.tag == "13")
                    {
                        int TotalAekaCard = 0;
                        for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                        {
                            string CompairLetter = ExampleGameSession.instance.TotalAekka[i];
                            if (CompairLetter[0] == c)
                            {
                                TotalAekaCard++;

                            }
                        }
                        if (TotalAekaCard <= 1)
                        {
                            SelectCard = PickTheMindiFromTheUttar(c, EPS);

                        }
                    }

                    // This can overwrite the mindi chosen above. It cannot apply after a tag-13
                    // card, though, so it only acts when the highest tag is below 9, where EPS
                    // tries to beat tag 10.
                    if (int.Parse(HighestCard.tag) < 9)
                    {
                       SelectCard = PickTheHighestCardthanMindi(c, EPS, 10);
                    }

                }
                else
                    SelectCard = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));


                // Every following-suit path ends on the smallest card of c when no earlier pick
                // succeeded.
                if (SelectCard == null)

                    SelectCard = PickTheSmallestCardFromAnyUttar(c, EPS);
            }

        }

        else
        {

            // Cannot follow suit before hakam: the same Gamemode-dependent hakam setup as the
            // second-card method, in the same order.
            CallCmdAllowToHakam(EPS.gameObject);
            if (ExampleGameSession.instance.Gamemode == 0)
            {
                GameObject HideCard = GameObject.Find(HideHakamPickcard).gameObject;
                for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                {
                    ExamplePlayerScript player = networkManager.lobbySlots[i] as ExamplePlayerScript;
                    if (i == player.FirstUtterIndex)
                    {
                        print("Hide Card Add to Deck 11111111111111......................................................................................................................................................");
                        CallCmdHideBackCardFromAllPlayer(c, EPS.playerIndex, player.gameObject, HideCard);
                    }
                }

                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);


                if (c != ExampleGameSession.instance.Hakam[0])
                {

                    EPS.HakamUttar.Add(c.ToString());
                }


                SelectCard = PickCardFromHakam(EPS);
            }
            else
            {
                // As in the second-card method, the chosen card's name becomes NetworkHakam. A
                // null pick here would throw before CallCmdSet_Hakam runs.
                SelectCard = PickCardToSetKatteHakam(EPS);
                ExampleGameSession.instance.NetworkHakam = SelectCard.name;
                if (c != ExampleGameSession.instance.Hakam[0])
                {

                    EPS.HakamUttar.Add(c.ToString());
                }
                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
            }
        }
        // Unlike the after-hakam method, there is no random fallback, so the result is whatever
        // the last pick returned.
        return SelectCard;
    }
}
