/*
 * Chooses the card an automated seat plays as the fourth or fifth card of a trick, with one method
 * for each position in the partial player class. Both read shared state on
 * ExampleGameSession.instance: Hakam, HighestIndex, Gamemode, TotalAekka and CardInRunningUtter.
 * Each branches first on whether EPS holds any card of the character c, then on whether a mindi is
 * in the running uttar, then on the Hakam, the game mode and HighestIndex. Leaf branches call
 * picker helpers that may return null, and a chain of fallbacks ends with a random name from
 * EPS.LocalPlayerDeck resolved through GameObject.Find. The fifth-card method also sends Hakam
 * commands when EPS cannot follow c, so calling it has side effects beyond its return value.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Linq;
using UnityEngine.UI;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Returns the fourth card of the trick. c is compared with the first character of the Hakam,
    /// of TotalAekka entries and of card names. HighestCard's tag is parsed as a number and its
    /// name's first character is tested against the Hakam. Any branch that finds no preferred card
    /// leaves gamechoice null, and the fallbacks at the end fill it.
    /// </summary>
    public GameObject PickTheForthCardAfterHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject gamechoice = null;
        // Both flags are computed once, before any pick, and steer the two top-level branches.
        // Nothing below recomputes them, so a pick cannot change which branch runs.
        bool AnyPlayerContainhakam = CheckAnyPlayerContainsAnyCard(c, EPS);
        // The mindi flag comes from the running uttar list held by the session, not from EPS's own
        // hand.
        bool mindi = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);

        if (AnyPlayerContainhakam)
        {
            if (mindi)
            {
                // The inner split is whether c is the Hakam's first character. When it is, every
                // card of c is also of the Hakam, so the highest-card tests below need no suit
                // check.
                if (c == ExampleGameSession.instance.Hakam[0])
                {
                    // Only the value 1 takes this branch; every other HighestIndex, including 0
                    // and 2, goes to the else at the Gamemode test further down.
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        // In Gamemode 0 only a highest card tagged "13" can lead to a pick. Any
                        // other tag leaves gamechoice null for the smallest-card fallback.
                        if (ExampleGameSession.instance.Gamemode == 0)
                        {
                            if (HighestCard.tag == "13")
                            {
                                // Counts the aces of the led suit already played. With at most one
                                // gone, the partner's ace is taken to hold the trick, so a mindi
                                // is fed into it. If count were 2, nothing is chosen here and the
                                // smallest led-suit card is played.
                                int count = 0;
                                for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                                {
                                    // Only the first character of each entry is read, so every
                                    // entry must be non-empty. For example, if c is 'S' and two
                                    // entries start with 'S', count becomes 2 and no mindi is
                                    // picked.
                                    string CheckAekka = ExampleGameSession.instance.TotalAekka[i];

                                    if (CheckAekka[0] == c)
                                    {
                                        count++;
                                    }
                                }
                                // If this test fails, gamechoice stays null and drops to the
                                // smallest-card fallback of the follow-suit path.
                                if (count <= 1)
                                {
                                    gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                }
                            }
                        }
                        else
                        {
                            // In modes other than 0, a true result from CheckHakamPLayerID(EPS, 1)
                            // picks a mindi at once, without looking at HighestCard.
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickTheMindiFromTheUttar(c, EPS);
                            }
                            else
                            {
                                // When the partner check fails, this repeats the Gamemode 0 rule:
                                // the highest card must be tagged "13" and at most one TotalAekka
                                // entry may start with c.
                                if (HighestCard.tag == "13")
                                {
                                    int count = 0;
                                    for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                                    {
                                        string CheckAekka = ExampleGameSession.instance.TotalAekka[i];

                                        if (CheckAekka[0] == c)
                                        {
                                            count++;
                                        }
                                    }
                                    if (count <= 1)
                                    {
                                        gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ExampleGameSession.instance.Gamemode == 0)
                        {
                            // The threshold is the highest card's parsed tag, so a tag of "11"
                            // passes 11. int.Parse throws on a tag that is not numeric.
                            gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                        }
                        else
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                // When the opponent's winning card is an ace it cannot be beaten
                                // in the suit, so nothing is chosen and the smallest led-suit
                                // card is played.
                                if (HighestCard.tag != "13")
                                {
                                    gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                    // If no mindi is found, a card measured against the highest
                                    // tag is tried. If that is also null, the smallest card of c
                                    // is played further down.
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch covers a mindi in the uttar while c differs from the Hakam's
                    // first character.
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        // A true kapat result from FindKapatInUttar(EPS, 1, c) sends a mindi,
                        // whatever HighestCard is.
                        bool topKapat = FindKapatInUttar(EPS, 1, c);
                        if (topKapat)
                        {
                            gamechoice = PickTheMindiFromTheUttar(c, EPS);
                        }
                        else
                        {
                            if (HighestCard.tag == "13")
                            {
                                // Against a highest card tagged "13" the smallest card of c is
                                // taken directly rather than left null; the result matches the
                                // fallback.
                                gamechoice = PickTheSmallestCardFromAnyUttar(c, EPS);
                            }
                            else
                            {
                                // The threshold here is the fixed 13, not the highest card's tag
                                // as in the neighbouring branches.
                                gamechoice = PickTheHighestCardthanMindi(c, EPS, 13);
                            }
                        }
                    }
                    else
                    {
                        // The highest card's first name character matches the Hakam, so c was
                        // overtaken by a Hakam card.
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            if (HighestCard.tag == "13")
                            {
                                //aekko.. pacho....
                                gamechoice = PickTheSmallestCardFromAnyUttar(c, EPS);

                            }
                            else
                            {
                                bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                                if (HakampartnerID)
                                {
                                    // This pick is made only when the partner check holds;
                                    // otherwise gamechoice stays null and the smallest card of c
                                    // follows.
                                    gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                }
                            }
                        }
                        else
                        {
                            // The highest card is not of the Hakam here, so it is measured by its
                            // own tag below.
                            bool topKapat = FindKapatInUttar(EPS, 1, c);
                            if (topKapat)
                            {
                                gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                if (gamechoice == null)
                                {
                                    gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                            }
                        }
                    }
                }
            }
            else
            {
                // With no mindi in the uttar the same splits are made, but the conditions for
                // giving up a mindi are stricter.
                if (c == ExampleGameSession.instance.Hakam[0])
                {
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        if (HighestCard.tag == "13")
                        {
                            // The test below is count == 0, stricter than the count <= 1 used when
                            // a mindi is already in the uttar. For example, one earlier entry
                            // starting with c blocks the pick here but not there.
                            int count = 0;
                            for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                            {
                                string CheckAekka = ExampleGameSession.instance.TotalAekka[i];

                                if (CheckAekka[0] == c)
                                {
                                    count++;
                                }
                            }
                            if (count == 0)
                            {
                                //if total aekka == 0... 1st hakam .......
                                gamechoice = PickTheMindiFromTheUttar(c, EPS);
                            }
                        }
                        // This is a separate if rather than an else. When both conditions hold,
                        // this PickTheMindiFromTheUttar call replaces the result of the one above.
                        if (ExampleGameSession.instance.Gamemode == 1)
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickTheMindiFromTheUttar(c, EPS);
                            }
                        }
                    }
                    else
                    {
                        // This block and the next both run for tags up to 12. In mode 1 with the
                        // Hakam-player check true, the later assignment replaces whatever was
                        // picked here.
                        if (int.Parse(HighestCard.tag) <= 12)
                        {
                            // The partner test here is CheckPlayerContainHakam, a different helper
                            // from the CheckHakamPLayerID used elsewhere.
                            bool PartnerContainMindi = CheckPlayerContainHakam(EPS, 1);
                            if (PartnerContainMindi)
                            {
                                gamechoice = PickTheMindiFromTheUttar(c, EPS);
                            }
                        }

                        if (HighestCard.tag != "13")
                        {
                            if (ExampleGameSession.instance.Gamemode == 1)
                            {
                                bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                                if (HakampartnerID)
                                {
                                    gamechoice = PickTheMindiFromTheUttar(c, EPS);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        // Both HighestIndex branches make the same kapat test. Only the non-1
                        // branch adds a pick measured against the highest card's tag.
                        bool topkapat = FindKapatInUttar(EPS, 1, c);
                        if (topkapat)
                        {
                            gamechoice = PickTheMindiFromTheUttar(c, EPS);
                        }
                    }
                    else
                    {
                        // Outside HighestIndex 1, a failed kapat test still allows a pick, but
                        // only when the highest card is not of the Hakam.
                        bool topKapat = FindKapatInUttar(EPS, 1, c);
                        if (topKapat)
                        {
                            gamechoice = PickTheMindiFromTheUttar(c, EPS);
                        }
                        else
                        {
                            //bakiwala card aekka vadhare jor..... observe......
                            if (HighestCard.name[0] != ExampleGameSession.instance.Hakam[0])
                            {
                                // When the highest card is of the Hakam, nothing is chosen and the
                                // smallest card of c is played below.
                                gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                            }
                        }
                    }
                }
            }
            // This is the follow-suit fallback for every branch above that left gamechoice null.
            // If the smallest-card helper also returns null, the random pick at the end applies.
            if (gamechoice == null)
            {
                //observe......
                gamechoice = PickTheSmallestCardFromAnyUttar(c, EPS);
            }
        }
        else
        {
            //apda ma card nathi......
            if (mindi)
            {
                // The print calls only write to the log and do not affect the choice.
                print("utter ma mindi 6..");
                // From here CheckAnyPlayerContainsAnyCard returned false for c. Picks come from
                // the Hakam or from the hide-card helpers instead of from c.
                if (c == ExampleGameSession.instance.Hakam[0])
                {
                    print("utter hakam ni 6..");
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        if (HighestCard.tag == "13")
                        {
                            int count = 0;
                            for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                            {
                                string CheckAekka = ExampleGameSession.instance.TotalAekka[i];
                                if (CheckAekka[0] == c)
                                {
                                    count++;
                                }
                            }
                            // As in the follow-suit path, a single earlier entry starting with c
                            // blocks this pick.
                            if (count == 0)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }

                        // As above, this runs after the tag test and replaces its result when the
                        // mode-1 partner check holds.
                        if (ExampleGameSession.instance.Gamemode == 1)
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                    }
                    else
                    {
                        // For HighestIndex values other than 1, only the mode-1 partner check can
                        // pick a mindi. Otherwise PickSmallestHideCard fills in later.
                        if (ExampleGameSession.instance.Gamemode == 1)
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                    }
                    
                }
                else
                {
                    // Anyhakam asks the same holding question as the outer flag, but for the
                    // Hakam's first character instead of c.
                    bool Anyhakam = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        bool Enymykapat = FindEnymyKapatInUttar(EPS, 1, c);
                        // Of the four combinations of the two flags, only the two with Anyhakam
                        // true pick anything. Without a Hakam card, gamechoice stays null for
                        // PickSmallestHideCard.
                        if (Enymykapat && Anyhakam)
                        {
                            // The fixed threshold of 10 is used, not HighestCard's tag.
                            gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);
                        }
                        else if (!Enymykapat && Anyhakam)
                        {
                            // PickTheMindiFromTheUttar is asked for the Hakam. If it finds
                            // nothing, PickMindiForHideUttar is tried before the end fallback.
                            gamechoice = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                            if (gamechoice == null)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                    }
                    else
                    {
                        //HighestIndex not 1............
                        bool Enymykapat = FindEnymyKapatInUttar(EPS, 1, c);
                        bool topkapat = FindKapatInUttar(EPS, 1, c);
                        // The highest card is of the Hakam, so any Hakam card played must be
                        // measured against its tag.
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            if (Anyhakam)
                            {
                                // Both conditions must hold. A tag of "8" with no enemy kapat
                                // tries a Hakam mindi first, while a tag of "10", or any enemy
                                // kapat, goes straight to the tag threshold.
                                if (int.Parse(HighestCard.tag) < 10 && !Enymykapat)
                                {
                                    gamechoice = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, int.Parse(HighestCard.tag));
                                    }
                                }
                                else
                                {
                                    gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                //Highest card hakam ma........
                                if (topkapat)
                                {
                                    // With no Hakam card to play, a true top-kapat result discards
                                    // a mindi through PickMindiForHideUttar. Otherwise, and when
                                    // that returns null, the smallest hide card is used.
                                    gamechoice = PickMindiForHideUttar(EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickSmallestHideCard(EPS);
                                    }
                                }
                                else
                                {
                                    gamechoice = PickSmallestHideCard(EPS);
                                }
                            }
                        }
                        else
                        {
                            // The highest card is not of the Hakam, so any Hakam card overtakes
                            // it, and the picks below do not use HighestCard's tag.
                            if (Anyhakam)
                            {
                                if (Enymykapat)
                                {
                                    // On an enemy kapat a Hakam card above the fixed 10 is sought
                                    // first.
                                    gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                        // A fallback Hakam card tagged "9" is set back to null, so
                                        // the end fallback plays the smallest hide card instead.
                                        if (gamechoice.tag == "9")
                                        {
                                            gamechoice = null;
                                        }
                                    }
                                }
                                else
                                {
                                    //non enymy kapat or game 1 st card of the round........
                                    gamechoice = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    if (gamechoice == null)
                                    {
                                        // When there is no enemy kapat, a Hakam mindi is preferred
                                        // and the smallest Hakam card is the second choice.
                                        gamechoice = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    }
                                }
                            }
                            else
                            {
                                // This mirrors the no-Hakam case of the Hakam-highest branch:
                                // discard a mindi on a top kapat, otherwise the smallest hide
                                // card.
                                if (topkapat)
                                {
                                    gamechoice = PickMindiForHideUttar(EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickSmallestHideCard(EPS);
                                    }
                                }
                                else
                                {
                                    gamechoice = PickSmallestHideCard(EPS);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no mindi in the uttar and no card of c, the Hakam-suit case keeps the same
                // rules as the mindi case above.
                if (c == ExampleGameSession.instance.Hakam[0])
                {
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        if (HighestCard.tag == "13")
                        {
                            int count = 0;
                            for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                            {
                                string CheckAekka = ExampleGameSession.instance.TotalAekka[i];
                                if (CheckAekka[0] == c)
                                {
                                    count++;
                                }
                            }
                            if (count == 0)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                        if (ExampleGameSession.instance.Gamemode == 1)
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                    }
                    else
                    {
                        if (ExampleGameSession.instance.Gamemode == 1)
                        {
                            bool HakampartnerID = CheckHakamPLayerID(EPS, 1);
                            if (HakampartnerID)
                            {
                                gamechoice = PickMindiForHideUttar(EPS);
                            }
                        }
                    }
                }
                else
                {
                    // Anyhakam is recomputed here for the Hakam, exactly as in the mindi branch.
                    bool Anyhakam = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                    if (ExampleGameSession.instance.HighestIndex == 1)
                    {
                        bool Enymykapat = FindEnymyKapatInUttar(EPS, 1, c);
                        // At HighestIndex 1 without a mindi, the only pick is a Hakam card above
                        // 10 on an enemy kapat. Every other case is left to PickSmallestHideCard.
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            if (Anyhakam)
                            {
                                // All three conditions must hold. A Hakam highest card tagged "12"
                                // makes no pick even on an enemy kapat.
                                if (int.Parse(HighestCard.tag) < 10)
                                {
                                    if (Enymykapat)
                                    {
                                        //Highest card from Hakam......
                                        gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Highest card from other uttar
                            if (Anyhakam)
                            {
                                if (Enymykapat)
                                {
                                    gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch has the same logic as the HighestIndex branch under the
                        // mindi case.
                        bool Enymykapat = FindEnymyKapatInUttar(EPS, 1, c);
                        bool topkapat = FindKapatInUttar(EPS, 1, c);
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            if (Anyhakam)
                            {
                                // A tag of "9" with no enemy kapat tries a Hakam mindi first.
                                // Otherwise a Hakam card is measured against the highest tag.
                                if (int.Parse(HighestCard.tag) < 10 && !Enymykapat)
                                {
                                    gamechoice = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    if (gamechoice == null)
                                    {
                                        //Highest card hakam ma........
                                        gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, int.Parse(HighestCard.tag));
                                    }
                                }
                                else
                                {
                                    gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                //Highest card hakam ma........
                                if (topkapat)
                                {
                                    gamechoice = PickMindiForHideUttar(EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickSmallestHideCard(EPS);
                                    }
                                }
                                else
                                {
                                    gamechoice = PickSmallestHideCard(EPS);
                                }
                            }
                        }
                        else
                        {
                            if (Anyhakam)
                            {
                                if (Enymykapat)
                                {
                                    gamechoice = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, 10);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                        // The same rule as before applies: a smallest Hakam card
                                        // tagged "9" is dropped back to null.
                                        if (gamechoice.tag == "9")
                                        {
                                            gamechoice = null;
                                        }
                                    }
                                }
                                else
                                {
                                    //non enymy kapat or game 1 st card of the round........
                                    gamechoice = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                    }
                                }
                            }
                            else
                            {
                                if (topkapat)
                                {
                                    gamechoice = PickMindiForHideUttar(EPS);
                                    if (gamechoice == null)
                                    {
                                        gamechoice = PickSmallestHideCard(EPS);
                                    }
                                }
                                else
                                {
                                    gamechoice = PickSmallestHideCard(EPS);
                                }
                            }
                        }
                    }
                }
            }
            // This is the fallback for the path where EPS has no card of c: the smallest hide card
            // replaces the smallest-card-of-c rule used in the other path.
            if (gamechoice == null)
            {
                gamechoice = PickSmallestHideCard(EPS);
            }

        }

        // This last resort runs when every helper along the chosen path returned null.
        if (gamechoice == null)
        {
            // Random.Range with int arguments excludes the upper bound, so with 5 names the index
            // is 0 to 4. The name is then resolved to a scene object with GameObject.Find.
            gamechoice = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
        }

        return gamechoice;
    }

    /// <summary>
    /// Returns the fifth card of the trick. When EPS cannot follow c it also sets and reveals the
    /// Hakam through network commands before choosing. It uses the same parameters as the
    /// fourth-card method.
    /// </summary>
    public GameObject PickTheFifthCardBeforeHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject gamechoice = null;

        print("Fifth Card before hakam..........................................................................................................................................................");
        // HighestCard.name is read here before any branch, so HighestCard must be non-null even on
        // paths that would not use it.
        print("Highest card name..."+HighestCard.name);

        // This flag decides between the follow path and the Hakam-setting path, which has side
        // effects.
        bool CardinCurrntPlayer = CheckAnyPlayerContainsAnyCard(c, EPS);
        if (CardinCurrntPlayer)
        {
            print("Apda ma card 6......");

            bool MindiinUttar = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
            if (MindiinUttar)
            {
                print("Utter ma mindi 6....");
                // HighestIndex 0 and 2 share one branch; 1 and any other value take the else.
                if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2)
                {
                    //apda card Highest 6......
                    if (HighestCard.tag == "13")
                    {
                        int count = 0;
                        for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                        {
                            string CheckAekka = ExampleGameSession.instance.TotalAekka[i];
                            if (CheckAekka[0] == c)
                            {
                                count++;
                            }
                        }
                        // The pick needs a highest card tagged "13" and no TotalAekka entry
                        // starting with c. One such entry leaves gamechoice null for the smallest
                        // card of c.
                        if (count == 0)
                        {
                            print("Highest card aekko 6");
                            print("aa utter na toatal aekka == 0");

                            gamechoice = PickTheMindiFromTheUttar(c, EPS);

                        }
                    }
                    else
                    {
                        // A card above the fixed 13 is tried first. Only when that fails and the
                        // highest tag is below 10 is the highest card of c taken. For example, a
                        // highest tag of "11" leaves null and the smallest card of c follows.
                        gamechoice = PickTheHighestCardthanMindi(c, EPS, 13);
                        if (gamechoice == null && int.Parse(HighestCard.tag) < 10)
                        {
                            gamechoice = PickTheHighestCardFromAnyUttar(c, EPS);
                        }
                    }
                }
                else
                {
                    //apda card Highest nathi....
                    print("aapdu card Highest nathi....");

                    // A null result means there is no card above 13, and the highest card of c is
                    // then tested against HighestCard.
                    gamechoice = PickTheHighestCardthanMindi(c, EPS, 13);
                    if (gamechoice == null)
                    {
                        //Mindi  thi valo koi card nathi........
                            gamechoice = PickTheHighestCardFromAnyUttar(c, EPS);
                            // The highest card of c is kept only if its tag is at least
                            // HighestCard's. For example, "9" against "11" is dropped back to
                            // null, so the smallest card of c is played. The tag is read without a
                            // null check.
                            if(int.Parse(gamechoice.tag) < int.Parse(HighestCard.tag))
                            {
                                gamechoice = null;
                            }

                    }
                }
            }
            else
            {
                print("Utter ma mindi nathi....");
                if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2)
                {
                    print("AApdu card bhare chhe");
                    //Apdu card bhare nathi pan highest j 6...
                    if (HighestCard.tag == "13")
                    {
                        int count = 0;
                        for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++)
                        {
                            string CheckAekka = ExampleGameSession.instance.TotalAekka[i];
                            if (CheckAekka[0] == c)
                            {
                                count++;
                            }
                        }
                        // Without a mindi in the uttar the test loosens to count <= 1. One earlier
                        // entry starting with c still allows the mindi here.
                        if (count <= 1)
                        {
                            gamechoice = PickTheMindiFromTheUttar(c, EPS);
                        }
                    }
                }
                else
                {
                    // The threshold works out as the larger of the highest tag and 10. A tag of
                    // "6" passes 10, and a tag of "12" passes 12.
                    if (int.Parse(HighestCard.tag) < 10)
                    {
                        gamechoice = PickTheHighestCardthanMindi(c, EPS, 10);
                    }
                    else
                    {
                        gamechoice = PickTheHighestCardthanMindi(c, EPS, int.Parse(HighestCard.tag));
                    }
                }
            }

            if (gamechoice == null)
            {
                print("Card khali 666....");
                // Every null choice on the follow path ends here with the smallest card of c,
                // before the random fallback.
                gamechoice = PickTheSmallestCardFromAnyUttar(c, EPS);
            }

        }
        else
        {
            //apda ma come sp card nathi......
            print("Apda ma card nathi......");

            //nethwork chalu............

            CallCmdAllowToHakam(EPS.gameObject);

            // CallCmdAllowToHakam has already run in both modes before this split, and the game
            // mode then decides how the Hakam card is obtained and announced.
            if (ExampleGameSession.instance.Gamemode == 0)
            {
                //Comp....
                GameObject HideCardpick;
                // The object named by HideHakamPickcard is looked up by name. The lookup result is
                // dereferenced at once, so that object must exist in the scene.
                HideCardpick = GameObject.Find(HideHakamPickcard).gameObject;
                // Each of the first TotalPlayer lobby slots is cast to ExamplePlayerScript. Every
                // slot whose own FirstUtterIndex equals its position i triggers the hide-back
                // command, so the number of calls depends on those values.
                for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                {
                    //mane 1st apelo hTo......
                    ExamplePlayerScript EPS1 = networkManager.lobbySlots[i] as ExamplePlayerScript;

                    if (i == EPS1.FirstUtterIndex)
                    {
                        print("Hide Card Add to Deck 11111111111111......................................................................................................................................................");
                        CallCmdHideBackCardFromAllPlayer(c, EPS.playerIndex, EPS1.gameObject, HideCardpick);
                    }
                }
                // In this mode the Hakam is sent first, then c is recorded in HakamUttar when it
                // differs from the Hakam's first character, and only then is a card picked from
                // the Hakam.
                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    EPS.HakamUttar.Add(c.ToString());
                }
                gamechoice = PickCardFromHakam(EPS);

            }
            else
            {
                //multi player async....
                gamechoice = PickCardToSetKatteHakam(EPS);
                // The chosen card's name becomes NetworkHakam. gamechoice is read before any
                // fallback, so PickCardToSetKatteHakam must return a card here.
                ExampleGameSession.instance.NetworkHakam = gamechoice.name;
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    EPS.HakamUttar.Add(c.ToString());
                }
                // In this mode CallCmdSet_Hakam is sent after the pick and the HakamUttar update,
                // the reverse of the order in mode 0.
                CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
            }
        }


        // This also catches a null from PickCardFromHakam in mode 0, the one path in the no-card
        // branch that can return without a choice.
        if (gamechoice == null)
        {
            print("card khali 6.......");
            gamechoice = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
        }


        return gamechoice;
    }
}
