/*
 * Decides which card a seat plays in a trick. It reads shared state from
 * ExampleGameSession.instance (the trump letter Hakam, HakamPadi, the running trick
 * CardInRunningUtter and HighestIndex) and reads other seats through networkManager.lobbySlots.
 * Cards are GameObjects found by name from string lists: LocalPlayerDeck for the whole hand, and
 * Chatti, Fali, Kali or Lali for one suit, chosen by the letter 'c', 'f', 'k' or any other letter.
 * A card's tag is a numeric string used as its rank, and tag "9" is the value every Mindi-named
 * helper here tests for. PickTheSixthCardAfterHakam is the decision tree that calls the small
 * pickers, and CompairTheResultCardOfCardsInRunningUttar finds a trick's winning card and stores
 * its position in NetworkHighestIndex. Seat helpers step from playerIndex by one or two seats,
 * wrap once by TotalPlayer, and read Kapat or HakamUttar on those seats.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using LitJson;
public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Picks a card when c is the led suit and HighestCard is the current winning card. HighestCard
    /// must be non-null, because its name and tag are read. The code splits first on the suit check
    /// for c, then on whether the trick holds a tag-9 card, then on HighestIndex and on whether
    /// HighestCard is trump. Each branch tries narrow pickers before wider ones, and the last
    /// fallback is a random card of LocalPlayerDeck.
    /// </summary>
    public GameObject PickTheSixthCardAfterHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
    {
        GameObject PickCard = null;
        print("Sixth Card After hakam..........................................................................................................................................................");
        print("Highest card name..." + HighestCard.name);
        // The true branch only ever picks cards of suit c; the false branch picks trump cards or
        // discards from the whole hand.
        bool CheckCard = CheckAnyPlayerContainsAnyCard(c, EPS);
        if (CheckCard)
        {
            print("apda ma card 6....");
            // This check, on the running trick rather than the hand, chooses between the two
            // sub-trees below.
            bool CheckMindi = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
            if (CheckMindi)
            {
                print("Aa utter ma mindi 6....");
                // A HighestIndex of 1 or 3 sends this path to the tag-9 card of suit c; any other
                // index goes to the else.
                if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                {
                    print("Apdu card highest 6.....");
                    PickCard = PickTheMindiFromTheUttar(c, EPS);
                }
                else
                {
                    print("Apdu card highest nathi.....");
                    // When the winning card is trump, nothing is picked here and the null check at
                    // the end of this block plays the smallest card of suit c.
                    if (HighestCard.name[0] != ExampleGameSession.instance.Hakam[0])
                    {
                        print("Highest card hakam nathi.....");
                        // A winning tag of 9 or lower tries the tag-9 card first. Otherwise, or if
                        // none is found, the code asks for the lowest non-9 card of suit c at or
                        // above the winning tag. Example: winning tag 11 skips the mindi and looks
                        // for tags 11 to 15.
                        if (System.Int32.Parse(HighestCard.tag) <= 9)
                        {
                            print("highest no tag <= 9 666 .....");
                            PickCard = PickTheMindiFromTheUttar(c, EPS);
                        }
                        if (PickCard == null)
                        {
                            print("Apdi agal mind nathi .....");
                            PickCard = PickTheHighestCardthanMindi(c, EPS, System.Int32.Parse(HighestCard.tag));
                        }
                    }
                }
            }
            else
            {
                print("Aa utter ma mindi nathi....");
                if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                {
                    print("Apdu card highest 6.....");
                    PickCard = PickTheMindiFromTheUttar(c, EPS);
                }
                else
                {
                    // With no tag-9 card in the trick and another index winning, the cheapest card
                    // of suit c is given.
                    PickCard = PickTheSmallestCardFromAnyUttar(c, EPS);
                }
            }
            // Every branch above that left PickCard null ends here, including a winning trump
            // card, so a card of suit c is still chosen.
            if (PickCard == null)
            {
                print("Card khali 6......");
                PickCard = PickTheSmallestCardFromAnyUttar(c, EPS);
            }
        }
        else
        {
            bool CheckMindi = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
            if (CheckMindi)
            {
                // Reuses the suit-holding helper with the trump letter, so CheckCardHakam is true
                // when EPS holds trump cards.
                bool CheckCardHakam = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                // The led suit is not trump, so a trump card can beat the trick, or a card can be
                // discarded.
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    print("Utter hakam ni nathi....");
                    if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                    {
                        print("Apdu card highest 6.....");
                        PickCard = PickMindiForHideUttar(EPS);
                        // PickMindiForHideUttar takes the first tag-9 card of any suit in the
                        // hand; a trump tag-9 card is tried only when that finds nothing.
                        if (PickCard == null && CheckCardHakam)
                        {
                            print("Apdi agal hide ni mindi nathi ane aapdi agal hakam 6...");
                            PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                        }
                    }
                    else
                    {
                        print("Apdu card highest nathi.....");
                        // A winning trump can only be beaten by a higher trump, so the tag of
                        // HighestCard sets the lower bound for the trump search.
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            print("highest card hakam 6.....");
                            // Against a winning trump below tag 10, a trump mindi is tried, then
                            // the lowest trump at or above the winning tag; at tag 10 or more only
                            // the latter is tried. Without trump in the hand neither runs, and the
                            // discard below applies.
                            if (System.Int32.Parse(HighestCard.tag) < 10 && CheckCardHakam)
                            {
                                print("Highest card no tag < 10 ane apdi agal hakam 6...");
                                PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                if (PickCard == null)
                                {
                                    PickCard = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, System.Int32.Parse(HighestCard.tag));
                                }
                            }
                            else if (System.Int32.Parse(HighestCard.tag) >= 10 && CheckCardHakam)
                            {
                                PickCard = PickTheHighestCardthanMindi(ExampleGameSession.instance.Hakam[0], EPS, System.Int32.Parse(HighestCard.tag));
                            }
                        }
                        else
                        {
                            // The winning card is not trump, so any trump beats it: a trump tag-9
                            // card first, otherwise the smallest trump.
                            if (CheckCardHakam)
                            {
                                PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                if (PickCard == null)
                                {
                                    PickCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                }
                            }
                        }
                    }
                }
                else
                {
                    print("Utter hakam ni 6....");
                    // The led suit is trump and the hand holds none; only at HighestIndex 1 or 3
                    // is a tag-9 card of any suit thrown.
                    if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                    {
                        print("apdu crad highest 6 ....");
                        PickCard = PickMindiForHideUttar(EPS);
                    }
                }
                // PickSmallestHideCard supplies the discard for every path in this mindi-in-trick
                // block that chose nothing.
                if (PickCard == null)
                {
                    print("Card Khali 6...");
                    PickCard = PickSmallestHideCard(EPS);
                }
            }
            else
            {
                print("Utter ma mindi nathi......");
                bool CheckCardHakam = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                // Same decisions as the block above, except that against a winning trump only a
                // trump tag-9 card is tried, and only below tag 10; no higher trump is searched
                // for.
                if (c != ExampleGameSession.instance.Hakam[0])
                {
                    print("Utter hakam ni nathi.....");
                    if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                    {
                        print("Apdu card highest 6.....");
                        PickCard = PickMindiForHideUttar(EPS);
                        if (PickCard == null && CheckCardHakam)
                        {
                            print("Apdi agal hide ni mindi nathi ane aapdi agal hakam 6...");
                            PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                        }
                    }
                    else
                    {
                        print("Apdu card highest nathi.....");
                        if (HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            print("highest card hakam 6.....");
                            if (System.Int32.Parse(HighestCard.tag) < 10 && CheckCardHakam)
                            {
                                print("Highest card no tag < 10 ane apdi agal hakam 6...");
                                PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                            }
                        }
                        else
                        {
                            print("highest card hakam nathi.....");
                            if (CheckCardHakam)
                            {
                                print("apdi agal hakam 6...");
                                PickCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                if (PickCard == null)
                                {
                                    print("Apdi agal hakam ni mindi nathi....");
                                    PickCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                }
                            }
                        }
                    }
                }
                else
                {
                    print("Utter hakam ni 6.....");
                    if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3)
                    {
                        PickCard = PickMindiForHideUttar(EPS);
                    }
                }
                // This discard has a second fallback, PickTheCardWithOutMindi, which returns the
                // lowest non-9 card in the hand.
                if(PickCard==null)
                {
                    print("Card Khali 6...");
                    PickCard = PickSmallestHideCard(EPS);
                    if (PickCard == null)
                    {
                        PickCard = PickTheCardWithOutMindi(EPS);
                    }
                }
            }
        }
        // Shared last resort for every path above, such as a winning trump with no rule that
        // matched.
        if (PickCard == null)
        {
            print("card khali 6.......");
            // The int overload of Random.Range excludes its upper bound, so the index stays inside
            // LocalPlayerDeck; this needs at least one card in the hand.
            PickCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(Random.Range(0, EPS.LocalPlayerDeck.Count)));
        }
        return PickCard;
    }

    /// <summary>
    /// Picks from the trump suit's list, chosen by the trump letter ('c' Chatti, 'f' Fali, 'k'
    /// Kali, any other Lali). It prefers a tag-9 card, else the list's smallest card. With no trump
    /// cards left, it clears EPS.HakamUttar, sets NetworkKapat to false and discards via
    /// PickSmallestHideCard. The same pattern repeats for all four suits.
    /// </summary>
    public GameObject PickCardFromHakam(ExamplePlayerScript EPS)
    {
        GameObject PickCard = null;
        if (ExampleGameSession.instance.Hakam[0] == 'c')
        {
            if (EPS.Chatti.Count != 0)
            {
                // There is no break, so when the list holds more than one tag-9 card the last one
                // is kept.
                for (int i = 0; i < EPS.Chatti.Count; i++)
                {
                    GameObject card = GameObject.Find(EPS.Chatti.ElementAt(i));
                    if (card.tag == "9")
                    {
                        PickCard = card;
                    }
                }
                // With no tag-9 card in this suit, its smallest card is taken by a helper that
                // works on the SyncListString directly.
                if (PickCard == null)
                {
                    PickCard = PickTheSmallestValueCardForSyncListString(EPS.Chatti);
                }
            }
            else
            {
                // The state changes come before the pick, so they take effect even if
                // PickSmallestHideCard returns null.
                EPS.HakamUttar.Clear();
                EPS.NetworkKapat = false;
                PickCard = PickSmallestHideCard(EPS);
            }
        }
        else if (ExampleGameSession.instance.Hakam[0] == 'f')
        {
            if (EPS.Fali.Count != 0)
            {
                for (int i = 0; i < EPS.Fali.Count; i++)
                {
                    GameObject card = GameObject.Find(EPS.Fali.ElementAt(i));
                    if (card.tag == "9")
                    {
                        PickCard = card;
                    }
                }
                if (PickCard == null)
                {
                    PickCard = PickTheSmallestValueCardForSyncListString(EPS.Fali);
                }
            }
            else
            {
                EPS.HakamUttar.Clear();
                EPS.NetworkKapat = false;
                PickCard = PickSmallestHideCard(EPS);
            }
        }
        else if (ExampleGameSession.instance.Hakam[0] == 'k')
        {
            if (EPS.Kali.Count != 0)
            {
                for (int i = 0; i < EPS.Kali.Count; i++)
                {
                    GameObject card = GameObject.Find(EPS.Kali.ElementAt(i));
                    if (card.tag == "9")
                    {
                        PickCard = card;
                    }
                }
                if (PickCard == null)
                {
                    PickCard = PickTheSmallestValueCardForSyncListString(EPS.Kali);
                }
            }
            else
            {
                EPS.HakamUttar.Clear();
                EPS.NetworkKapat = false;
                PickCard = PickSmallestHideCard(EPS);
            }
        }
        else
        {
            if (EPS.Lali.Count != 0)
            {
                for (int i = 0; i < EPS.Lali.Count; i++)
                {
                    GameObject card = GameObject.Find(EPS.Lali.ElementAt(i));
                    if (card.tag == "9")
                    {
                        PickCard = card;
                    }
                }
                if (PickCard == null)
                {
                    PickCard = PickTheSmallestValueCardForSyncListString(EPS.Lali);
                }
            }
            else
            {
                EPS.HakamUttar.Clear();
                EPS.NetworkKapat = false;
                PickCard = PickSmallestHideCard(EPS);
            }
        }
        return PickCard;
    }

    /// <summary>
    /// Returns the lowest-tag card of the whole hand that is not tag 9, or null if the hand is
    /// empty or holds only tag-9 cards.
    /// </summary>
    public GameObject PickTheCardWithOutMindi(ExamplePlayerScript EPS)
    {
        // Starting at 20 lets any tag below 20 be taken, and the strict less-than keeps the first
        // of equal tags. Example: tags 12, 9, 5, 5 return the first 5.
        int tag = 20;
        GameObject PickCard = null;
        for (int i = 0; i < EPS.LocalPlayerDeck.Count; i++)
        {
            GameObject card = GameObject.Find(EPS.LocalPlayerDeck[i]);
            if (card.tag != "9" && System.Int32.Parse(card.tag) < tag)
            {
                PickCard = card;
                tag = System.Int32.Parse(card.tag);
            }
        }
        return PickCard;
    }

    /// <summary>
    /// Looks at the next seat only (CheckCount 1), or the next opponent after that too (CheckCount
    /// 2, two seats further on). With 2, either opponent's Kapat makes the result true.
    /// </summary>
    public bool CheckEnemyContainHakam(ExamplePlayerScript EPS, int CheckCount)
    {
        // Wrapping subtracts TotalPlayer only once, which is enough because id never goes above
        // playerIndex + 3. Example: TotalPlayer 4, playerIndex 3 gives seat 0, and CheckCount 2
        // adds seat 2. A CheckCount other than 1 or 2 reads no seat and returns false.
        int id = EPS.playerIndex + 1;
        bool Kapat = false;
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            Kapat = EPS1.Kapat;
        }
        if (CheckCount == 2)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            Kapat = Kapat || EPS1.Kapat;
        }
        return Kapat;
    }

    /// <summary>
    /// Like CheckEnemyContainHakam, but it starts two seats on, so it only looks at seats of the
    /// same parity as this player. With 2 at a six-player table it also reads the second
    /// teammate, and either teammate's Kapat counts.
    /// </summary>
    public bool CheckPlayerContainHakam(ExamplePlayerScript EPS, int CheckCount)
    {
        // Example: at six players, playerIndex 5 with CheckCount 2 reads seats 1 and 3. At four
        // players, playerIndex 3 reads only seat 1, whatever the CheckCount.
        int id = EPS.playerIndex + 2;
        bool Kapat = false;
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            Kapat = EPS1.Kapat;
        }
        if (ExampleGameSession.instance.TotalPlayer == 6 && CheckCount == 2)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            Kapat = Kapat || EPS1.Kapat;
        }
        return Kapat;
    }

    /// <summary>
    /// Returns the winning card of the given trick and writes its position to NetworkHighestIndex.
    /// A one-card trick returns that card and leaves NetworkHighestIndex as it was. The led suit is
    /// the first character of the first entry.
    /// </summary>
    public GameObject CompairTheResultCardOfCardsInRunningUttar(SyncListString Cards)
    {
        GameObject go = null;
        if (Cards.Count == 1)
        {
            go = GameObject.Find(Cards.ElementAt(0));
        }
        else
        {
            // Hightag starts at 0, so the first card that qualifies is always taken.
            int Hightag = 0;
            int Totalnumber = Cards.Count;
            List<int> HakamIndexes = new List<int>();
            int count = 0;
            // Before trump is revealed (HakamPadi false), the highest tag of the led suit wins;
            // a card of another suit cannot.
            if (ExampleGameSession.instance.HakamPadi == false)
            {
                for (int i = 0; i < Totalnumber; i++)
                {
                    GameObject card = GameObject.Find(Cards.ElementAt(i));
                    // Ties go to the later card because of >=. Example: led-suit tags 7 and 12
                    // with an off-suit 14 between them give the 12 at index 2, and the 14 is
                    // ignored.
                    if (card.name[0] == Cards.ElementAt(0)[0] && System.Int32.Parse(card.tag) >= Hightag)
                    {
                        Hightag = System.Int32.Parse(card.tag);
                        go = card;
                        ExampleGameSession.instance.NetworkHighestIndex = i;
                    }
                }
            }
            else
            {
                // Once trump is revealed, any trump in the trick beats the led suit; this first
                // scan leaves NetworkHighestIndex on the last trump index.
                for (int i = 0; i < Totalnumber; i++)
                {
                    string s = Cards.ElementAt(i);
                    if (s[0] == ExampleGameSession.instance.Hakam[0])
                    {
                        HakamIndexes.Add(i);
                        ExampleGameSession.instance.NetworkHighestIndex = i;
                    }
                }
                if (HakamIndexes.Count != 0)
                {
                    // With exactly one trump, the index left by the scan above already points at
                    // it.
                    if (HakamIndexes.Count == 1)
                    {
                        go = GameObject.Find(Cards.ElementAt(HakamIndexes.ElementAt(0)));
                    }
                    else
                    {
                        // With several trumps, the highest trump tag wins, later equal tags
                        // replace earlier ones, and NetworkHighestIndex is rewritten to match.
                        for (int i = 0; i < Totalnumber; i++)
                        {
                            GameObject card = GameObject.Find(Cards.ElementAt(i));
                            if ((card.name.StartsWith(ExampleGameSession.instance.Hakam[0].ToString())) && System.Int32.Parse(card.tag) >= Hightag)
                            {
                                Hightag = System.Int32.Parse(card.tag);
                                count++;
                                go = GameObject.Find(Cards.ElementAt(i));
                                ExampleGameSession.instance.NetworkHighestIndex = i;
                            }
                        }
                    }
                }
                else
                {
                    // No trump was played, so the led-suit rule of the unrevealed case applies.
                    for (int i = 0; i < Totalnumber; i++)
                    {
                        GameObject card = GameObject.Find(Cards.ElementAt(i));
                        string deck = Cards.ElementAt(0);
                        if ((card.name.StartsWith(deck[0].ToString())) && System.Int32.Parse(card.tag) >= Hightag)
                        {
                            Hightag = System.Int32.Parse(card.tag);
                            go = card;
                            ExampleGameSession.instance.NetworkHighestIndex = i;
                        }
                    }
                }
            }
        }
        return go;
    }

    /// <summary>
    /// Returns the first tag-9 card in LocalPlayerDeck order, of any suit, or null when the hand
    /// has none.
    /// </summary>
    public GameObject PickMindiForHideUttar(ExamplePlayerScript EPS)
    {
        GameObject PickCard = null;
        int count = EPS.LocalPlayerDeck.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject card = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(i));
            if (card.tag == "9")
            {
                PickCard = card;
                break;
            }
        }
        return PickCard;
    }

    /// <summary>
    /// Returns the highest non-9 card of suit c. If the suit list holds only tag-9 cards, a random
    /// card from it is returned instead, which is then a tag-9 card.
    /// </summary>
    public GameObject PickTheHighestCardFromAnyUttar(char c, ExamplePlayerScript EPS)
    {
        GameObject PickCard = null;
        if (c == 'c')
        {
            PickCard = PickTheHighestValueCard(EPS.Chatti);
            if (PickCard == null)
            {
                PickCard = GameObject.Find(EPS.Chatti.ElementAt(Random.Range(0, EPS.Chatti.Count)));
            }
        }
        else if (c == 'f')
        {
            PickCard = PickTheHighestValueCard(EPS.Fali);
            if (PickCard == null)
            {
                PickCard = GameObject.Find(EPS.Fali.ElementAt(Random.Range(0, EPS.Fali.Count)));
            }
        }
        else if (c == 'k')
        {
            PickCard = PickTheHighestValueCard(EPS.Kali);
            if (PickCard == null)
            {
                PickCard = GameObject.Find(EPS.Kali.ElementAt(Random.Range(0, EPS.Kali.Count)));
            }
        }
        else
        {
            PickCard = PickTheHighestValueCard(EPS.Lali);
            if (PickCard == null)
            {
                PickCard = GameObject.Find(EPS.Lali.ElementAt(Random.Range(0, EPS.Lali.Count)));
            }
        }
        return PickCard;
    }
    /// <summary>
    /// The tag starts at 0 and &gt;= lets equal tags replace earlier ones, so the last highest card
    /// in list order wins. Tag-9 cards are skipped, and null means no other card is left.
    /// </summary>
    public GameObject PickTheHighestValueCard(SyncListString card)
    {
        GameObject PickCard = null;
        int count = card.Count;
        int tag = 0;
        for (int i = 0; i < count; i++)
        {
            GameObject card1 = GameObject.Find(card.ElementAt(i));
            if (card1.tag != "9" && int.Parse(card1.tag) >= tag)
            {
                PickCard = card1;
                tag = System.Int32.Parse(card1.tag);
            }
        }
        return PickCard;
    }

    /// <summary>
    /// Reports whether any HakamUttar entry of the scanned seats starts with the letter l.
    /// CheckCount 1 scans seat +1, 2 adds seat +3, and 3 at a six-player table adds seat +5; any
    /// other CheckCount scans nothing and gives false. Example: six players, playerIndex 4 and
    /// CheckCount 3 give seats 5, 1 and 3.
    /// </summary>
    public bool FindEnymyKapatInUttar(ExamplePlayerScript EPS, int CheckCount,char l)
    {
        bool Kapat = false;
        int id = EPS.playerIndex;
        if (CheckCount == 1 || CheckCount == 2 || CheckCount == 3)
        {
            // The step to the next seat sits inside this check, so later blocks build on the
            // wrapped id.
            id++;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            for (int i = 0; i < EPS1.HakamUttar.Count; i++)
            {
                string Fail_Kapat = EPS1.HakamUttar.ElementAt(i);
                if (Fail_Kapat[0] == l)
                {
                    Kapat = true;
                    break;
                }
            }
        }
        if (CheckCount == 2 || CheckCount == 3)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            for (int i = 0; i < EPS1.HakamUttar.Count; i++)
            {
                string Fail_Kapat = EPS1.HakamUttar.ElementAt(i);
                if (Fail_Kapat[0] == l)
                {
                    Kapat = true;
                    break;
                }
            }
        }
        if((ExampleGameSession.instance.TotalPlayer == 6)&&(CheckCount == 3))
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            for (int i = 0; i < EPS1.HakamUttar.Count; i++)
            {
                string Fail_Kapat = EPS1.HakamUttar.ElementAt(i);
                if (Fail_Kapat[0] == l)
                {
                    Kapat = true;
                    break;
                }
            }
        }
        return Kapat;
    }

    /// <summary>
    /// Checks seat +2, plus seat +4 at six players with CheckCount 2, for a HakamUttar entry that
    /// starts with l. A match can be cancelled: when the trick size has the parity set for that
    /// block, the seat right after the matched one is read, and an l entry there sets the result
    /// back to false.
    /// </summary>
    public bool FindKapatInUttar(ExamplePlayerScript EPS, int CheckCount,char l)
    {
        int id = EPS.playerIndex;
        bool Kapat = false;
        // Example: four players, playerIndex 1 and two cards in the trick. Seat 3 matches, seat 0
        // (3 + 1 wrapped) is read, and an l entry there returns false.
        id += 2;
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            for (int i = 0; i < EPS1.HakamUttar.Count; i++)
            {
                string Fail_Kapat = EPS1.HakamUttar.ElementAt(i);
                if (Fail_Kapat[0] == l)
                {
                    Kapat = true;
                    if ((ExampleGameSession.instance.CardInRunningUtter.Count) % 2 == 0)
                    {
                        int id1 = id + 1;
                        if (id1 >= ExampleGameSession.instance.TotalPlayer)
                        {
                            id1 -= ExampleGameSession.instance.TotalPlayer;
                        }
                        ExamplePlayerScript EPS2 = networkManager.lobbySlots[id1] as ExamplePlayerScript;
                        for (int j = 0; j < EPS2.HakamUttar.Count; j++)
                        {
                            string Fail_Kapat1 = EPS2.HakamUttar.ElementAt(j);
                            if (Fail_Kapat1[0] == l)
                            {
                                // There is no break, so the outer loop keeps scanning; a later l
                                // entry sets true and repeats this check, which leaves the outcome
                                // unchanged.
                                Kapat = false;
                            }
                        }
                    }
                    if (Kapat == true)
                    {
                        break;
                    }
                }
            }
        }
        // This block can replace the first block's result. A match here sets true, or false when
        // cancelled, and no match keeps the earlier value.
        if ((ExampleGameSession.instance.TotalPlayer == 6) && CheckCount == 2)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            for (int i = 0; i < EPS1.HakamUttar.Count; i++)
            {
                string Fail_Kapat = EPS1.HakamUttar.ElementAt(i);
                if (Fail_Kapat[0] == l)
                {
                    Kapat = true;
                    // Here the follower seat is read when the trick size is odd, the opposite of
                    // the first block.
                    if ((ExampleGameSession.instance.CardInRunningUtter.Count) % 2 == 1)
                    {
                        int id1 = id + 1;
                        if (id1 >= ExampleGameSession.instance.TotalPlayer)
                        {
                            id1 -= ExampleGameSession.instance.TotalPlayer;
                        }
                        ExamplePlayerScript EPS2 = networkManager.lobbySlots[id1] as ExamplePlayerScript;
                        for (int j = 0; j < EPS2.HakamUttar.Count; j++)
                        {
                            string Fail_Kapat1 = EPS2.HakamUttar.ElementAt(j);
                            if (Fail_Kapat1[0] == l)
                            {
                                Kapat = false;
                            }
                        }
                    }
                    if (Kapat == true)
                    {
                        break;
                    }
                }
            }
        }
            
        return Kapat;
    }


    /// <summary>
    /// Returns true as soon as any card in the list has tag 9; an empty list gives false.
    /// </summary>
    public bool CheckMindiInRunningUttar(SyncListString Cards)
    {
        bool Aavi_8_kam = false;
        for (int i = 0; i < Cards.Count; i++)
        {
            GameObject card = GameObject.Find(Cards.ElementAt(i));
            if (card.tag == "9")
            {
                Aavi_8_kam = true;
                break;
            }
        }
        return Aavi_8_kam;
    }

    /// <summary>
    /// True only when a scanned seat (+2, and +4 at six players with cnt 2) equals
    /// Katte_Hakam_player_id and that seat's Kapat is set. A cnt outside 1 and 2 gives false.
    /// </summary>
    public bool CheckHakamPLayerID(ExamplePlayerScript EPS,int cnt)
    {
        int id = EPS.playerIndex;
        bool kapat = false;
        if(cnt == 1 || cnt == 2)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            if ((ExampleGameSession.instance.Katte_Hakam_player_id == id) && EPS1.Kapat)
            {
                kapat = true;
            }
        }
        if ((ExampleGameSession.instance.TotalPlayer == 6) && cnt == 2)
        {
            id += 2;
            if (id >= ExampleGameSession.instance.TotalPlayer)
            {
                id -= ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript EPS1 = networkManager.lobbySlots[id] as ExamplePlayerScript;
            if ((ExampleGameSession.instance.Katte_Hakam_player_id == id) && EPS1.Kapat)
            {
                kapat = true;
            }
        }
        return kapat;
    }

    /// <summary>
    /// Maps the suit letter to its list, with any letter other than 'c', 'f' or 'k' going to Lali,
    /// and asks for the lowest non-9 card at or above tag.
    /// </summary>
    public GameObject PickTheHighestCardthanMindi(char c, ExamplePlayerScript EPS,int tag)
    {
        GameObject PickCard = null;
        if (c == 'c')
        {
            PickCard = PickTheHighestValueCardThanMindi(EPS.Chatti,tag);
        }
        else if (c == 'f')
        {
            PickCard = PickTheHighestValueCardThanMindi(EPS.Fali, tag);
        }
        else if (c == 'k')
        {
            PickCard = PickTheHighestValueCardThanMindi(EPS.Kali, tag);
        }
        else
        {
            PickCard = PickTheHighestValueCardThanMindi(EPS.Lali, tag);
        }
        return PickCard;
    }

    /// <summary>
    /// Each accepted card lowers upperTag to its own tag, so the loop ends on the smallest tag from
    /// tag to 15 that is not 9, and equal tags go to the later card. Example: tags 13, 10, 12 with
    /// tag 10 take 13, then 10, then reject 12 because it is above 10. Returns null when no card
    /// fits.
    /// </summary>
    public GameObject PickTheHighestValueCardThanMindi(SyncListString card,int tag)
    {
        GameObject PickCard = null;
        int count = card.Count;
        int upperTag = 15;
        for (int i = 0; i < count; i++)
        {
            GameObject card1 = GameObject.Find(card.ElementAt(i));
            if ((int.Parse(card1.tag) != 9) && (int.Parse(card1.tag) >= tag) && (int.Parse(card1.tag) <= upperTag))
            {
                PickCard = card1;
                upperTag = System.Int32.Parse(card1.tag);
            }
        }
        return PickCard;
    }

    /// <summary>
    /// Sets this seat as Katte_Hakam_player_id before choosing, so the session value changes even
    /// if no card comes back. It copies the four suit lists and keeps each one whose size equals
    /// CheckTheCards(EPS), in the order Chatti, Fali, Kali, Lali. CheckMindi then makes the pick
    /// from those lists. Several suits of that size all pass, and if none matches an empty list is
    /// passed.
    /// </summary>
    public GameObject PickCardToSetKatteHakam(ExamplePlayerScript EPS)
    {
        List<List<string>> sortedc = new List<List<string>>();
        ExampleGameSession.instance.NetworkKatte_Hakam_player_id = EPS.playerIndex;
        int countcard = CheckTheCards(EPS);
        List<string> C_GMC = new List<string>();
        List<string> F_GMC = new List<string>();
        List<string> K_GMC = new List<string>();
        List<string> L_GMC = new List<string>();
        for (int i = 0; i < EPS.Chatti.Count; i++)
        {
            C_GMC.Add(EPS.Chatti.ElementAt(i));
        }
        for (int i = 0; i < EPS.Fali.Count; i++)
        {
            F_GMC.Add(EPS.Fali.ElementAt(i));
        }
        for (int i = 0; i < EPS.Kali.Count; i++)
        {
            K_GMC.Add(EPS.Kali.ElementAt(i));
        }
        for (int i = 0; i < EPS.Lali.Count; i++)
        {
            L_GMC.Add(EPS.Lali.ElementAt(i));
        }
        if (C_GMC.Count == countcard)
        {
            sortedc.Add(C_GMC);
        }
        if (F_GMC.Count == countcard)
        {
            sortedc.Add(F_GMC);
        }
        if (K_GMC.Count == countcard)
        {
            sortedc.Add(K_GMC);
        }
        if (L_GMC.Count == countcard)
        {
            sortedc.Add(L_GMC);
        }
        return CheckMindi(sortedc);
    }
}
