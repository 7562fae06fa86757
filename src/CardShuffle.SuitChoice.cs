/*
 * Picks suits and cards for one seat from its four suit lists, Chatti, Fali, Kali and Lali, which
 * the code keys by the letters c, f, k and l. Seat arithmetic runs through all of it: the partner
 * sits two seats on, opponents sit at odd offsets, and every index wraps by subtracting
 * totalPlayear once. The suit pickers strike out suits recorded in other seats' HakamUttar lists
 * or KapatUttar fields, then hand the remaining letters to CheckMinimumCards, which returns the
 * shortest suit held while avoiding Hakam once HakamPadi is set. The card pickers read each card's
 * tag as an integer and treat tag "9" apart. PickCardToSetKatteHakam chains CheckTheCards,
 * CheckKapatPlayer and CheckMindi to choose a card from the longest suits.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.SocialPlatforms;
using LitJson;
using System;


public partial class CardShuffle : MonoBehaviour
{
    /// <summary>
    /// Returns the first card tagged "9" in the named suit of this seat, scanning that list in
    /// order.
    /// </summary>
    public GameObject PickTheMindiFromTheUttar(char c,int Player_ID)
    {
        GameObject mindiCard = null;
        int countcount  = 0;
        if(c== 'c')
        {
            countcount = Playears[Player_ID].Chatti.Count;
            for(int i= 0; i< countcount; i++)
            {
                if(Playears[Player_ID].Chatti.ElementAt(i).tag == "9")
                {
                    mindiCard = Playears[Player_ID].Chatti.ElementAt(i);
                    break;
                }
            }
        }
        else if(c == 'f')
        {
            countcount = Playears[Player_ID].Fali.Count;
            for (int i = 0; i < countcount; i++)
            {
                if (Playears[Player_ID].Fali.ElementAt(i).tag == "9")
                {
                    mindiCard = Playears[Player_ID].Fali.ElementAt(i);
                    break;
                }
            }
        }
        else if (c == 'k')
        {
            countcount = Playears[Player_ID].Kali.Count;
            for (int i = 0; i < countcount; i++)
            {
                if (Playears[Player_ID].Kali.ElementAt(i).tag == "9")
                {
                    mindiCard = Playears[Player_ID].Kali.ElementAt(i);
                    break;
                }
            }
        }
        else
        {
            // Any letter other than c, f or k, including ' ', ends up here and searches Lali.
            countcount = Playears[Player_ID].Lali.Count;
            for (int i = 0; i < countcount; i++)
            {
                if (Playears[Player_ID].Lali.ElementAt(i).tag == "9")
                {
                    mindiCard = Playears[Player_ID].Lali.ElementAt(i);
                    break;
                }
            }
        }
        // Stays null when the chosen suit holds no card tagged "9".
        return mindiCard;
    }
    /// <summary>
    /// Returns the first suit the partner has recorded in HakamUttar. With CheckCount 2 at a
    /// six-player table, when the first partner gives none, it looks at the seat two further on.
    /// ' ' means no suit was found.
    /// </summary>
    public char CheckTheHakamKapatPlayer(int Player_ID,int CheckCount)
    {
        int player_ID = Player_ID;
        char playerKapat = ' ';
    
        // The partner is two seats on; at a four-player table seat 3 gives 5, which wraps to seat
        // 1.
        player_ID = player_ID + 2;
        if(CheckCount ==1 || CheckCount ==2)
        {
            // One subtraction is enough only while Player_ID is a valid seat below totalPlayear.
            if (player_ID >= totalPlayear)
            {
                player_ID = player_ID - totalPlayear;
            }

            for (int i = 0; i < Playears[player_ID].HakamUttar.Count; i++)
            {
                if (Playears[player_ID].HakamUttar.ElementAt(i) != ' ')
                {
                    playerKapat = Playears[player_ID].HakamUttar.ElementAt(i);

                    // When CardsInRunningUttar has an even count, a suit that the seat after the
                    // partner also recorded is cleared back to ' ', and the scan moves on to the
                    // partner's next entry.
                    if (CardsInRunningUttar.Count % 2 == 0)
                    {
                        int countt = player_ID + 1;
                        if (countt >= totalPlayear)
                        {
                            countt = countt - totalPlayear;
                        }
                        for (int j = 0; j < Playears[countt].HakamUttar.Count; j++)
                        {
                            if(Playears[countt].HakamUttar.ElementAt(j) == playerKapat)
                            {
                                playerKapat = ' ';
                            }
                        }
                    }
                    // Stops at the first suit that survives the check above.
                    if (playerKapat != ' ')
                    {
                        break;
                    }
                }
            }
        }
      
        // At six seats, partner 0 of seat 4 gives way to seat 2 here.
        if(totalPlayear==6 && CheckCount==2 && playerKapat == ' ')
        {
            player_ID += 2;
            if (player_ID >= totalPlayear)
            {
                player_ID = player_ID - totalPlayear;
            }
            for (int i = 0; i < Playears[player_ID].HakamUttar.Count; i++)
            {
                if (Playears[player_ID].HakamUttar.ElementAt(i) != ' ')
                {
                    playerKapat = Playears[player_ID].HakamUttar.ElementAt(i);

                    // In this pass the clearing check runs on an odd count instead of an even one.
                    if (CardsInRunningUttar.Count % 2 == 1)
                    {
                        int countt = player_ID + 1;
                        if (countt >= totalPlayear)
                        {
                            countt = countt - totalPlayear;
                        }
                        for (int j = 0; j < Playears[countt].HakamUttar.Count; j++)
                        {
                            if (Playears[countt].HakamUttar.ElementAt(j) == playerKapat)
                            {
                                playerKapat = ' ';
                            }
                        }
                        // The break sits inside the odd-count branch, so on an even count the scan
                        // runs on, and the last non-space entry in HakamUttar is what gets
                        // returned.
                        if (playerKapat != ' ')
                        {
                            break;
                        }
                    }
                    
                }
            }
        }
       
        return playerKapat;
    }
    /// <summary>
    /// Removes from the four suit letters every suit that the opponents chose in HakamUttar, then
    /// returns the suit this seat holds fewest of among the ones left. CheckCount sets how many
    /// opponents count: 1 for the next seat, 2 adds the one after, and 3 at six seats adds a third.
    /// </summary>
    public char CheckTheEnymyKapatUttar(int Player_ID,int CheckCount)
    {
        char EnymyPlayerKapat = ' ';
        int Enymyplayer_ID = Player_ID;

        List<char> Cards = new List<char>();
        Cards.Add('c');
        Cards.Add('f');
        Cards.Add('k');
        Cards.Add('l');

        if (CheckCount==1 || CheckCount==2 || CheckCount==3)
        {
            // First opponent at seat +1; at four seats, seat 0 checks seat 1.
            Enymyplayer_ID++;
            if (Enymyplayer_ID >= totalPlayear)
            {
                Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
            }
            for (int i = 0; i < Playears[Enymyplayer_ID].HakamUttar.Count; i++)
            {
                if (Playears[Enymyplayer_ID].HakamUttar.ElementAt(i) != ' ')
                {
                    EnymyPlayerKapat = Playears[Enymyplayer_ID].HakamUttar.ElementAt(i);

                    if (Cards.Contains(EnymyPlayerKapat))
                    {
                        Cards.Remove(EnymyPlayerKapat);
                    }
                }
            }
            
        }

        if (CheckCount == 2 || CheckCount == 3)
        {
            // Two further on gives seat +3, the other opponent; at four seats seat 0 now checks
            // seat 3.
            Enymyplayer_ID += 2;
            if (Enymyplayer_ID >= totalPlayear)
            {
                Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
            }

            for (int i = 0; i < Playears[Enymyplayer_ID].HakamUttar.Count; i++)
            {
                if (Playears[Enymyplayer_ID].HakamUttar.ElementAt(i) != ' ')
                {
                    EnymyPlayerKapat = Playears[Enymyplayer_ID].HakamUttar.ElementAt(i);

                    if (Cards.Contains(EnymyPlayerKapat))
                    {
                        Cards.Remove(EnymyPlayerKapat);
                    }
                }
            }
           
        }

        // At six seats the third opponent is at +5, the seat just before this one.
        if (totalPlayear == 6 && CheckCount == 3)
        {
            Enymyplayer_ID += 2;
            if (Enymyplayer_ID >= totalPlayear)
            {
                Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
            }
            for (int i = 0; i < Playears[Enymyplayer_ID].HakamUttar.Count; i++)
            {
                if (Playears[Enymyplayer_ID].HakamUttar.ElementAt(i) != ' ')
                {
                    EnymyPlayerKapat = Playears[Enymyplayer_ID].HakamUttar.ElementAt(i);

                    if (Cards.Contains(EnymyPlayerKapat))
                    {
                        Cards.Remove(EnymyPlayerKapat);
                    }
                }
            }
        }
        print("CheckTheEnymyKapatUttar....................................................................................................................................");
        // The suit letters found in the loops are only used to thin Cards; the returned value
        // comes from CheckMinimumCards and is ' ' when nothing fits.
        EnymyPlayerKapat = CheckMinimumCards(Cards, Player_ID);
        return EnymyPlayerKapat;
    }

    /// <summary>
    /// Returns the partner's KapatUttar, and at six seats falls back to the second partner four
    /// seats on; it returns ' ' when both are unset.
    /// </summary>
    public char CheckKapatPlayer(int Player_ID)
    {
        int player_ID = Player_ID;
        char playerKapat = ' ';

        player_ID = player_ID + 2;
        if (player_ID >= totalPlayear)
        {
            player_ID = player_ID - totalPlayear;
        }
    
        if (Playears[player_ID].KapatUttar != ' ' )
        {
            playerKapat = Playears[player_ID].KapatUttar;
        }

        if (totalPlayear == 6 && playerKapat == ' ')
        {
            player_ID += 2;
            if (player_ID >= totalPlayear)
            {
                player_ID = player_ID - totalPlayear;
            }
        
            if (Playears[player_ID].KapatUttar != ' ')
            {
                playerKapat = Playears[player_ID].KapatUttar;
            }
        }

        return playerKapat;
    }

    /// <summary>
    /// Works like CheckTheEnymyKapatUttar, but reads the single KapatUttar field of every opponent,
    /// at offsets +1, +3 and, at six seats, +5, with no CheckCount limit.
    /// </summary>
    public char CheckTheEnymyKapatPlayear(int Player_ID)
    {
        char EnymyPlayerKapat = ' ';
        int Enymyplayer_ID = Player_ID;
        
        List<char> Cards = new List<char>();
        Cards.Add('c');
        Cards.Add('f');
        Cards.Add('k');
        Cards.Add('l');

        Enymyplayer_ID++;
        if (Enymyplayer_ID >= totalPlayear)
        {
            Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
        }
        if (Playears[Enymyplayer_ID].KapatUttar != ' ')
        {
            // Remove does nothing when that letter is already gone, so two opponents with the same
            // suit are harmless.
            Cards.Remove(Playears[Enymyplayer_ID].KapatUttar);
        }

        Enymyplayer_ID += 2;
        if (Enymyplayer_ID >= totalPlayear)
        {
            Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
        }
        if (Playears[Enymyplayer_ID].KapatUttar != ' ')
        {
            Cards.Remove(Playears[Enymyplayer_ID].KapatUttar);
        }

        if (totalPlayear == 6)
        {
            Enymyplayer_ID += 2;
            if (Enymyplayer_ID >= totalPlayear)
            {
                Enymyplayer_ID = Enymyplayer_ID - totalPlayear;
            }
            if (Playears[Enymyplayer_ID].KapatUttar != ' ')
            {
                Cards.Remove(Playears[Enymyplayer_ID].KapatUttar);
            }
        }
        print("CheckTheEnymyKapatPlayear....................................................................................................................................");
        EnymyPlayerKapat = CheckMinimumCards(Cards, Player_ID);
        return EnymyPlayerKapat;
    }
    /// <summary>
    /// Maps each letter in Cards to the count of that suit in this seat's hand and returns the
    /// letter with the smallest non-zero count. Suits with zero cards are passed over, and so is
    /// the trump suit once HakamPadi is set; the trump suit is found by comparing the letter with
    /// the first character of Hakam's name.
    /// </summary>
    public char CheckMinimumCards(List<char> Cards, int Player_ID)
    {
        char c = ' ';
        Dictionary<char, int> Against = new Dictionary<char, int>();

        for (int i = 0; i < Cards.Count; i++)
        {
            if (Cards.ElementAt(i) == 'c')
            {
                // Add throws on a repeated key, so Cards must not list a letter twice; the callers
                // build it from four distinct letters.
                Against.Add('c', Playears[Player_ID].Chatti.Count);
            }
            else if (Cards.ElementAt(i) == 'f')
            {
                Against.Add('f', Playears[Player_ID].Fali.Count);
            }
            else if (Cards.ElementAt(i) == 'k')
            {
                Against.Add('k', Playears[Player_ID].Kali.Count);
            }
            else if (Cards.ElementAt(i) == 'l')
            {
                Against.Add('l', Playears[Player_ID].Lali.Count);
            }
        }
        // OrderBy is stable, so tied counts keep the c, f, k, l order; with c=0, f=2 and k=2, f is
        // picked ahead of k.
        Dictionary<char, int> sortedDict = Against.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
        print("Short....................................................................................................................................................................................");
        for (int i = 0; i < sortedDict.Keys.Count; i++)
        {
            char key = sortedDict.Keys.ElementAt(i);
            int value = sortedDict[key];
            // An empty suit cannot be led from, so the search falls through to the next-longer
            // suit.
            if (value != 0)
            {
                if (!HakamPadi)
                {
                    c = key;
                    break;
                }
                else
                {
                    if (key != Hakam.name[0])
                    {
                        c = key;
                        break;
                    }
                }
            }
        }
        // This stays ' ' when every remaining suit is empty or is the trump suit.
        return c;
    }
    /// <summary>
    /// Opening card of the first round for this seat; it defers wholly to CheckTheMinimumCard.
    /// </summary>
    public GameObject PickFirstCardOfFirstUttarOfAIPlayer(int PLayer_Id)
    {
        GameObject card = null;
        card = CheckTheMinimumCard(PLayer_Id);
        return card;
    }
    /// <summary>
    /// Tries the suits from shortest to longest and takes the lowest card of the first suit that
    /// gives one, skipping the trump suit while HakamPadi is set. If every suit is passed over,
    /// card keeps the result for the last suit tried, which can be a trump card or null.
    /// </summary>
    public GameObject CheckTheMinimumCard(int PLayer_Id)
    {
        GameObject card=null;
        Dictionary<int, List<GameObject>> Dict = new Dictionary<int, List<GameObject>>
        {
            {0,Playears[PLayer_Id].Chatti},
            {1,Playears[PLayer_Id].Fali},
            {2,Playears[PLayer_Id].Kali},
            {3,Playears[PLayer_Id].Lali}
        };
        // Ties in length keep the order Chatti, Fali, Kali, Lali, because OrderBy is stable.
        Dictionary<int, List<GameObject>> sortedDict = Dict.OrderBy(x => x.Value.Count).ToDictionary(x => x.Key, x => x.Value);
        foreach (int key in sortedDict.Keys)
        {
            List<GameObject> value = sortedDict[key];
            card = PickTheSmallestValueCard(value);
            if (card != null)
            {
                // The first character of a card's name is compared as the suit letter, just as
                // CheckMinimumCards does with keys.
                if (HakamPadi && card.name[0] != Hakam.name[0])
                {
                    break;
                }
                else if (!HakamPadi)
                {
                    break;
                }
            }
        }
        // When no card turns up, a random card is drawn from TotalCards; Random.Range leaves out
        // its upper bound, and an empty TotalCards would make ElementAt throw.
        if (card == null)
        {
            card = Playears[PLayer_Id].TotalCards.ElementAt(UnityEngine.Random.Range(0, Playears[PLayer_Id].TotalCards.Count));
        }
        return card;
    }
    /// <summary>
    /// Lowest card by numeric tag, leaving out tag "9"; a tag must parse as an integer or int.Parse
    /// throws.
    /// </summary>
    public GameObject PickTheSmallestValueCard(List<GameObject> card)
    {
        GameObject minCard = null;
        int count =card.Count;
        // Starting at 15 means tags above 15 are never picked; with <=, the last of equal tags
        // wins, so tags 3, 7, 3 return the second 3.
        int min = 15;
        for (int i = 0; i < count; i++)
        {
            if (card.ElementAt(i).tag != "9")
            {
                if (int.Parse(card.ElementAt(i).tag) <= min)
                {
                    minCard = card.ElementAt(i);
                    min = int.Parse(card.ElementAt(i).tag);
                }
            }
        }
        return minCard;
    }
    /// <summary>
    /// Mirror of PickTheSmallestValueCard: the highest tag other than "9", starting from 0, so
    /// negative tags are never chosen and the last of equal tags wins. It returns null for an empty
    /// list or one holding only "9".
    /// </summary>
    public GameObject PickTheHighestValueCard(List<GameObject> card)
    {
        GameObject maxCard = null;
        int count = card.Count;
        int min = 0;
        for (int i = 0; i < count; i++)
        {
            if (card.ElementAt(i).tag != "9")
            {
                if (int.Parse(card.ElementAt(i).tag) >= min)
                {
                    maxCard = card.ElementAt(i);
                    min = int.Parse(card.ElementAt(i).tag);
                }
            }
        }
        return maxCard;
    }
    /// <summary>
    /// Returns the lowest card whose tag is at least the given value, leaving out 9 and anything
    /// over 15; for tags 4, 10 and 12 with tag 10, the 10 is returned, and with tag 13, null.
    /// </summary>
    public GameObject PickTheHighestValueCardThanMindi(List<GameObject> card,int tag)
    {
        GameObject maxCard = null;
        int count = card.Count;
        int check = 15;
        for (int i = 0; i < count; i++)
        {
            if (int.Parse(card.ElementAt(i).tag) != 9)
            {
                if (int.Parse(card.ElementAt(i).tag) >= tag)
                {
                    if (int.Parse(card.ElementAt(i).tag) <= check)
                    {
                        maxCard = card.ElementAt(i);
                        check = int.Parse(card.ElementAt(i).tag);
                    }
                }
            }
        }
        return maxCard;
    }
    /// <summary>
    /// Starts the turn animation for this seat, then picks a card from the suits whose length
    /// equals the target found by CheckTheCards, other than the partner's suit it skipped.
    /// </summary>
    public GameObject PickCardToSetKatteHakam(int Playear_Id)
    {
        // Play with layer -1 and time 0 restarts the seat's turn state from the beginning; the
        // state name is looked up by seat index, so each array needs an entry for every seat.
        if (totalPlayear == 6)
        {
            TimeForHukam.GetComponent<Animator>().enabled = true;
            TimeForHukam.GetComponent<Animator>().Play(TimeforHukam6[Playear_Id],-1,0.0f);
        }
        else
        {
            TimeForHukam.GetComponent<Animator>().enabled = true;
            TimeForHukam.GetComponent<Animator>().Play(TimeforHukam4[Playear_Id], -1, 0.0f);
        }
            
        GameObject hakamCard = null;
        List<List<GameObject>> Allcards = new List<List<GameObject>>();
        // Records which seat is choosing the trump, for use elsewhere in the class.
        Katte_Hakam_player_id = Playear_Id;

        int checkCount = CheckTheCards(Playear_Id);
        // The partner's suit that CheckTheCards skips below 5 cards is skipped here too.
        char kapat = checkCount < 5 ? CheckKapatPlayer(Playear_Id) : ' ';
        // Every suit whose length equals the target is a candidate; with c=4, f=4, k=3 and l=2 and
        // the partner's suit c, only Fali is gathered.
        if(Playears[Playear_Id].Chatti.Count== checkCount && kapat != 'c')
        {
            Allcards.Add(Playears[Playear_Id].Chatti);
        }
        if (Playears[Playear_Id].Fali.Count == checkCount && kapat != 'f')
        {
            Allcards.Add(Playears[Playear_Id].Fali);
        }
        if (Playears[Playear_Id].Kali.Count == checkCount && kapat != 'k')
        {
            Allcards.Add(Playears[Playear_Id].Kali);
        }
        if (Playears[Playear_Id].Lali.Count == checkCount && kapat != 'l')
        {
            Allcards.Add(Playears[Playear_Id].Lali);
        }

        // CheckMindi reads the first list without checking, so at least one suit must be gathered.
        hakamCard = CheckMindi(Allcards);
        return hakamCard;
    }
    /// <summary>
    /// Returns the length of this seat's longest suit, counted for trump choice. A suit of five or
    /// more is taken at once; below five, the partner's KapatUttar suit is skipped and the
    /// next-longest is used. It returns 0 only when no suit is left after that skip.
    /// </summary>
    public int CheckTheCards(int Playear_Id)
    {
        Dictionary<char, int> Against = new Dictionary<char, int>();
        int smallTotalcards =0;
        Against.Add('c', Playears[Playear_Id].Chatti.Count);
        Against.Add('f', Playears[Playear_Id].Fali.Count);
        Against.Add('k', Playears[Playear_Id].Kali.Count);
        Against.Add('l', Playears[Playear_Id].Lali.Count);
        

        // Sorted longest first, so the first entry of 5 or more ends the search and shorter suits
        // never get a look.
        Dictionary<char, int> sortedDict = Against.OrderByDescending(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
       


        for (int i = 0; i < sortedDict.Keys.Count; i++)
        {
            char key = sortedDict.Keys.ElementAt(i);
            int value = sortedDict[key];
            // CheckKapatPlayer gives the same answer on every pass; it is called inside the loop
            // only when a suit under five is reached.
            if (value < 5)
            {
                char kapat = CheckKapatPlayer(Playear_Id);
                if (key == kapat)
                {
                    continue;
                }
                else
                {
                    smallTotalcards = value;
                    break;
                }
            }
            else
            {
                smallTotalcards = value;
                break;
            }
        }

        return smallTotalcards;
    }
    /// <summary>
    /// Picks the card to name as trump from one to three equal-length suits. With one suit it takes
    /// the card tagged "9" if there is one, otherwise the lowest card; with two or three it sorts
    /// each suit and leaves the choice to CompairCards. An empty outer list throws at ElementAt(0).
    /// </summary>
    public GameObject CheckMindi(List<List<GameObject>> card)
    {
        GameObject hakamCard = null;
        int count = card.ElementAt(0).Count;
        if (card.Count == 1)
        {
            List<GameObject> a=new List<GameObject>();
            a = card.ElementAt(0);
            a=CardSort(a);
          

            // The loop does not break, so if more than one card has tag "9", the last one found is
            // kept.
            for (int i = 0; i < a.Count; i++)
            {
                if (card.ElementAt(0).ElementAt(i).tag == "9")
                {
                    hakamCard = card.ElementAt(0).ElementAt(i);
                }
            }
            if(hakamCard==null)
            {
                hakamCard =PickTheSmallestValueCard(a);
            }
        }
        else if (card.Count == 2)
        {
            List<GameObject> f = new List<GameObject>();
            List<GameObject> s = new List<GameObject>();
            f = card.ElementAt(0);
            s= card.ElementAt(1);
            f = CardSort(f);
            s = CardSort(s);
            // The count is passed so that CompairCards knows the third list is null.
            hakamCard =CompairCards(card.Count,f,s,null);
        }
        else
        {
            List<GameObject> f = new List<GameObject>();
            List<GameObject> s = new List<GameObject>();
            List<GameObject> t = new List<GameObject>();
            f = card.ElementAt(0);
            s = card.ElementAt(1);
            t = card.ElementAt(2);
            f = CardSort(f);
            s = CardSort(s);
            t = CardSort(t);
            // Four tied suits also land here, and only the first three are passed on.
            hakamCard = CompairCards(card.Count, f, s,t);

        }
        
        return hakamCard;
    }
}
