/*
 * Chooses the card a computer player adds to a running trick in the fifth or sixth seat, and
 * provides the hand scans those choices fall back on. Each picker first asks whether the player
 * holds the led suit c, then whether CardsInRunningUttar already holds a mindi. It then branches
 * on HighestIndex, on whether the winning card or the led suit matches Hakam by the first
 * character of the name, and, in the fifth-card picker, on enemy Kapat state. Cards are read
 * throughout by name[0] as suit and by an integer tag as rank. Helpers may return null, so
 * branches chain fallbacks, and the after-Hakam pickers end with a random card from TotalCards.
 * CheckHakamPLayerID and CheckPlayerContainHakam step two seats at a time around the table,
 * wrapping on totalPlayear.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using LitJson;

public partial class CardShuffle : MonoBehaviour
{
    /// <summary>
    /// This is fiftrh card select last card bamne palyers
    /// </summary>
    public GameObject PickTheFifthCardAfterHakam(char c, int Player_ID, GameObject HighestCard)
    {
        // The result stays null until a branch picks a card, and the null fallbacks below
        // depend on that.
        GameObject Card = null;
        // HighestCard is dereferenced straight away, here and in nearly every branch, so callers
        // must pass the current trick winner and never null.
        print("Fifth Card After hakam..........................................................................................................................................................");
        print("Highest card name..." + HighestCard.name);

        // Both flags are computed once and drive the four top-level cases: the player holds suit c
        // or not, and the trick holds a mindi or not.
        bool IsAppadaMaCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);//check the player have any card or not
        bool IsUtterMaMindi = CheckMindiInRunningUttar(CardsInRunningUttar);//check the current uttar have mindi or not

        if (IsAppadaMaCard) //if Appada ma card
        {
            Debug.Log("Apda ma card 6.....");
            if (IsUtterMaMindi)// have mindi in curruent uttar
            {
                Debug.Log("aa utter ma mindi 6.....");
                // The led suit c is compared with the first character of Hakam's name, the same
                // suit test this method applies to every card name.
                if (c == Hakam.name[0])  //if running uttar is hakam
                {
                    Debug.Log("utter hakam ni 6....");
                    // HighestIndex 0 or 2 is the case the code treats as the winner being on the
                    // player's own side. Both sixth-card pickers use 1 or 3 for the same test.
                    if (HighestIndex == 0 || HighestIndex == 2)// highest card aapdu 6 check
                    {
                        Debug.Log("Highest card aapdu 6....");
                        // The mindi of suit c is thrown onto our winner only when that winner has
                        // tag 13 and TotalAekka holds nothing for suit c. Otherwise the code looks
                        // for a Hakam card through the two helpers below.
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)// then check highest card is aekko and aekka count is 0
                        {
                            Card = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                        else
                        {
                            // Threshold 13 is tried first. Only a null result moves on to the
                            // plain highest Hakam card.
                            Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 13);
                            if (Card == null)
                            {
                                Card = PickTheHighestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                // A card that cannot beat the current winner is thrown away here,
                                // so the smallest-card fallback below is used instead.
                                if (int.Parse(Card.tag) <= int.Parse(HighestCard.tag))
                                {
                                    Card = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("Highest card aapdu nathi....");
                        // When the winner is not ours, a card of suit c is sought with threshold
                        // 13 first and then with the winner's own tag. The second call runs only
                        // if the first found nothing.
                        Card = PickTheHighestCardthanMindi(c, Player_ID, 13);
                        if (Card == null)
                        {
                            Card = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                        }
                    }
                }
                else
                {
                    Debug.Log("utter hakam ni nathi....");
                    if (HighestIndex == 0 || HighestIndex == 2)//highest card aapdu 6 check
                    {
                        Debug.Log("Highest card aapdu 6....");
                        // In a non-Hakam lead, a Hakam winner of ours gets our mindi only when
                        // FindEnymyKapatInUttar reports no enemy Kapat for suit c. Otherwise Card
                        // stays null and the smallest card of c is played.
                        if (HighestCard.name[0] == Hakam.name[0])// then check highest card name is hakam
                        {
                            Debug.Log("HighestCard hakam 6...");
                            bool IsKape = FindEnymyKapatInUttar(Player_ID, 1, c);//find enmy kapat or not
                            if (!IsKape)
                            {
                                Debug.Log("Aa utter ma enmy kapto nathi....");
                                Card = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }
                        else
                        {
                            Debug.Log("HighestCard hakam nathi...");
                            // This is the same unbeatable-card test as above, applied to a winner
                            // in the led suit.
                            if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)
                            {
                                Debug.Log("HighestCard aekko 6 ane aa utter na aekk == 0 66");
                                Card = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                            // Example: a winner with tag 11 and our top card of c with tag 12
                            // keeps the 12. A top card of 11, or any card tagged 9, is dropped,
                            // and the fallback at the end of this half picks the smallest card of
                            // c. Winner tags above 11 skip this step.
                            if (Card == null && int.Parse(HighestCard.tag) <= 11)// check khalu to nathi ja aekk 10 == 10, 11, 1, 12
                            {
                                Debug.Log("card null and highest card no tag <= 11");
                                Card = PickTheHighestCardFromAnyUttar(c, Player_ID);//pick hioghest
                                if (int.Parse(Card.tag) <= int.Parse(HighestCard.tag) || Card.tag == "9")
                                {
                                    Card = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("Highest card aapdu nathi....");
                        // When the winner is not ours and is a Hakam card, nothing is picked here,
                        // so the smallest card of c is played.
                        if (HighestCard.name[0] != Hakam.name[0])
                        {
                            Debug.Log("Highest card hakam nathi....");
                            Card = PickTheHighestCardthanMindi(c, Player_ID, 13);
                            if (Card == null)
                            {
                                Debug.Log("apdi aagal aekko nathi...");
                                Card = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                            }
                        }
                    }
                }
            }
            else
            {
                Debug.Log("aa utter ma mindi nathi.....");
                if (c == Hakam.name[0])  //if running uttar is hakam
                {
                    Debug.Log("utter hakam ni 6.....");
                    if (HighestIndex == 0 || HighestIndex == 2)// highest card aapdu 6 check
                    {
                        Debug.Log("highest card apdu 6.....");

                        // With no mindi yet and Hakam led, a winner of ours gets our mindi only
                        // under the tag-13 rule. Otherwise the fallback plays the smallest card of
                        // c, which here is a Hakam card.
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)// then check highest card is aekko and aekka count is 0
                        {
                            Debug.Log("HighestCard aekko 6 ane aa utter na aekk == 0 66");
                            Card = PickTheMindiFromTheUttar(c, Player_ID);
                        }
                    }
                    else
                    {
                        Debug.Log("highest card apdu nathi.....");
                        // Against a winner that is not ours, the winner's tag is the threshold. A
                        // null result falls through to the smallest card of c.
                        Card = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                    }
                }
                else
                {
                    Debug.Log("utter hakam ni nathi.....");
                    if (HighestIndex == 0 || HighestIndex == 2)//highest card aapdu 6 check
                    {
                        Debug.Log("Highest card aapdu 6....");
                        if (HighestCard.name[0] == Hakam.name[0])// then check highest card name is hakam
                        {
                            Debug.Log("Highest Card hakam 6......");
                           // This mirrors the IsKape check above for a trick that has no mindi yet.
                           bool IsKapat =  FindEnymyKapatInUttar(Player_ID, 1, c); //find enmy kapat or not
                            if (!IsKapat)
                            {
                                Debug.Log("AA utter ma enmy kape 6......");
                                Card = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                        }
                        else
                        {

                           // Unlike the branch above, the enemy Kapat flag is part of the tag-13
                           // test here. A winner tagged below 9 instead tries a card of c at
                           // threshold 10, and tags 9 to 12 pick nothing in this branch.
                           bool IsKape = FindEnymyKapatInUttar(Player_ID, 1, c);//find enmy kapat or not
                            if (HighestCard.tag == "13" && TotalAekka[c].Count == 0 && !IsKape)
                            {
                                Debug.Log("HighestCard aekko 6 ane aa utter na aekka == 0 ane enmy kapto nathi...........");
                                Card = PickTheMindiFromTheUttar(c, Player_ID);
                            }
                            else if(int.Parse(HighestCard.tag) < 9)
                            {
                                Card = PickTheHighestCardthanMindi(c, Player_ID, 10);
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("Highest card aapdu nathi....");
                        // A Hakam winner that is not ours leaves Card null here.
                        if (HighestCard.name[0] != Hakam.name[0])
                        {
                            Debug.Log("Highest Card hakam nathi......");
                            Card = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));
                        }
                    }
                    // This runs after every branch of the non-Hakam lead and replaces any earlier
                    // pick when the winner is a non-Hakam card under tag 10. Example: a winner tag
                    // of 8 and a card already chosen at threshold 8 are replaced by a pick at
                    // threshold 10, or by the smallest card of c if that is null.
                    if (int.Parse(HighestCard.tag) < 10 && HighestCard.name[0] != Hakam.name[0])
                    {
                        Card = PickTheHighestCardthanMindi(c, Player_ID, 10);
                        if(Card == null)
                        {
                            Card = PickTheSmallestCardFromAnyUttar(c, Player_ID);
                        }
                    }
                }
            }
            // Closes the follow-suit half. Any branch that left Card null plays the smallest card
            // of the led suit.
            if (Card==null)
            {
                Debug.Log("Crad khali 6...");
                Card = PickTheSmallestCardFromAnyUttar(c, Player_ID);
            }
        }
        else //if Appda ma card nthi
        {
            Debug.Log("Apda ma card nathi.....");
            // From here the player holds no card of c, so every pick comes from another suit:
            // PickMindiForHideUttar, the Hakam-suit helpers or PickSmallestHideCard.
            if (IsUtterMaMindi)// have mindi in curruent uttar
            {
                Debug.Log("Utter ma mind 6...");
                if (c == Hakam.name[0])  //if running uttar is hakam
                {
                    Debug.Log("Utter hakam ni 6...");
                    if (HighestIndex == 0 || HighestIndex == 2)// highest card aapdu 6 check
                    {
                        Debug.Log("Highest card aapdu 6...");
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)// then check highest card is aekko and aekka count is 0
                        {
                            Debug.Log("Highest card aekko 6 ane aa utter na aekka ==  0 6...");
                            Card = PickMindiForHideUttar(Player_ID);
                        }
                        else
                        {
                            // Outside the tag-13 case, the hide mindi is thrown only when
                            // CheckEnemyContainHakam reports false for a count of 1. Otherwise
                            // Card stays null and PickSmallestHideCard decides.
                            bool IsEnemyHaveHakam = CheckEnemyContainHakam(Player_ID, 1);
                            if (!IsEnemyHaveHakam)
                            {
                                Card = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("Utter hakam ni nathi...");
                    // Both flags are read once because several branches below use them.
                    bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);
                    bool KapateEnemy = FindEnymyKapatInUttar(Player_ID, 1, c);//find enmy kapat or not

                    if (HighestIndex == 0 || HighestIndex == 2)//highest card aapdu 6 check
                    {
                        Debug.Log("Highest card aapdu 6...");
                        if (HighestCard.name[0] == Hakam.name[0])// then check highest card name is hakam
                        {
                            Debug.Log("Highest card hakam 6...");
                            if (!KapateEnemy)// in running uttar na kape enemy
                            {
                                Debug.Log("enmy aa uttter ma kapto nathi...");
                                Card = PickMindiForHideUttar(Player_ID);
                            }
                            else
                            {
                                Debug.Log("Aa uttter ma enmy kape 6...");
                                // A tag-13 winner, or a hand without Hakam, leaves Card null.
                                if (HighestCard.tag != "13" && AppadaHaveHakam)
                                {
                                    Debug.Log("AA uttern ma aekko nathi ane aapdi agal aekko 6...");
                                    // To cut over an enemy's Hakam, our top Hakam must not be
                                    // lower than the winner. An equal rank is kept here, unlike
                                    // the strict check in the follow-suit half.
                                    Card = PickTheHighestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                    if (int.Parse(Card.tag) < int.Parse(HighestCard.tag))
                                    {
                                        Card = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            Debug.Log("Highest card hakam nathi...");
                            // The hide mindi goes onto a tag-13 winner only when all three tests
                            // hold: the tag is 13, no enemy Kapat is found, and TotalAekka for c
                            // is empty.
                            if (HighestCard.tag == "13" && !KapateEnemy && TotalAekka[c].Count == 0)
                            {
                                Debug.Log("highest card aekko 6 ane enmy kapto nathi ane aa utter na aekka == 0 666");
                                Card = PickMindiForHideUttar(Player_ID);
                            }
                            else
                            {
                                Debug.Log("come and check condition.........");
                                // Otherwise, with Hakam in hand, the player uses threshold 9 when
                                // no enemy Kapat is found and the plain highest Hakam card when
                                // one is. Without Hakam, Card stays null.
                                if (AppadaHaveHakam)
                                {
                                    Debug.Log("apdi agal hakam 6.....");
                                    if (!KapateEnemy)
                                    {
                                        Debug.Log("aa utter ma enmy kapto nathi.....");
                                        Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 9);
                                    }
                                    else
                                    {
                                        Debug.Log("aa utter ma enmy kapto 6.....");
                                        Card = PickTheHighestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        // When the winner is not at index 0 or 2, only Hakam cards are considered,
                        // and only if the player holds Hakam. Otherwise Card stays null for the
                        // fallback.
                        if (HighestCard.name[0] == Hakam.name[0])
                        {
                            if (AppadaHaveHakam)
                            {
                                if (!KapateEnemy)
                                {
                                    // Against a Hakam winner with no enemy Kapat, the winner's tag
                                    // is the threshold.
                                    Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                }
                                else
                                {
                                    Card = PickTheHighestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                    // This is the same keep-only-if-not-lower rule as above.
                                    if (int.Parse(Card.tag) < int.Parse(HighestCard.tag))
                                    {
                                        Card = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (AppadaHaveHakam)
                            {
                                // A non-Hakam winner is met with the smallest Hakam card the
                                // player holds.
                                Card = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                            }
                        }
                    }
                }
            }
            else
            {
                Debug.Log("Utter ma mind Nathi...");
                if (c == Hakam.name[0])  //if running uttar is hakam
                {
                    Debug.Log("Utter hakam ni 6....");
                    if (HighestIndex == 0 || HighestIndex == 2)// highest card aapdu 6 check
                    {
                        Debug.Log("Highesr card aapdu 6....");
                        // This is the same unbeatable-winner test as above. Here the thrown mindi
                        // comes from another suit.
                        if (HighestCard.tag == "13" && TotalAekka[c].Count == 0)// then check highest card is aekko and aekka count is 0
                        {
                            Debug.Log("highest card apdu 6 ane aa utter na aekka == 0 6");
                            Card = PickMindiForHideUttar(Player_ID);
                        }
                    }
                }
                else
                {
                    Debug.Log("Utter hakam ni nathi....");
                    bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);
                    bool KapateEnemy = FindEnymyKapatInUttar(Player_ID, 1, c);//find enmy kapat or not

                    if (HighestIndex == 0 || HighestIndex == 2)//highest card aapdu 6 check
                    {
                        Debug.Log("Highesr card aapdu 6....");
                        if (HighestCard.name[0] == Hakam.name[0])// then check highest card name is hakam
                        {
                            Debug.Log("Highesr card hakam 6....");
                            if (!KapateEnemy)// in running uttar na kape enemy
                            {
                                Debug.Log("AA utter ma enmy kapto nathi....");
                                Card = PickMindiForHideUttar(Player_ID);
                            }
                            else
                            {
                                Debug.Log("Apdi agal mindi nathi..");
                                // With an enemy Kapat, a Hakam winner that is not tag 13 is met
                                // with a Hakam card at threshold 13, if the player holds Hakam.
                                if (HighestCard.tag != "13" && AppadaHaveHakam)// have hakam
                                {
                                    Debug.Log("Highest card aekko nathi ane apdi agal hakam 6");
                                    Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 13);
                                }
                            }
                        }
                        else
                        {
                            Debug.Log("Highesr card hakam nathi....");
                            // Unlike the mindi case, a non-Hakam winner that fails this three-part
                            // test gets nothing here, so PickSmallestHideCard plays.
                            if (HighestCard.tag == "13" && !KapateEnemy && TotalAekka[c].Count == 0 )
                            {
                                Debug.Log("Highest card aekko 6 ane enmy kapto nathi ane aa utter aekka == 0 66");
                                Card = PickMindiForHideUttar(Player_ID);
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("Highesr card aapdu nathi....");
                        // For a winner not at index 0 or 2, every pick is a Hakam card, and picks
                        // happen only when the player holds Hakam.
                        if (AppadaHaveHakam)//have hakam
                        {
                            Debug.Log("apdi agal hakam 6....");
                            if (HighestCard.name[0] == Hakam.name[0])// highest card is hakam
                            {
                                Debug.Log("highest card hakam 6....");
                                // Example: a Hakam winner tagged 7 with no enemy Kapat gets our
                                // Hakam mindi, or else a Hakam card at threshold 7. A winner
                                // tagged 11 skips the mindi and goes straight to threshold 11.
                                // With an enemy Kapat the threshold is fixed at 10.
                                if (int.Parse(HighestCard.tag) < 10) //highest card tag < 10
                                {
                                    Debug.Log("highest card no tag < 10 6....");
                                    if (!KapateEnemy)// no enmy kape
                                    {
                                        Debug.Log("enmy kapto nathi....");
                                        Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);
                                        if (Card == null)
                                        {
                                            Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                        }
                                    }
                                    else
                                    {
                                        Debug.Log("enmy kapto 6....");
                                        Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);
                                    }
                                }
                                else
                                {
                                    Debug.Log("highest card no tag > 10 6....");
                                    Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                            else
                            {
                                Debug.Log("highest card hakam nathi....");
                                // Against a non-Hakam winner, the Hakam mindi is tried only when
                                // there is no enemy Kapat. The smallest Hakam card backs up either
                                // path.
                                if (!KapateEnemy)// no enmy kape
                                {
                                    Debug.Log("enmy kapto nathi....");
                                    Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);
                                }
                                else
                                {
                                    Debug.Log("enmy kapto 6....");
                                    Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, 10);
                                }
                                if (Card == null)
                                {
                                    Debug.Log("Card khali 6......");
                                    Card = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                }
                            }
 
                        }
                    }
                }
            }
            if (Card ==null)
            {
                Debug.Log("card khali 6.......");
                // PickSmallestHideCard skips Hakam and tag 9, so it can return null when only
                // those cards remain. The random pick below covers that case.
                Card = PickSmallestHideCard(Player_ID);
            }
        }
        // Last resort for both halves is a random card from TotalCards. UnityEngine.Random.Range
        // with int bounds excludes the upper bound, so the index stays inside the list.
        if (Card == null)
        {
            Debug.Log("card khali 6.......");
            Card = Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
        }
        return Card;
    }
    /// <summary>
    /// This is Sixth card before hakam seted
    /// </summary>
    public GameObject PickTheSixthCardBeforeHakam(char c, int Player_ID, GameObject HighestCard)
    {
        // Card stays null until a branch sets it. In the follow-suit half, the smallest card of c
        // fills any gap. In the other half, the card comes from PickCardFromHakam or
        // PickCardToSetKatteHakam, and there is no random fallback.
        GameObject  Card = null;
        print("Sixth Card before hakam..........................................................................................................................................................");
        print("Highest card name..." + HighestCard.name);

        // While following suit, this picker treats HighestIndex 1 or 3 as our side and never looks
        // at Hakam's suit.
        bool IsAppadaMaCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);//check the player have any card or not

        if (IsAppadaMaCard)//apdu ma card 6
        {
            bool IsUtterMaMindi = CheckMindiInRunningUttar(CardsInRunningUttar);//check the current uttar have mindi or not
            if (IsUtterMaMindi)
            {
                Debug.Log("Utter ma mindi 6....");
                // A winner at index 1 or 3 gets our mindi of suit c.
                if (HighestIndex == 1 || HighestIndex == 3)//check highest card is aapdu
                {
                    Debug.Log("Apdu card highest 6.....");
                    Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                }
                else
                {

                    Debug.Log("Apdu card highest nathi.....");

                    // Example: a winner tagged 9 makes the code try our mindi. A winner tagged 10
                    // skips it and, because the trick already holds a mindi, tries a card of c at
                    // threshold 10 before the smallest-card fallback.
                    if (int.Parse(HighestCard.tag) <= 9)// check khalu to nathi ja aekk 10 == 10, 11, 1, 12
                    {
                        Debug.Log("highest no tag <= 9 666 .....");
                        Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                    }
                    if (Card == null)
                    {
                        Debug.Log("Apdi agal mindi nathi...");
                        Card = PickTheHighestCardthanMindi(c, Player_ID, int.Parse(HighestCard.tag));//pick highest
                    }
                }

            }
            else
            {
                // With no mindi in the trick, this matches the branch above except that there is
                // no threshold pick. A winner tagged over 9 that is not ours gets the smallest
                // card of c.
                if (HighestIndex == 1 || HighestIndex == 3)//check highest card is aapdu
                {
                    Debug.Log("Apdu card highest 6.....");
                    Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                }
                else
                {

                    Debug.Log("Apdu card highest nathi.....");

                    if (int.Parse(HighestCard.tag) <= 9)// check khalu to nathi ja aekk 10 == 10, 11, 1, 12
                    {
                        Debug.Log("highest no tag <= 9 666 .....");
                        Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                    }
                }
            }
            if (Card == null)
            {
                Debug.Log("Apdi agal mindi nathi...");
                Card = PickTheSmallestCardFromAnyUttar(c, Player_ID);//pick smallest
            }
        }
        else  //apda ma card nathi
        {
            Debug.Log("Apdam ma card nathi....");
            // HakamPadi is set on every path where the player cannot follow suit, before either
            // mode's setup runs.
            HakamPadi = true;

            // GameMode 0 hides the back Hakam card and hands Hakam to all players before picking
            // from it. Any other mode picks a card first and makes that card Hakam.
            if (GameMode == 0)
            {
                HideHakamPadi = true;
                HideTheBackHakamCard(Player_ID);//Hide backhakam card
                SetHakamToAllPlayers();
                Card = PickCardFromHakam(Player_ID);
            }
            else
            {
                Card = PickCardToSetKatteHakam(Player_ID);
                // Hakam has to be assigned before SetHakamToAllPlayers and before the suit
                // comparison below reads Hakam.name.
                Hakam = Card;
                SetHakamToAllPlayers();
            }
            if (c != Hakam.name[0])
            {
                Playears[Player_ID].HakamUttar.Add(c);//if current uttar and hakam have not same type then if have any chance the player try to kape hakam
            }
        }

        return Card;
    }
    /// <summary>
    /// This function is fr pick sixth card after hakam seted
    /// </summary>
    public GameObject PickTheSixthCardAfterHakam(char c, int Player_ID, GameObject HighestCard)
    {
        // This picker follows the same shape as the fifth-card one, but our side is HighestIndex 1
        // or 3 and enemy Kapat state is never read.
        GameObject Card = null;
        print("Sixth Card After hakam..........................................................................................................................................................");
        print("Highest card name..." + HighestCard.name);

        bool IsAppadaMaCard = CheckAnyPlayerContainsAnyCard(c, Player_ID);//check the player have any card or not

        if (IsAppadaMaCard)//APDA MA CARD
        {
            Debug.Log("apda ma card 6....");
            bool IsUtterMaMindi = CheckMindiInRunningUttar(CardsInRunningUttar);//check the current uttar have mindi or not
            if (IsUtterMaMindi)
            {
                Debug.Log("Aa utter ma mindi 6....");
                if (HighestIndex == 1 || HighestIndex == 3)//check highest card is aapdu
                {
                    Debug.Log("Apdu card highest 6.....");
                    Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                }
                else
                {
                    Debug.Log("Apdu card highest nathi.....");
                    // A Hakam winner that is not ours leaves Card null, so the smallest card of c
                    // is played at the end of this half.
                    if (HighestCard.name[0] != Hakam.name[0])
                    {
                        Debug.Log("Highest card hakam nathi.....");
                        // This is the same tag-9 cutoff as in the before-Hakam picker. A winner
                        // tagged 9 or lower tries our mindi, and higher tags go straight to the
                        // winner-tag threshold.
                        if (int.Parse(HighestCard.tag) <= 9)// check khalu to nathi ja aekk 10 == 10, 11, 1, 12
                        {
                            Debug.Log("highest no tag <= 9 chhe .....");
                            Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                        }
                        if (Card == null)
                        {
                            Debug.Log("Apdi agal mind nathi .....");
                            Card = PickTheHighestCardthanMindi(c, Player_ID,int.Parse(HighestCard.tag));//pick highest
                        }
                    }
                }

            }
            else
            {
                Debug.Log("Aa utter ma mindi nathi....");
                if (HighestIndex == 1 || HighestIndex == 3)
                {
                    Debug.Log("Apdu card highest 6.....");
                    Card = PickTheMindiFromTheUttar(c, Player_ID);//pick mindi
                }
                else
                {

                    // Against a winner that is not ours, with no mindi at stake, the smallest card
                    // of c is played straight away.
                    Card = PickTheSmallestCardFromAnyUttar(c, Player_ID);
                }
            }
            if (Card == null)
            {
                Debug.Log("Card khali 6......");
                Card = PickTheSmallestCardFromAnyUttar(c, Player_ID);
            }
        }
        else//AAPDA MA CARD NATHI
        {
            bool IsUtterMaMindi = CheckMindiInRunningUttar(CardsInRunningUttar);//check the current uttar have mindi or not
            if (IsUtterMaMindi) //utter ma mindi
            {
                // AppadaHaveHakam is read before the lead test but used only in the non-Hakam lead
                // branch.
                bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);  //check the player have any card or not

                if (c != Hakam.name[0])  //if running uttar is not hakam
                {
                    Debug.Log("Utter hakam ni nathi....");
                    if (HighestIndex == 1 || HighestIndex == 3)  //check highest card is aapdu
                    {
                        //pick hide mindi
                        Debug.Log("Apdu card highest 6.....");
                 
                        Card =PickMindiForHideUttar(Player_ID);
            
                        // If no hide mindi exists and the player holds Hakam, the Hakam mindi is
                        // tried next. It may still be null.
                        if (Card == null && AppadaHaveHakam)
                        {
                            //if player have hakam
                            Debug.Log("Apdi agal hide ni mindi nathi ane aapdi agal hakam 6...");
                         
                            Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);

                        }
                    }
                    else
                    {
                        Debug.Log("Apdu card highest nathi.....");
                        if (HighestCard.name[0] == Hakam.name[0])
                        {
                            Debug.Log("highest card hakam 6.....");
                            // Example: a Hakam winner tagged 8 tries our Hakam mindi, then a Hakam
                            // card at threshold 8. A winner tagged 12 goes straight to threshold
                            // 12. Without Hakam, Card stays null.
                            if (int.Parse(HighestCard.tag) < 10 && AppadaHaveHakam)
                            {
                                Debug.Log("Highest card no tag < 10 ane apdi agal hakam 6...");
                                Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);
                                if (Card == null)
                                {
                                    Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                                }
                            }
                            else if (int.Parse(HighestCard.tag) >= 10 && AppadaHaveHakam)
                            {
                                Card = PickTheHighestCardthanMindi(Hakam.name[0], Player_ID, int.Parse(HighestCard.tag));
                            }
                        }
                        else if (AppadaHaveHakam)
                        {
                            // A non-Hakam winner that is not ours gets the Hakam mindi, or else
                            // the smallest Hakam card.
                            Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);
                            if (Card == null)
                            {
                                Card = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("Utter hakam ni 6....");
                    // In a Hakam lead the player holds no Hakam here, because c is Hakam's suit.
                    // So only the hide mindi is tried, and only for a winner of ours.
                    if (HighestIndex == 1 || HighestIndex == 3)
                    {
                        Debug.Log("apdu crad highest 6 ....");
                        Card = PickMindiForHideUttar(Player_ID);
                    }
                }
                // Any gap in the mindi half is filled by PickSmallestHideCard. It can return null,
                // which leaves the random pick below.
                if (Card == null)
                {
                    Debug.Log("Card Khali 6...");
                    Card = PickSmallestHideCard(Player_ID);
                }
            }
            else //utter ma mindi nathi
            {
                Debug.Log("Utter ma mindi nathi......");
                bool AppadaHaveHakam = CheckAnyPlayerContainsAnyCard(Hakam.name[0], Player_ID);
                if (c != Hakam.name[0])
                {
                    Debug.Log("Utter hakam ni nathi.....");
                    if (HighestIndex == 1 || HighestIndex == 3)  //check highest card is aapdu
                    {
                        Debug.Log("Apdu card highest 6.....");
                        Card = PickMindiForHideUttar(Player_ID);//pick hide mindi
                        if (Card == null && AppadaHaveHakam)
                        {
                            Debug.Log("Apdi agal hide ni mindi nathi ane aapdi agal hakam 6...");
                            Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);// pick hakam mindi
                        }
                    }
                    else
                    {
                        Debug.Log("Apdu card highest nathi.....");
                        if (HighestCard.name[0] == Hakam.name[0])
                        {
                            Debug.Log("highest card hakam 6.....");
                            // Unlike the mindi half, a Hakam winner tagged 10 or more, or a
                            // missing Hakam mindi, leaves Card null here.
                            if (int.Parse(HighestCard.tag) < 10 && AppadaHaveHakam) //check highest card no tag < 10 and player have hakam
                            {
                                Debug.Log("Highest card no tag < 10 ane apdi agal hakam 6...");
                                Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);//pick hakam mindi
                            }
                        }
                        else
                        {
                            Debug.Log("highest card hakam nathi.....");
                            if (AppadaHaveHakam)
                            {
                                Debug.Log("apdi agal hakam 6...");
                                Card = PickTheMindiFromTheUttar(Hakam.name[0], Player_ID);//pick mindi
                                if(Card == null)
                                {
                                    Debug.Log("Apdi agal hakam ni mindi nathi....");
                                    Card = PickTheSmallestCardFromAnyUttar(Hakam.name[0], Player_ID);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Debug.Log("Utter hakam ni 6.....");
                    if (HighestIndex == 1 || HighestIndex == 3)  //check highest card is aapdu
                    {
                        //pick hide mindi
                        Card =PickMindiForHideUttar(Player_ID);
                    }
                }
                // The no-mindi half adds a second fallback. If PickSmallestHideCard finds nothing,
                // PickTheCardWithOutMindi also allows Hakam cards but still skips tag 9.
                if (Card == null)
                {
                    Debug.Log("Card Khali 6...");
                    Card = PickSmallestHideCard(Player_ID);
                    if(Card == null)
                    {
                        Card = PickTheCardWithOutMindi(Player_ID);
                    }
                }
            }
        }
        if (Card == null)
        {
            Debug.Log("card khali 6.......");
            // Same random last resort as in the fifth-card picker.
            Card =Playears[Player_ID].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[Player_ID].TotalCards.Count));
        }
        return Card;
    }
    /// <summary>
    /// This is new one picik smallest card without mindi from player cards
    /// </summary>
    public GameObject PickTheCardWithOutMindi(int Player_Id)
    {
        // Scans the whole hand and keeps the first card with the lowest tag, skipping tag 9.
        // Starting at 20 means a card is kept only if its tag is below 20. Example: tags 9, 5, 3,
        // 3 return the first 3. Returns null for an empty hand or one holding only tag 9.
        int TempSmallestNuber = 20;
        GameObject SmallestCard = null;
        for(int i = 0; i < Playears[Player_Id].TotalCards.Count; i++)
        {
            if (Playears[Player_Id].TotalCards[i].tag != "9" && int.Parse(Playears[Player_Id].TotalCards[i].tag) < TempSmallestNuber)
            {
                SmallestCard = Playears[Player_Id].TotalCards[i];
                TempSmallestNuber = int.Parse(Playears[Player_Id].TotalCards[i].tag);
            }
        }
        return SmallestCard;
    }
    /// <summary>
    /// Same scan as PickTheCardWithOutMindi, but it starts at 15 and also skips any card whose
    /// first name character matches Hakam's. Strict less-than keeps the first of equal tags.
    /// Example: Hakam cards plus a tag-9 card and a tag-6 card of other suits return the tag-6
    /// card. Returns null when every card is Hakam or tag 9, or the hand is empty.
    /// </summary>
    public GameObject PickSmallestHideCard(int Player_ID)
    {
        GameObject Card = null;
        int TempMinimumNumber = 15;
        for (int i = 0; i < Playears[Player_ID].TotalCards.Count; i++)
        {
            if (Playears[Player_ID].TotalCards.ElementAt(i).name[0] != Hakam.name[0] && int.Parse(Playears[Player_ID].TotalCards.ElementAt(i).tag)!= 9 && int.Parse(Playears[Player_ID].TotalCards.ElementAt(i).tag) < TempMinimumNumber)
            {
                TempMinimumNumber = int.Parse(Playears[Player_ID].TotalCards.ElementAt(i).tag);
                Card = Playears[Player_ID].TotalCards.ElementAt(i);
            }
        }
        return Card;
    }
    /// <summary>
    /// This function is for check the player have hakam or not and this function is called on utter card  hakam pick or picked that time
    /// </summary>
    public bool CheckHakamPLayerID(int player_id, int cnt)
    {
        // Returns true only when a checked seat equals Katte_Hakam_player_id and has Kapat set. A
        // cnt of 1 or 2 checks the seat two ahead, and with six players a cnt of 2 also checks the
        // seat four ahead. Example: six players, player_id 5, cnt 2 checks seats 1 then 3. Any
        // other cnt returns false.
        int PID = player_id;// palyer id 
        bool IsKapateMarutyo = false;// this will have kape or not
        if (cnt == 1 || cnt == 2)
        {
            PID = PID + 2;
            // A single subtraction is enough to wrap only while player_id is below totalPlayear.
            // For example, four players and player_id 3 give seat 5, which wraps to 1.
            if (PID >= totalPlayear)
            {
                PID = PID - totalPlayear;
            }
            if (Katte_Hakam_player_id == PID && Playears[PID].Kapat == true)
            {
                IsKapateMarutyo = true;
            }
        }
        // PID already holds the first checked seat, so adding 2 again reaches four seats ahead of
        // player_id.
        if (totalPlayear == 6 && cnt == 2)
        {
            PID = PID + 2;
            if (PID >= totalPlayear)
            {
                PID = PID - totalPlayear;
            }
            if (Katte_Hakam_player_id == PID && Playears[PID].Kapat == true)
            {
                IsKapateMarutyo = true;
            }
        }
        return IsKapateMarutyo;
    }
    /// <summary>
    /// this function is track players fo find other palyers kapat or not 
    /// </summary>
    public bool CheckPlayerContainHakam(int Player_ID, int CheckCount)
    {
        // The +2 is applied before the CheckCount test, but the wrap happens only inside it. Any
        // CheckCount other than 1 or 2 returns false without reading a seat. Example: six players,
        // Player_ID 4, CheckCount 2 reads seat 0, then seat 2.
        int PID = Player_ID + 2;// palyer id 
        bool Kape = false;// this will have kape or not
        if (CheckCount == 1 || CheckCount == 2)
        {
            if (PID >= totalPlayear)
            {
                PID = PID - totalPlayear;
            }
            Kape = Playears[PID].Kapat;
        }
        if (totalPlayear == 6 && CheckCount == 2)
        {
            // At a six-player table CheckCount 2 also reads the second teammate, four seats
            // ahead, and either teammate's Kapat counts.
            PID = PID + 2;
            if (PID >= totalPlayear)
            {
                PID = PID - totalPlayear;
            }
            Kape = Kape || Playears[PID].Kapat;
        }
        return Kape;
    }
}
