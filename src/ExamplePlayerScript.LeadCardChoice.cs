/*
 * Chooses a card for the player described by EPS, using that player's four card-name lists
 * (Chatti, Fali, Kali, Lali, matched by the first letters c, f, k and l), its whole hand in
 * LocalPlayerDeck, and the KapatUttar or HakamUttar values of other seats in
 * networkManager.lobbySlots. Card names are turned into scene objects with GameObject.Find, and a
 * card's rank is read by parsing its tag as an int; tag "9" is left out of every "smallest" pick
 * and is the one PickTheMindiFromTheUttar looks for. The seat helpers step around the table from
 * playerIndex in steps of 1 or 2, wrap by TotalPlayer, and take one more step when TotalPlayer is
 * 6. They return a letter, or ' ' for none, and PickCardOfNotFirstUttarFirstCard uses these
 * letters to pick a card, falling back to a random card from the hand. Shared state read from
 * ExampleGameSession.instance is HakamPadi, Hakam, TotalPlayer and CardInRunningUtter; the only
 * write is to EPS.NetworkKapatUttar.
 */
using UnityEngine.Networking;
using System.Linq;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{

    /// <summary>
    /// Takes the lowest-tagged card, ignoring tag 9, from the shortest group that has one. Example:
    /// counts C=3, F=1, K=0, L=2 give the order F, L, C, K. If F's only card is tagged 9,
    /// PickTheSmallestValueCard returns null, so L is tried next. An empty group also returns null
    /// and is passed over.
    /// </summary>
    public GameObject CheckTheMinimumCard(ExamplePlayerScript EPS)
    {
        GameObject card = null;
        

        // The four groups are copied into plain lists so they can be stored in one dictionary and
        // ranked by size.
        Dictionary<int, List<string>> Upcoming_cards = new Dictionary<int, List<string>>();
        List<string> C_cards = new List<string>();
        List<string> F_cards = new List<string>();
        List<string> K_cards = new List<string>();
        List<string> L_cards = new List<string>();

        for (int i = 0; i < EPS.Chatti.Count; i++)
        {
            C_cards.Add(EPS.Chatti.ElementAt(i));
        }

        for (int i = 0; i < EPS.Fali.Count; i++)
        {
            F_cards.Add(EPS.Fali.ElementAt(i));
        }

        for (int i = 0; i < EPS.Kali.Count; i++)
        {
            K_cards.Add(EPS.Kali.ElementAt(i));
        }

        for (int i = 0; i < EPS.Lali.Count; i++)
        {
            L_cards.Add(EPS.Lali.ElementAt(i));
        }


        Upcoming_cards.Add(0, C_cards);
        Upcoming_cards.Add(1, F_cards);
        Upcoming_cards.Add(2, K_cards);
        Upcoming_cards.Add(3, L_cards);



        // OrderBy is stable, so groups with equal counts keep their key order 0 to 3. The loop
        // depends on the rebuilt dictionary handing back its keys in the order they were added.
        Upcoming_cards = Upcoming_cards.OrderBy(x => x.Value.Count).ToDictionary(x => x.Key, x => x.Value);
        foreach (int key in Upcoming_cards.Keys)
        {
            List<string> group = Upcoming_cards[key];
            GameObject smallest = PickTheSmallestValueCard(group);
            if (smallest != null)
            {
                card = smallest;
                if (ExampleGameSession.instance.HakamPadi)
                {
                    // When a trump has been declared, a lowest card whose first letter matches
                    // Hakam is skipped and the next group is tried. If no later group has a card
                    // to play, card still holds that trump card when the loop ends, so the random
                    // fallback does not run.
                    if (card.name[0] == ExampleGameSession.instance.Hakam[0])
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }else
                {
                    break;
                }
            }
        }

        // This runs only when no group gave a card, for example when every card left is tagged 9.
        // Random.Range with int arguments excludes the upper bound, so the index falls in
        // 0..Count-1, and the hand must not be empty.
        if(card == null)
        {
            card = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
        }

        return card;
    }


    /// <summary>
    /// Looks up each name, parses its tag and keeps the lowest tag not above 15, skipping "9".
    /// Because the test is &lt;=, the later of two equal tags wins: tags 7, 3, 9, 3 return the
    /// second 3. Returns null for an empty list or one holding only tag-9 cards. Every tag must
    /// parse as an int.
    /// </summary>
    public GameObject PickTheSmallestValueCard(List<string> card)
    {
        GameObject Current_Selected_Card = null;


        int smallestTag = 15;
        for (int C = 0; C < card.Count; C++)
        {
            GameObject c_card = GameObject.Find(card.ElementAt(C));
            if (c_card.tag != "9" && int.Parse(c_card.tag) <= smallestTag)
            {
                Current_Selected_Card = c_card;
                smallestTag = int.Parse(c_card.tag);
            }
        }

        return Current_Selected_Card;

    }

    /// <summary>
    /// Uses the same scan and tie rule as PickTheSmallestValueCard, but reads a SyncListString
    /// directly. PickTheSmallestCardFromAnyUttar uses it on EPS's groups.
    /// </summary>
    public GameObject PickTheSmallestValueCardForSyncListString(SyncListString card)
    {
        GameObject Current_Selected_Card = null;


        int smallestTag = 15;
        for (int C = 0; C < card.Count; C++)
        {
            GameObject c_card = GameObject.Find(card.ElementAt(C));
            if (c_card.tag != "9" && int.Parse(c_card.tag) <= smallestTag)
            {
                Current_Selected_Card = c_card;
                smallestTag = int.Parse(c_card.tag);
            }
        }

        return Current_Selected_Card;

    }

    /// <summary>
    /// A one-card hand is played at once. Otherwise the no-HakamPadi branch tries, in order: the
    /// partner's KapatUttar letter, the letter from the enemy check, then
    /// PickFirstCardOfFirstUttarOfAIPlayer. The HakamPadi branch uses HakamUttar-based letters and
    /// the Hakam group. Any path that still has no card ends with a random card from the hand.
    /// </summary>
    public GameObject PickCardOfNotFirstUttarFirstCard(ExamplePlayerScript EPS)
    {
        print("PickCardOfNotFirstUttarFirstCard................" + EPS.PlayerName);
        GameObject PickCard = null;
        if (EPS.LocalPlayerDeck.Count == 1)
        {
            PickCard = GameObject.Find(EPS.LocalPlayerDeck[0]);
        }
        else
        {
            if (ExampleGameSession.instance.HakamPadi == false)
            {
                char KapatPlayer = CheckKapatPlayer(EPS);

                if (KapatPlayer == ' ')
                {
                    KapatPlayer = CheckTheEnymyKapatPlayear(EPS);
                    if (KapatPlayer == ' ')
                    {
                        PickCard = PickFirstCardOfFirstUttarOfAIPlayer(EPS);
                        if (EPS.KapatUttar == ' ')
                        {
                            // NetworkKapatUttar gets the first letter of the chosen card only
                            // while EPS.KapatUttar is blank, so once a letter is set it is not
                            // replaced here.
                            EPS.NetworkKapatUttar = PickCard.name[0];
                        }
                    }
                    else
                    {
                        PickCard = PickTheSmallestCardFromAnyUttar(KapatPlayer, EPS);
                        if (EPS.KapatUttar == ' ')
                        {
                            EPS.NetworkKapatUttar = PickCard.name[0];
                        }
                    }
                }
                else
                {
                    // The partner has a letter, but EPS may hold no cards of it. In that case the
                    // enemy-based choice is used instead.
                    bool ContainsOrNot = CheckAnyPlayerContainsAnyCard(KapatPlayer, EPS);
                    if (ContainsOrNot)
                    {
                        PickCard = PickTheSmallestCardFromAnyUttar(KapatPlayer, EPS);
                    }
                    else
                    {
                        KapatPlayer = CheckTheEnymyKapatPlayear(EPS);
                        if (KapatPlayer == ' ')
                        {
                            PickCard = PickFirstCardOfFirstUttarOfAIPlayer(EPS);
                            if (EPS.KapatUttar == ' ')
                            {
                                EPS.NetworkKapatUttar = PickCard.name[0];
                            }
                        }
                        else
                        {
                            PickCard = PickTheSmallestCardFromAnyUttar(KapatPlayer, EPS);
                            if (EPS.KapatUttar == ' ')
                            {
                                EPS.NetworkKapatUttar = PickCard.name[0];
                            }
                        }
                    }
                    // In this partner branch, a null pick falls to the lowest non-Hakam, non-9
                    // card in the whole hand.
                    if (PickCard == null)
                    {
                        PickCard = PickSmallestHideCard(EPS);
                        if (EPS.KapatUttar == ' ')
                        {
                            EPS.NetworkKapatUttar = PickCard.name[0];
                        }
                    }
                }

            }
            else
            {
                // With CheckCount 2, both the partner two seats on and, at six players, the one
                // four seats on are checked.
                char KapatUttar = CheckTheHakamKapatPlayer(EPS, 2);

               
                if (KapatUttar != ' ')
                {
                    bool ContainsOrNot = CheckAnyPlayerContainsAnyCard(KapatUttar, EPS);
                    if (ContainsOrNot)
                    {
                        // A tag-9 card of the partner's letter is preferred. Without one, the
                        // lowest card of that letter is played.
                        PickCard = PickTheMindiFromTheUttar(KapatUttar, EPS);
                        if (PickCard == null)
                        {
                            PickCard = PickTheSmallestCardFromAnyUttar(KapatUttar, EPS);
                        }
                    }
                    else
                    {
                        // CheckCount 3 removes the letters found in the HakamUttar of up to three
                        // enemy seats, then picks the shortest remaining non-empty group of EPS.
                        KapatUttar = CheckTheEnymyKapatUttar(EPS, 3);
                        if (KapatUttar != ' ')
                        {
                            bool contains = CheckAnyPlayerContainsAnyCard(KapatUttar, EPS);
                            if (contains)
                            {
                                PickCard = PickTheSmallestCardFromAnyUttar(KapatUttar, EPS);
                            }
                            else
                            {
                                // The next choice is the lowest card of the Hakam letter, and if
                                // EPS has none of it, a random card from the hand.
                                ContainsOrNot = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                                if (ContainsOrNot)
                                {
                                    PickCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                }
                                else
                                {
                                    PickCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
                                }
                            }
                        }
                        else
                        {
                            KapatUttar = CheckTheEnymyKapatPlayear(EPS);
                            if (KapatUttar == ' ')
                            {
                                PickCard = PickFirstCardOfFirstUttarOfAIPlayer(EPS);
                            }
                            else
                            {
                                PickCard = PickTheSmallestCardFromAnyUttar(KapatUttar, EPS);
                            }
                        }
                    }
                }
                else
                {
                    KapatUttar = CheckTheEnymyKapatUttar(EPS, 3);
                    if (KapatUttar != ' ')
                    {
                        bool contains = CheckAnyPlayerContainsAnyCard(KapatUttar, EPS);
                        if (contains)
                        {
                            PickCard = PickTheSmallestCardFromAnyUttar(KapatUttar, EPS);
                        }
                        else
                        {
                            bool ContainsOrNot = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0], EPS);
                            if (ContainsOrNot)
                            {
                                PickCard = PickTheSmallestCardFromAnyUttar(ExampleGameSession.instance.Hakam[0], EPS);
                                // A tag-9 card picked from the Hakam group is dropped, so the
                                // PickSmallestHideCard step below picks again.
                                if (PickCard.tag == "9")
                                {
                                    PickCard = null;
                                }
                            }
                            else
                            {
                                PickCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
                            }
                        }
                    }
                    else
                    {
                        KapatUttar = CheckTheEnymyKapatPlayear(EPS);
                        if (KapatUttar == ' ')
                        {
                            PickCard = PickFirstCardOfFirstUttarOfAIPlayer(EPS);
                        }
                        else
                        {
                            PickCard = PickTheSmallestCardFromAnyUttar(KapatUttar, EPS);
                        }
                    }


                    if (PickCard == null)
                    {
                        PickCard = PickSmallestHideCard(EPS);
                    }
                }

            }

            // Last fallback for both HakamPadi branches. It relies on the hand having at least two
            // cards, which is true here because one-card hands returned above.
            if (PickCard == null)
            {
                PickCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt(UnityEngine.Random.Range(0, EPS.LocalPlayerDeck.Count)));
            }

        }
        return PickCard;
    }

    /// <summary>
    /// Reads the KapatUttar of the seat two places on. Example: 4 players, playerIndex 3, gives 5-4
    /// = seat 1. At six players, a blank result moves two more seats: from index 4, seat 0 and then
    /// seat 2. A single subtraction is enough to wrap because playerIndex is below TotalPlayer and
    /// each step adds 2.
    /// </summary>
    public char CheckKapatPlayer(ExamplePlayerScript EPS)
    {
        int To = EPS.playerIndex;
        char KapatUttar = ' ';
        To = To + 2;
        if (To >= ExampleGameSession.instance.TotalPlayer)
        {
            To = To - ExampleGameSession.instance.TotalPlayer;
        }
        ExamplePlayerScript partner = (ExamplePlayerScript)networkManager.lobbySlots[To];

        if (partner.KapatUttar != ' ')
        {
            KapatUttar = partner.KapatUttar;
        }

        if (ExampleGameSession.instance.TotalPlayer == 6)
        {
            if (KapatUttar == ' ')
            {
                To = To + 2;
                if (To >= ExampleGameSession.instance.TotalPlayer)
                {
                    To = To - ExampleGameSession.instance.TotalPlayer;
                }
                ExamplePlayerScript secondPartner = (ExamplePlayerScript)networkManager.lobbySlots[To];
                if (secondPartner.KapatUttar != ' ')
                {
                    KapatUttar = secondPartner.KapatUttar;
                }
            }
        }

        return KapatUttar;
    }

    /// <summary>
    /// Starts from all four letters and removes the KapatUttar of the seats one and three places
    /// on, plus five places on at six players. Example: 4 players, index 0, removes the letters of
    /// seats 1 and 3. The letters left go to CheckMinimumCards.
    /// </summary>
    public char CheckTheEnymyKapatPlayear(ExamplePlayerScript EPS)
    {
        char KapatUttar = ' ';

        int To = EPS.playerIndex;

        List<char> CharValues = new List<char>();
        CharValues.Add('c');
        CharValues.Add('f');
        CharValues.Add('k');
        CharValues.Add('l');

        To = To + 1;
        if (To >= ExampleGameSession.instance.TotalPlayer)
        {
            To = To - ExampleGameSession.instance.TotalPlayer;
        }
        ExamplePlayerScript enemy = (ExamplePlayerScript)networkManager.lobbySlots[To];
        if (enemy.KapatUttar != ' ')
        {
            CharValues.Remove(enemy.KapatUttar);
        }

        To = To + 2;
        if (To >= ExampleGameSession.instance.TotalPlayer)
        {
            To = To - ExampleGameSession.instance.TotalPlayer;
        }
        ExamplePlayerScript enemy02 = (ExamplePlayerScript)networkManager.lobbySlots[To];
        if (enemy02.KapatUttar != ' ')
        {
            CharValues.Remove(enemy02.KapatUttar);
        }

        if (ExampleGameSession.instance.TotalPlayer == 6)
        {

            To = To + 2;
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript enemy03 = (ExamplePlayerScript)networkManager.lobbySlots[To];
            if (enemy03.KapatUttar != ' ')
            {
                CharValues.Remove(enemy03.KapatUttar);
            }
        }
        print("CheckTheEnymyKapatPlayear....................................................................................................................................");

        KapatUttar = CheckMinimumCards(CharValues, EPS);

        return KapatUttar;
    }

    /// <summary>
    /// Pairs each letter with the size of EPS's matching group, sorts by size and returns the first
    /// letter whose group is non-empty. When HakamPadi is set, the Hakam letter is skipped.
    /// Example: c=2, k=1 gives 'k'. If only the Hakam group has cards, the result is ' '. Letters
    /// other than c, f, k and l are ignored, and a repeated letter would make Add throw.
    /// </summary>
    public char CheckMinimumCards(List<char> Cards, ExamplePlayerScript EPS)
    {
        char KapatUttar = ' ';
        Dictionary<char, int> Upcoming_cards = new Dictionary<char, int>();

        for(int i = 0; i < Cards.Count; i++)
        {
            if (Cards.ElementAt(i) == 'c')
            {
                Upcoming_cards.Add('c', EPS.Chatti.Count);
            }
            else
            if (Cards.ElementAt(i) == 'f')
            {
                Upcoming_cards.Add('f', EPS.Fali.Count);
            }
            else
            if (Cards.ElementAt(i) == 'k')
            {
                Upcoming_cards.Add('k', EPS.Kali.Count);
            }
            else
            if (Cards.ElementAt(i) == 'l')
            {
                Upcoming_cards.Add('l', EPS.Lali.Count);
            }
        }

        // Sorting ascending means the group with the fewest cards in EPS's hand is the first one
        // tried.
        Upcoming_cards = Upcoming_cards.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
        print("Short....................................................................................................................................................................................");
        foreach (char key in Upcoming_cards.Keys)
        {
            int count = Upcoming_cards[key];
            if (count != 0)
            {
                if (!ExampleGameSession.instance.HakamPadi)
                {
                    KapatUttar = key;
                    break;
                }
                else
                {
                    if (key == ExampleGameSession.instance.Hakam[0])
                    {
                        continue;
                    }
                    else
                    {
                        KapatUttar = key;
                        break;
                    }
                }
            }
        }


        return KapatUttar;
    }

    /// <summary>
    /// Checks only EPS's own group for letter c. It returns true when that group is non-empty and
    /// false for any other character.
    /// </summary>
    public bool CheckAnyPlayerContainsAnyCard(char c, ExamplePlayerScript EPS)
    {
        bool contains = false;

        if (c == 'c')
        {
            if (EPS.Chatti.Count != 0)
            {

                contains = true;
            }
        }
        else
        if (c == 'f')
        {
            if (EPS.Fali.Count != 0)
            {
                contains = true;
            }
        }
        else
        if (c == 'k')
        {
            if (EPS.Kali.Count != 0)
            {

                contains = true;
            }
        }
        else
        if (c == 'l')
        {
            if (EPS.Lali.Count != 0)
            {

                contains = true;
            }
        }
        else
        {
            contains = false;
        }

        return contains;
    }

    /// <summary>
    /// Scans the whole hand and skips cards whose first letter matches Hakam, whether or not
    /// HakamPadi is set, as well as tag-9 cards. Because the test is strict &lt;, the first of two
    /// equal tags wins. Returns null when every card left is of the Hakam letter or tagged 9.
    /// </summary>
    public GameObject PickSmallestHideCard(ExamplePlayerScript EPS)
    {
        GameObject card = null;
        int Smallest = 15;
        for (int i = 0; i < EPS.LocalPlayerDeck.Count; i++)
        {
            string findCard = EPS.LocalPlayerDeck.ElementAt(i);
            if (findCard[0] != ExampleGameSession.instance.Hakam[0])
            {
                if( int.Parse(GameObject.Find(findCard).tag)!=9 && int.Parse(GameObject.Find(findCard).tag) < Smallest)
                {
                    Smallest = int.Parse(GameObject.Find(findCard).tag);
                    card = GameObject.Find(findCard);
                }
            }
            
        }
        return card;
    }

    /// <summary>
    /// Any letter other than c, f or k is read as Lali. If the group holds only tag-9 cards, a
    /// random card from it is returned. Each call site above passes a letter whose group in EPS is
    /// non-empty, so that random index always has a card to land on.
    /// </summary>
    public GameObject PickTheSmallestCardFromAnyUttar(char c, ExamplePlayerScript EPS)
    {
        GameObject card = null;
        if (c == 'c')
        {
            card = PickTheSmallestValueCardForSyncListString(EPS.Chatti);
            if(card == null)
            {
                card = GameObject.Find(EPS.Chatti.ElementAt(UnityEngine.Random.Range(0, EPS.Chatti.Count)));
            }
        }
        else
        if (c == 'f')
        {
            card = PickTheSmallestValueCardForSyncListString(EPS.Fali);
            if (card == null)
            {
                card = GameObject.Find(EPS.Fali.ElementAt(UnityEngine.Random.Range(0, EPS.Fali.Count)));
            }
        }
        else
        if (c == 'k')
        {
            card = PickTheSmallestValueCardForSyncListString(EPS.Kali);
            if (card == null)
            {
                card = GameObject.Find(EPS.Kali.ElementAt(UnityEngine.Random.Range(0, EPS.Kali.Count)));
            }
        }
        else
        {
            card = PickTheSmallestValueCardForSyncListString(EPS.Lali);
            if (card == null)
            {
                card = GameObject.Find(EPS.Lali.ElementAt(UnityEngine.Random.Range(0, EPS.Lali.Count)));
            }
        }
        return card;
    }

    /// <summary>
    /// With CheckCount 1 or 2, takes the first non-blank HakamUttar entry of the seat two places
    /// on. When CardInRunningUtter.Count is even, that letter is cleared if the next seat's
    /// HakamUttar also has it, and the scan goes on. With six players and CheckCount 2, the seat
    /// four places on is scanned the same way, but with the odd-count test, and its letter replaces
    /// the earlier one.
    /// </summary>
    public char CheckTheHakamKapatPlayer(ExamplePlayerScript EPS,int CheckCount)
    {
        char Uttar = ' ';
        int To = EPS.playerIndex;
        To = To + 2;
        if (CheckCount == 1 || CheckCount == 2)
        {
            
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript partner = (ExamplePlayerScript)networkManager.lobbySlots[To];

            for (int i = 0; i < partner.HakamUttar.Count; i++)
            {
                string HakamCard = partner.HakamUttar.ElementAt(i);
                if (HakamCard[0] != ' ')
                {
                    Uttar = HakamCard[0];
                    if (ExampleGameSession.instance.CardInRunningUtter.Count % 2 == 0)
                    {
                        int skip = To + 1;
                        if (skip >= ExampleGameSession.instance.TotalPlayer)
                        {
                            skip = skip - ExampleGameSession.instance.TotalPlayer;
                        }

                        ExamplePlayerScript skipPlayer = (ExamplePlayerScript)networkManager.lobbySlots[skip];

                        for(int s = 0; s < skipPlayer.HakamUttar.Count; s++)
                        {
                            string skipCard = skipPlayer.HakamUttar.ElementAt(s);
                            if (skipCard[0] == Uttar)
                            {
                                Uttar = ' ';
                            }
                        }
                    }

                    if(Uttar!=' ')
                    {
                        break;
                    }
                    
                }
            }
        }

        // In this second scan the break sits inside the parity test. When the count is even, the
        // letter that remains is that of the partner's last non-blank entry.
        if (ExampleGameSession.instance.TotalPlayer == 6 && CheckCount == 2)
        {

            To = To + 2;
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript partner = (ExamplePlayerScript)networkManager.lobbySlots[To];

            for (int i = 0; i < partner.HakamUttar.Count; i++)
            {
                string HakamCard = partner.HakamUttar.ElementAt(i);
                if (HakamCard[0] != ' ')
                {
                    Uttar = HakamCard[0];
                    if (ExampleGameSession.instance.CardInRunningUtter.Count % 2 == 1)
                    {
                        int skip = To + 1;
                        if (skip >= ExampleGameSession.instance.TotalPlayer)
                        {
                            skip = skip - ExampleGameSession.instance.TotalPlayer;
                        }

                        ExamplePlayerScript skipPlayer = (ExamplePlayerScript)networkManager.lobbySlots[skip];

                        for (int s = 0; s < skipPlayer.HakamUttar.Count; s++)
                        {
                            string skipCard = skipPlayer.HakamUttar.ElementAt(s);
                            if (skipCard[0] == Uttar)
                            {
                                Uttar = ' ';
                            }
                        }

                        if (Uttar != ' ')
                        {
                            break;
                        }
                    }

                }
            }

        }

        return Uttar;
    }

    /// <summary>
    /// Returns the first card tagged "9" in the group for letter c, or null if there is none. As in
    /// PickTheSmallestCardFromAnyUttar, any letter other than c, f or k reads Lali.
    /// </summary>
    public GameObject PickTheMindiFromTheUttar(char c, ExamplePlayerScript EPS)
    {
        GameObject card = null;

        int count = 0;
        if (c == 'c')
        {
            count = EPS.Chatti.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject current_card = GameObject.Find(EPS.Chatti.ElementAt(i));

                if (current_card.tag == "9")
                {
                    card = current_card;
                    break;
                }
            }
        }
        else
        if (c == 'f')
        {
            count = EPS.Fali.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject current_card = GameObject.Find(EPS.Fali.ElementAt(i));

                if (current_card.tag == "9")
                {
                    card = current_card;
                    break;
                }
            }
        }
        else
        if (c == 'k')
        {
            count = EPS.Kali.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject current_card = GameObject.Find(EPS.Kali.ElementAt(i));

                if (current_card.tag == "9")
                {
                    card = current_card;
                    break;
                }
            }
        }
        else
        {
            count = EPS.Lali.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject current_card = GameObject.Find(EPS.Lali.ElementAt(i));

                if (current_card.tag == "9")
                {
                    card = current_card;
                    break;
                }
            }
        }

        return card;
    }

    /// <summary>
    /// Removes the HakamUttar letters of the seat one place on (CheckCount 1 to 3), three places on
    /// (CheckCount 2 or 3), and five places on (six players with CheckCount 3). Example: 4 players,
    /// index 2, CheckCount 3 visits seats 3 and then 1. The Contains test makes repeated letters
    /// harmless.
    /// </summary>
    public char CheckTheEnymyKapatUttar(ExamplePlayerScript EPS,int CheckCount)
    {
        char KapatUttar = ' ';

        int To = EPS.playerIndex;

        List<char> CharValues = new List<char>();
        CharValues.Add('c');
        CharValues.Add('f');
        CharValues.Add('k');
        CharValues.Add('l');

        if (CheckCount == 1 || CheckCount == 2 || CheckCount == 3)
        {
            To = To + 1;
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript enemy = (ExamplePlayerScript)networkManager.lobbySlots[To];
            for (int i = 0; i < enemy.HakamUttar.Count; i++)
            {
                string HakamCard = enemy.HakamUttar.ElementAt(i);
                if (HakamCard[0] != ' ')
                {
                    KapatUttar = HakamCard[0];
                    if (CharValues.Contains(KapatUttar))
                    {
                        CharValues.Remove(KapatUttar);
                    }
                }
            }
        }

        if( CheckCount == 2 || CheckCount == 3)
        {
            To = To + 2;
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript enemy = (ExamplePlayerScript)networkManager.lobbySlots[To];
            for (int i = 0; i < enemy.HakamUttar.Count; i++)
            {
                string HakamCard = enemy.HakamUttar.ElementAt(i);
                if (HakamCard[0] != ' ')
                {
                    KapatUttar = HakamCard[0];
                    if (CharValues.Contains(KapatUttar))
                    {
                        CharValues.Remove(KapatUttar);
                    }
                }
            }
        }
        if (ExampleGameSession.instance.TotalPlayer == 6 && CheckCount == 3)
        {
            To = To + 2;
            if (To >= ExampleGameSession.instance.TotalPlayer)
            {
                To = To - ExampleGameSession.instance.TotalPlayer;
            }
            ExamplePlayerScript enemy = (ExamplePlayerScript)networkManager.lobbySlots[To];
            for (int i = 0; i < enemy.HakamUttar.Count; i++)
            {
                string HakamCard = enemy.HakamUttar.ElementAt(i);
                if (HakamCard[0] != ' ')
                {
                    KapatUttar = HakamCard[0];
                    if (CharValues.Contains(KapatUttar))
                    {
                        CharValues.Remove(KapatUttar);
                    }
                }
            }
        }

        print("CheckTheEnymyKapatUttar....................................................................................................................................");
        // Any letter left in KapatUttar by the loops above is replaced by this result.
        KapatUttar = CheckMinimumCards(CharValues, EPS);

        return KapatUttar;
    }


}
