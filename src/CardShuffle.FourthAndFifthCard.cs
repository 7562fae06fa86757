/*
 * Chooses the card that seat Player_ID plays into the running trick (CardsInRunningUttar), given
 * the char c it is asked to follow and the trick's current HighestCard. Each picker calls
 * CheckAnyPlayerContainsAnyCard(c, Player_ID) and takes its follow branch when that returns true.
 * It then branches on whether CheckMindiInRunningUttar finds a Mindi in the trick, on
 * HighestIndex, on the HighestCard tag and on TotalAekka[c].Count, and hands the choice to one of
 * the Pick helpers. A null result falls through to a smallest-card pick and, in two of the
 * pickers, to a random card from TotalCards. When the seat cannot follow, the two before-Hakam
 * pickers set HakamPadi, fix Hakam and record c in the seat's HakamUttar, which FindKapatInUttar
 * later searches.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class CardShuffle : MonoBehaviour
{
    /// <summary>
    /// Searches the HakamUttar list of the seat two places after Player_ID for char l, and with
    /// CheckCount 2 at a six-seat table also the list of the seat four places on. A hit sets the
    /// result true, but the seat just after the one searched can cancel it: if that seat also lists
    /// l, the result goes back to false. Whether that cancel check runs depends on the parity of
    /// CardsInRunningUttar.Count, even for the seat two on and odd for the seat four on. Any
    /// CheckCount other than 1 or 2 returns false.
    /// </summary>
    public bool FindKapatInUttar(int Player_ID, int CheckCount, char l)
    {
        int index = Player_ID;
        bool PartnerContains = false;
        // Seat indexes wrap by a single subtraction, so Player_ID must already be below
        // totalPlayear: with 4 seats, Player_ID 3 gives 5, then 1.
        index = index + 2;

        // CheckCount 1 and 2 both scan the seat two on; only 2 can add the second pass below.
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (index >= totalPlayear)
            {
                index = index - totalPlayear;
            }

            for (int i = 0; i < Playears[index].HakamUttar.Count; i++)
            {
                if (Playears[index].HakamUttar.ElementAt(i) == l)
                {
                    PartnerContains = true;

                    // With an even number of cards in the trick the next seat's list is also
                    // checked, and a match there clears the flag. Example: trick of 2 cards, seat
                    // 1 and seat 2 both list l, so the result for this hit is false and the scan
                    // continues through the rest of seat 1's list.
                    if ((CardsInRunningUttar.Count % 2) == 0)
                    {
                        int index2 = index + 1;

                        if (index2 >= totalPlayear)
                        {
                            index2 = index2 - totalPlayear;
                        }

                        for (int j = 0; j < Playears[index2].HakamUttar.Count; j++)
                        {
                            if (Playears[index2].HakamUttar.ElementAt(j) == l)
                            {
                                PartnerContains = false;
                            }

                        }
                    }

                    // Breaks only once a hit has survived the cancel check; a cleared hit lets the
                    // loop keep looking.
                    if (PartnerContains)
                    {
                        break;
                    }
                }
            }
        }

        // Second pass, reached only at a six-seat table with CheckCount 2. It starts from the
        // already wrapped index and moves two more seats, so with Player_ID 5 it searches seat 3
        // after seat 1. A hit here sets the result true even if the first pass left it false.
        if (totalPlayear == 6 && CheckCount == 2)
        {
            index = index + 2;

            if (index >= totalPlayear)
            {
                index = index - totalPlayear;
            }


            for (int i = 0; i < Playears[index].HakamUttar.Count; i++)
            {
                if (Playears[index].HakamUttar.ElementAt(i) == l)
                {
                    PartnerContains = true;

					// Mirror of the first pass with the parity flipped: the next seat is checked
					// only for an odd card count in the trick. The loop breaks only from inside
					// that branch, so with an even count a hit stays true and the scan runs to the
					// end of the list.
					if ((CardsInRunningUttar.Count % 2) == 1)
					{
						int index2 = index + 1;

						if (index2 >= totalPlayear)
						{
							index2 = index2 - totalPlayear;
						}

						for (int j = 0; j < Playears[index2].HakamUttar.Count; j++)
						{
							if (Playears[index2].HakamUttar.ElementAt(j) == l)
							{
								PartnerContains = false;
							}
						}

						if (PartnerContains)
						{
							break;
						}
					}
                }
            }
        }

        return PartnerContains;
    }


    /// <summary>
    /// Picks a card while Hakam is not yet fixed. When the seat can follow c, the choice turns on
    /// whether the trick holds a Mindi, whether HighestIndex is 1, and how many entries
    /// TotalAekka[c] has, and any null falls back to PickTheSmallestCardFromAnyUttar. When it
    /// cannot follow, this call sets HakamPadi, runs SetHakamToAllPlayers and returns the card
    /// chosen for that. There is no random fallback here, so a null from PickCardFromHakam or
    /// PickCardToSetKatteHakam is returned unchanged.
    /// </summary>
    public GameObject PickTheForthCardBeforeHakam(char c, int Player_ID, GameObject HighestCard)
    {
        GameObject SelectedCard = null;

        bool AnyPlayerContainsCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);

        if (AnyPlayerContainsCard)
        {
            bool IsMindiInRunningUttar = CheckMindiInRunningUttar(CardsInRunningUttar);

            if (IsMindiInRunningUttar)
            {
                // HighestIndex 1 with a tag "13" top card: the Mindi is given only when
                // TotalAekka[c] holds at most one entry. With two or more entries nothing is
                // picked here, and the smallest card is played instead.
                if (HighestIndex == 1)
                {
                    if (HighestCard.tag == "13")
                    {
                        if (TotalAekka[c].Count <= 1)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                    }
                    else
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 13);
                    }
                }
                else
                {
                    // HighestIndex other than 1: threshold 13 is tried first. If that finds
                    // nothing, two or more TotalAekka[c] entries release the Mindi; otherwise the
                    // threshold drops to the top card's own tag, for example 11 for a tag "11".
                    SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 13);

                    if (SelectedCard == null)
                    {
                        if (TotalAekka[c].Count >= 2)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                        else
                        {
                            SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                        }
                    }
                }
            }
            else
            {
                // No Mindi in the trick. For a tag "13" top card at HighestIndex 1, the Mindi is
                // played when TotalAekka[c] has exactly 0 or 2 entries. A count of 1, or of 3 and
                // more, goes to PickTheHighestCardthanMindi with the parsed tag, which here is 13.
                if (HighestIndex == 1 && HighestCard.tag == "13")
                {
                    if (TotalAekka[c].Count == 0 || TotalAekka[c].Count == 2)
                    {
                        SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                    }
                    else
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                    }
                }
                else
                {
                    // Every other case passes the top card's tag as the threshold; tags must be
                    // numeric strings for int.Parse to succeed.
                    SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                }
            }

            // Shared fallback for every follow branch above that left SelectedCard null.
            if (SelectedCard == null)
            {
                SelectedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
            }
        }
        else
        {
            // Seat cannot follow c. HakamPadi and, in GameMode 0, HideHakamPadi are set before
            // SetHakamToAllPlayers runs, so both flags already hold their new values during that
            // call.
            HakamPadi = true;

            // GameMode 0: HideTheBackHakamCard and SetHakamToAllPlayers run before
            // PickCardFromHakam chooses the card. GameMode 1: the picked card itself becomes
            // Hakam, and only then is SetHakamToAllPlayers called, so that call sees the new
            // value.
            if (GameMode == 0)
            {
                HideHakamPadi = true;
                HideTheBackHakamCard(Player_ID);
                SetHakamToAllPlayers();
                SelectedCard = PickCardFromHakam(Player_ID);
            }
            else
            {
                SelectedCard = PickCardToSetKatteHakam(Player_ID);
                Hakam = SelectedCard;
                SetHakamToAllPlayers();
            }

            // Hakam.name[0] is read after either branch, so Hakam must be non-null by now. When c
            // differs from that char, c is appended to this seat's HakamUttar, the list that
            // FindKapatInUttar searches.
            if ((c != Hakam.name[0]))
            {
                Playears[Player_ID].HakamUttar.Add(c);
            }
        }

        return SelectedCard;
    }


    /// <summary>
    /// Picks a card once Hakam is set. IsMindiInRunningUttar is computed up front because both the
    /// follow and the cannot-follow branches read it. The follow branch splits on whether c is
    /// Hakam's char, on HighestIndex 1 against any other value, and in GameMode 1 on
    /// CheckHakamPLayerID(Player_ID, 1). The cannot-follow branch chooses between a Hakam-char card
    /// and PickMindiForHideUttar or PickSmallestHideCard. Nulls fall back to a smallest pick and
    /// finally to a random card from TotalCards.
    /// </summary>
    public GameObject PickTheForthCardAfterHakam(char c, int Player_ID, GameObject HighestCard)
    {
        GameObject SelectedCard = null;
        bool AnyPlayerContainsCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);
        bool IsMindiInRunningUttar = CheckMindiInRunningUttar(CardsInRunningUttar);

        if (AnyPlayerContainsCard)
        {
            if (IsMindiInRunningUttar)
            {
                // Following c while the trick holds a Mindi, and c is Hakam's char.
                if (c == Hakam.name[0])
                {

                    if (HighestIndex == 1)
                    {
                        // GameMode 0 at HighestIndex 1: the Mindi goes only on a tag "13" top card
                        // with at most one TotalAekka[c] entry. In every other case SelectedCard
                        // stays null and the smallest card is played.
                        if (GameMode == 0)
                        {
                            if (HighestCard.tag == "13" && TotalAekka[c].Count <= 1)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }
                        else
                        {
                            // GameMode 1: a true CheckHakamPLayerID(Player_ID, 1) plays the Mindi
                            // whatever the top card's tag; otherwise the same tag "13" and count
                            // rule as GameMode 0 applies.
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                            else if (HighestCard.tag == "13" && TotalAekka[c].Count <= 1)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }
                    }
                    else
                    {
                        // HighestIndex other than 1: GameMode 0 calls PickTheHighestCardthanMindi
                        // with the top tag. GameMode 1 acts only when CheckHakamPLayerID is true
                        // and the top tag is not "13", trying the Mindi first and then the top-tag
                        // threshold. Any other combination leaves null, which leads to the
                        // smallest card.
                        if (GameMode == 0)
                        {
                            SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                        }
                        else
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID && HighestCard.tag != "13")
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (HighestIndex == 1)
                    {
                        // Partner is winning a plain-suit trick. If the partner two seats on is
                        // known void in c (FindKapatInUttar), our ten is played now rather than
                        // held back.
                        bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                        if (IsFriendSideKapatiyu)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                        else if (HighestCard.tag == "13")
                        {
                            SelectedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
                        }
                        else
                        {
                            SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 13);
                        }
                    }
                    else
                    {
                        // HighestIndex not 1, with a Hakam-char card on top: against tag "13" the
                        // smallest c card goes. Otherwise the Mindi is played only when
                        // CheckHakamPLayerID(Player_ID, 1) is true, and a false result ends in the
                        // smallest card.
                        if (HighestCard.name[0] == Hakam.name[0])
                        {
                            if (HighestCard.tag == "13")
                            {
                                SelectedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
                            }
                            else
                            {
                                bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                                if (CheckHakamFromID)
                                {
                                    SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                                }
                            }
                        }
                        else
                        {
                            // Top card is not of Hakam's char: a true FindKapatInUttar tries the
                            // Mindi and then the top-tag threshold, and a false result goes
                            // straight to the threshold pick.
                            bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                            if (IsFriendSideKapatiyu)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                            }
                        }
                    }
                }
            }
            else
            {
                if (c == Hakam.name[0])
                {
                    if (HighestIndex == 1)
                    {

                        // Only a tag "13" top card with zero TotalAekka[c] entries releases the
                        // Mindi here. A count of 1 does not, unlike the Mindi-in-trick branch,
                        // which allows up to one.
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);

                        }

                        // This test follows the one above rather than being an else, so in
                        // GameMode 1 a true CheckHakamPLayerID replaces whatever that test chose.
                        if (GameMode == 1)
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }

                    }
                    else
                    {
                        // int.Parse(tag) <= 12 excludes only the tag "13" top card: tag "12"
                        // passes and consults CheckPlayerContainHakam(Player_ID, 1), while tag
                        // "13" skips it. The GameMode 1 test after it is again sequential and can
                        // overwrite this pick.
                        if (int.Parse(HighestCard.tag) <= 12)
                        {
                            bool CheckAymAppdoon = CheckPlayerContainHakam(Player_ID, 1);

                            if (CheckAymAppdoon)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }

                        if ((HighestCard.tag != "13") && GameMode == 1)
                        {

                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    // In both HighestIndex cases a true FindKapatInUttar tries only the Mindi. At
                    // HighestIndex 1 a false result leaves null, so the smallest card is played.
                    // At other values a false result tries the top-tag threshold, but only when
                    // the top card is not of Hakam's char.
                    if (HighestIndex == 1)
                    {

                        bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                        if (IsFriendSideKapatiyu)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                    }
                    else
                    {
                        bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                        if (IsFriendSideKapatiyu)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                        else if (HighestCard.name[0] != Hakam.name[0])
                        {
                            SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                        }
                    }
                }
            }

            // Fallback for the whole follow branch: the smallest card of c.
            if (SelectedCard == null)
            {
                SelectedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
            }
        }
        else
        {
            if (IsMindiInRunningUttar)
            {
                print("utter ma mindi 6..");

                // Cannot follow c, and c is Hakam's char: only PickMindiForHideUttar is ever
                // tried. At HighestIndex 1 it is tried for a tag "13" top card with no
                // TotalAekka[c] entries. In GameMode 1 it is tried whenever CheckHakamPLayerID is
                // true, with the same sequential override as in the follow branch.
                if (c == Hakam.name[0])
                {
                    print("utter hakam ni 6..");

                    if (HighestIndex == 1)
                    {
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)
                        {
                            SelectedCard = PickMindiForHideUttar(Player_ID);
                        }

                        if (GameMode == 1)
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                    else
                    {
                        if (GameMode == 1)
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    // AppadaHaveHakam reuses CheckAnyPlayerContainsAnyCard with Hakam's char
                    // instead of c; it decides whether a Hakam-char card can be played in place of
                    // the missing c.
                    bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);

                    if (HighestIndex == 1)
                    {
                        // HighestIndex 1: when FindEnymyKapatInUttar is true and AppadaHaveHakam
                        // holds, threshold 10 is tried on Hakam's char. When it is false, the
                        // Hakam-char Mindi is tried first, then PickMindiForHideUttar. Without
                        // AppadaHaveHakam nothing is picked, and PickSmallestHideCard at the end
                        // decides.
                        bool IsEnemyContains = FindEnymyKapatInUttar(Player_ID, 1, c);

                        if (IsEnemyContains && AppadaHaveHakam)
                        {
                            SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);
                        }
                        else if (!IsEnemyContains && AppadaHaveHakam)
                        {
                            SelectedCard = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                            if (SelectedCard == null)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                    else
                    {
                        // Both flags are computed up front because several arms of the chain below
                        // read them. The order of the arms matters: a Hakam-char top card is
                        // handled first (split on AppadaHaveHakam), then holding a Hakam-char
                        // card, then FindKapatInUttar, and only then PickSmallestHideCard.
                        bool IsEnemyContains = FindEnymyKapatInUttar(Player_ID, 1, c);
                        bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                        if (HighestCard.name[0] == Hakam.name[0] && AppadaHaveHakam)
                        {
                            // Example: top card of Hakam's char with tag "7" and
                            // FindEnymyKapatInUttar false, so the Hakam-char Mindi is tried, then
                            // threshold 7. With tag "10" or higher, or with the flag true, only
                            // the threshold pick is made.
                            if (int.Parse(HighestCard.tag) < 10 && !IsEnemyContains)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                                if(SelectedCard == null)
                                {
                                    SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                            }
                        }
                        else if (HighestCard.name[0] == Hakam.name[0] && !AppadaHaveHakam)
                        {
                            // No Hakam-char card against a Hakam-char top card:
                            // PickMindiForHideUttar is tried only when FindKapatInUttar is true,
                            // and PickSmallestHideCard covers every other outcome.
                            if (IsFriendSideKapatiyu)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickSmallestHideCard(Player_ID);
                                }
                            }
                            else
                            {
                                SelectedCard = PickSmallestHideCard(Player_ID);
                            }
                        }
                        else if (AppadaHaveHakam)
                        {
                            if (IsEnemyContains)
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);

                                // When threshold 10 finds nothing, the smallest Hakam-char card is
                                // taken. A tag "9" result from that pick is thrown away, so the
                                // fallback after this branch plays PickSmallestHideCard instead.
                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);

                                    if (SelectedCard.tag == "9")
                                    {
                                        SelectedCard = null;
                                    }
                                }
                            }
                            else
                            {
                                SelectedCard = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                }
                            }
                        }
                        else if (IsFriendSideKapatiyu)
                        {
                            SelectedCard = PickMindiForHideUttar(Player_ID);

                            if (SelectedCard == null)
                            {
                                SelectedCard = PickSmallestHideCard(Player_ID);
                            }
                        }
                        else
                        {
                            SelectedCard = PickSmallestHideCard(Player_ID);
                        }
                    }
                }
            }
            else
            {
                // No Mindi in the trick and cannot follow c: the Hakam-char arm here matches the
                // one above, including the sequential GameMode 1 override.
                if (c == Hakam.name[0])
                {
                    if (HighestIndex == 1)
                    {

                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)
                        {
                            SelectedCard = PickMindiForHideUttar(Player_ID);

                        }

                        if (GameMode == 1)
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                    else
                    {
                        if (GameMode == 1)
                        {
                            bool CheckHakamFromID = CheckHakamPLayerID(Player_ID, 1);

                            if (CheckHakamFromID)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);

                    // Unlike the Mindi case, at HighestIndex 1 a Hakam-char card is played only
                    // when FindEnymyKapatInUttar is true and AppadaHaveHakam holds. If the top
                    // card is itself of Hakam's char, its tag must also be below 10. Example: a
                    // Hakam-char top card with tag "12" gives null, so the seat plays
                    // PickSmallestHideCard.
                    if (HighestIndex == 1)
                    {
                        bool IsEnemyContains = FindEnymyKapatInUttar(Player_ID, 1, c);

                        if (HighestCard.name[0] == Hakam.name[0])
                        {

                            if (AppadaHaveHakam && int.Parse(HighestCard.tag) < 10 && IsEnemyContains)
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);
                            }
                        }
                        else
                        {
                            if (AppadaHaveHakam && IsEnemyContains)
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);
                            }
                        }
                    }
                    else
                    {
                        // Same chain as the HighestIndex-other-than-1 arm of the Mindi case above;
                        // a change to one should be weighed against the other.
                        bool IsEnemyContains = FindEnymyKapatInUttar(Player_ID, 1, c);
                        bool IsFriendSideKapatiyu = FindKapatInUttar(Player_ID, 1, c);

                        if (HighestCard.name[0] == Hakam.name[0] && AppadaHaveHakam)
                        {
                            if (int.Parse(HighestCard.tag) < 10 && !IsEnemyContains)
                            {
                                SelectedCard = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                            }
                        }
                        else if (HighestCard.name[0] == Hakam.name[0] && !AppadaHaveHakam)
                        {

                            if (IsFriendSideKapatiyu)
                            {
                                SelectedCard = PickMindiForHideUttar(Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickSmallestHideCard(Player_ID);
                                }
                            }
                            else
                            {
                                SelectedCard = PickSmallestHideCard(Player_ID);
                            }
                        }
                        else if (AppadaHaveHakam)
                        {
                            if (IsEnemyContains)
                            {
                                SelectedCard = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);

                                    if (SelectedCard.tag == "9")
                                    {
                                        SelectedCard = null;
                                    }
                                }
                            }
                            else
                            {
                                SelectedCard = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                                if (SelectedCard == null)
                                {
                                    SelectedCard = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                }
                            }

                        }
                        else if (IsFriendSideKapatiyu)
                        {
                            SelectedCard = PickMindiForHideUttar(Player_ID);

                            if (SelectedCard == null)
                            {
                                SelectedCard = PickSmallestHideCard(Player_ID);
                            }
                        }
                        else
                        {
                            SelectedCard = PickSmallestHideCard(Player_ID);
                        }
                    }
                }
            }

            // Cannot-follow fallback: PickSmallestHideCard, also reached when a tag "9" pick was
            // dropped.
            if (SelectedCard == null)
            {
                SelectedCard = PickSmallestHideCard(Player_ID);
            }
        }

        // Last resort for any path still null: a random card from the seat's hand. Random.Range
        // with int bounds excludes the upper bound, so with 5 cards the index is 0 to 4.
        if (SelectedCard == null)
        {
            SelectedCard = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
        }

        return SelectedCard;
    }


    /// <summary>
    /// Picks a card before Hakam is fixed, branching on HighestIndex being 0 or 2 where the
    /// fourth-card pickers test for 1. It adds PickTheHighestCardFromAnyUttar as a middle choice.
    /// The cannot-follow branch matches PickTheForthCardBeforeHakam step for step, and a random
    /// card from TotalCards replaces any final null.
    /// </summary>
    public GameObject PickTheFifthCardBeforeHakam(char c, int Player_ID, GameObject HighestCard)
    {
        GameObject SelectedCard = null;

        // The print calls only log to the Unity console. HighestCard.name is read here, so
        // HighestCard must be non-null from the start.
        print("Fifth Card before hakam..........................................................................................................................................................");
        print("Highest card name..." + HighestCard.name);

        bool AnyPlayerContainsCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);

        if (AnyPlayerContainsCard)
        {
            print("Apda ma card 6......");

            bool IsMindiInRunningUttar = CheckMindiInRunningUttar(CardsInRunningUttar);

            if (IsMindiInRunningUttar)
            {
                print("Utter ma mindi 6....");

                // HighestIndex 0 or 2 with a Mindi in the trick: a tag "13" top card releases the
                // Mindi only when TotalAekka[c] is empty. Any other top card tries threshold 13;
                // if that returns null and the top tag is below 10, PickTheHighestCardFromAnyUttar
                // is used.
                if (HighestIndex == 0 || HighestIndex == 2)
                {
                    if (HighestCard.tag == "13")
                    {
                        if (TotalAekka[c].Count == 0)
                        {
                            print("Highest card aekko 6");
                            print("aa utter na toatal aekka == 0");

                            SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                        }

                    }
                    else
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 13);

                        if (SelectedCard == null)
                        {
                            if (int.Parse(HighestCard.tag) < 10)
                            {
                                SelectedCard = PickTheHighestCardFromAnyUttar(c, Player_ID);
                            }

                        }
                    }
                    
                }
                else
                {
                    print("aapdu card Highest nathi....");

                    // Any other HighestIndex: threshold 13 first, then the highest c card, kept
                    // only if its tag is not below the top card's. Example: top tag "11" and a
                    // highest own card with tag "8": 8 < 11, so it is dropped and the smallest
                    // card is played.
                    SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 13);

                    if (SelectedCard == null)
                    {
                        SelectedCard = PickTheHighestCardFromAnyUttar(c, Player_ID);

                        if (int.Parse(SelectedCard.tag) < int.Parse(HighestCard.tag))
                        {
                            SelectedCard = null;
                        }
                    }
                }
            }
            else
            {
                print("Utter ma mindi nathi....");

                if (HighestIndex == 0 || HighestIndex == 2)
                {
                    print("AApdu card bhare chhe");

                    // The string compare runs before int.Parse. A "13" top card with two or more
                    // TotalAekka[c] entries falls to the else-if, where 13 < 10 is false, so
                    // nothing is picked and the smallest card follows.
                    if(HighestCard.tag == "13" && TotalAekka[c].Count <= 1)
                    {
                        SelectedCard = PickTheMindiFromTheUttar(c, Player_ID);
                    }
                    else if (int.Parse(HighestCard.tag) < 10)
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 10);
                    }
                }
                else
                {
                    // The threshold is never below 10: top tag "6" passes 10, and top tag "11"
                    // passes 11.
                    if (int.Parse(HighestCard.tag) < 10)
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, 10);
                    }
                    else
                    {
                        SelectedCard = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                    }
                }
            }

            // Follow-branch fallback: the smallest card of c.
            if (SelectedCard == null)
            {
                print("Card khali 666....");

                SelectedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
            }
        }
        else
        {
            print("Apda ma card nathi......");

            // Same cannot-follow handling as PickTheForthCardBeforeHakam: the flags, the fixing of
            // Hakam and the HakamUttar record, in the same order.
            HakamPadi = true;

            if (GameMode == 0)
            {
                HideHakamPadi = true;
                HideTheBackHakamCard(Player_ID);
                SetHakamToAllPlayers();
                SelectedCard = PickCardFromHakam(Player_ID);
            }
            else
            {
                SelectedCard = PickCardToSetKatteHakam(Player_ID);
                Hakam = SelectedCard;
                SetHakamToAllPlayers();
            }

            if ((c != Hakam.name[0]))
            {
                Playears[Player_ID].HakamUttar.Add(c);
            }
        }

        // Random last resort when the helpers above return null; Random.Range's upper bound is
        // exclusive, so every index in TotalCards can be drawn.
        if (SelectedCard == null)
        {
            print("card khali 6.......");

            SelectedCard = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
        }

        return SelectedCard;
    }


}
