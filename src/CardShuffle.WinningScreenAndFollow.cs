/*
 * Ends a round by showing the result screen, and helps a computer player choose a card during a
 * trick. ShowWinningStatus compares the two teams' mindi and hand totals. It then fills the four-
 * or six-player layout of WinningScreen with avatars and per-suit counts, and saves a win and
 * coins only when team 0 wins. It also starts a coroutine that spins images until
 * AllowToRotateWinningPlayer is cleared. For a card choice, PickSecoundCardOfAnyUttar uses
 * CheckTheCardCount and CompairTheResultCardOfCardsInRunningUttar to find the card now winning the
 * trick, then hands off to a picker for that position. The fields team, Playears,
 * CardsInRunningUttar, TotalRunningCards, HakamPadi, Hakam and HighestIndex carry state between
 * these methods and the rest of the class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class CardShuffle : MonoBehaviour
{
    public void ShowWinningStatus()//judges which team is winning
    {
        // Records in BackBtnEvent that the result screen is the open view, before any of the
        // screen is filled in.
        BackBtnEvent = "WinningScreenOpen";
        // Any player count other than 4 falls to the six-player layout in the else branch.
        if (totalPlayear == 4)
        {
            // Child 0 of WinningScreen holds the four-player layout and child 1 the six-player
            // one, and only one of them is shown.
            WinningScreen.transform.GetChild(0).gameObject.SetActive(true);
            WinningScreen.transform.GetChild(1).gameObject.SetActive(false);
            // && binds tighter than ||, so team 0 loses when it has fewer mindis, or equal mindis
            // and fewer hands. Example: 2 mindis each, with 5 hands against 8, comes here. A full
            // tie of mindis and hands goes to the else branch and counts as a team 0 win.
            if (team[0].TotalMindi < team[1].TotalMindi || team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand)
            {
                // Slots 2 and 3 show the winning side. Team 1 wins here, so they get Players4[0]
                // and Players4[2], while the local player's sprite and Players4[1] go to the loser
                // slots 4 and 5.
                WinningScreen.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>().sprite = Players4[0].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Image>().sprite = Players4[2].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().sprite = MySprite;
                WinningScreen.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Image>().sprite = Players4[1].GetComponent<Image>().sprite;
                WinningTamText.text = "Total Hands = " + team[1].TotalHand + "\nTotal Mindis = " + team[1].TotalMindi;
                LosingTamText.text = "Total Hands = " + team[0].TotalHand + "\nTotal Mindis = " + team[0].TotalMindi;
                // Child 4 of WinningScreen lists the winner's per-suit mindi counts and child 5
                // the loser's, in Chatti, Kali, Fali, Lali order.
                WinningScreen.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
            }
            else
            {
                // Team 0 wins here, so the local player's sprite and Players4[1] move into the
                // winner slots 2 and 3.
                WinningScreen.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>().sprite = MySprite;
                WinningScreen.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Image>().sprite = Players4[1].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().sprite = Players4[0].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Image>().sprite = Players4[2].GetComponent<Image>().sprite;
                WinningTamText.text = "Total Hands = " + team[0].TotalHand + "\nTotal Mindis = " + team[0].TotalMindi;
                LosingTamText.text = "Total Hands = " + team[1].TotalHand + "\nTotal Mindis = " + team[1].TotalMindi;
                // Only a team 0 win changes the saved win count and coins; a loss leaves both
                // alone. The payout is twice SelectedTable, so a table of 500 adds 1000 coins, and
                // both values are written to PlayerPrefs straight away.
                TotalGameWon++;
                PlayerPrefs.SetInt("TotalGameWon", TotalGameWon);
                PlayerCoin = PlayerCoin + (SelectedTable * 2);
                PlayerPrefs.SetInt("Coins", PlayerCoin);
                WinningScreen.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
            }
            // The argument tells the coroutine which layout's images to spin.
            StartCoroutine(StartRotateTHeWinningPlayerAnimation(4));
        }
        else
        {
            // Shows the six-player layout under child 1 and hides the four-player one.
            WinningScreen.transform.GetChild(1).gameObject.SetActive(true);
            WinningScreen.transform.GetChild(0).gameObject.SetActive(false);
            // Same test as the four-player branch: fewer mindis, or equal mindis and fewer hands,
            // means team 0 lost.
            if (team[0].TotalMindi < team[1].TotalMindi || team[0].TotalMindi == team[1].TotalMindi && team[0].TotalHand < team[1].TotalHand)
            {
                // In the six-player layout the winner slots are children 3 to 5 of child 1 and the
                // loser slots 6 to 8. Team 1 is Players6[0], [2] and [4].
                WinningScreen.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<Image>().sprite = Players6[0].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Image>().sprite = Players6[2].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Image>().sprite = Players6[4].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Image>().sprite = MySprite;
                WinningScreen.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Image>().sprite = Players6[1].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(8).GetChild(0).GetComponent<Image>().sprite = Players6[3].GetComponent<Image>().sprite;
                WinningTamText.text = "Total Hands = " + team[1].TotalHand + "\nTotal Mindis = " + team[1].TotalMindi;
                LosingTamText.text = "Total Hands = " + team[0].TotalHand + "\nTotal Mindis = " + team[0].TotalMindi;
                WinningScreen.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
            }
            else
            {
                // Team 0, which is the local player with Players6[1] and Players6[3], takes the
                // winner slots.
                WinningScreen.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<Image>().sprite = MySprite;
                WinningScreen.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Image>().sprite = Players6[1].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Image>().sprite = Players6[3].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Image>().sprite = Players6[0].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Image>().sprite = Players6[2].GetComponent<Image>().sprite;
                WinningScreen.transform.GetChild(1).GetChild(8).GetChild(0).GetComponent<Image>().sprite = Players6[4].GetComponent<Image>().sprite;
                WinningTamText.text = "Total Hands = " + team[0].TotalHand + "\nTotal Mindis = " + team[0].TotalMindi;
                LosingTamText.text = "Total Hands = " + team[1].TotalHand + "\nTotal Mindis = " + team[1].TotalMindi;
                // Same reward as the four-player win: TotalGameWon goes up by one and
                // SelectedTable * 2 coins are added, and both are saved.
                TotalGameWon++;
                PlayerPrefs.SetInt("TotalGameWon", TotalGameWon);
                PlayerCoin = PlayerCoin + (SelectedTable * 2);
                PlayerPrefs.SetInt("Coins", PlayerCoin);
                WinningScreen.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                WinningScreen.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                WinningScreen.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
            }
            StartCoroutine(StartRotateTHeWinningPlayerAnimation(6));
        }
        if (Sound == 1)//if sound is on then
        {
            WinningSound.Play();
        }
        // Enables the Animator and restarts the clip from normalized time 0 on layer -1, so the
        // screen animates from the start even if the clip has played before.
        WinningScreen.GetComponent<Animator>().enabled = true;
        WinningScreen.GetComponent<Animator>().Play("WinningScreenAnimation", -1, 0f);
    }

    /// <summary>
    /// Spins images on the result screen for as long as AllowToRotateWinningPlayer stays true. An n
    /// of 4 turns two images under child 0 and an n of 6 turns three under child 1. Any other n
    /// sets the flag and ends at once.
    /// </summary>
    IEnumerator StartRotateTHeWinningPlayerAnimation(int n)
    {
        // Setting the flag lets the loops below run; only a write of false to it from elsewhere
        // ends them.
        AllowToRotateWinningPlayer = true;
        if (n == 4)
        {
            while (AllowToRotateWinningPlayer)
            {
                // Each step waits at least 0.01 s. Unity resumes coroutines on frame boundaries,
                // so a step runs at most about once per frame.
                yield return new WaitForSeconds(0.01f);
                // The angle step is scaled by Time.deltaTime, which gives about 200 degrees per
                // second when one step runs each frame. A negative z turns clockwise, and the next
                // image turns the other way.
                WinningScreen.transform.GetChild(0).GetChild(0).GetComponent<Image>().transform.Rotate(0, 0, -200 * (Time.deltaTime));
                WinningScreen.transform.GetChild(0).GetChild(1).GetComponent<Image>().transform.Rotate(0, 0, 200 * Time.deltaTime);
            }
        }
        if (n == 6)
        {
            while (AllowToRotateWinningPlayer)
            {
                yield return new WaitForSeconds(0.01f);
                // Three images here with alternating directions: the first and third turn
                // clockwise and the second counter-clockwise.
                WinningScreen.transform.GetChild(1).GetChild(0).GetComponent<Image>().transform.Rotate(0, 0, -200 * (Time.deltaTime));
                WinningScreen.transform.GetChild(1).GetChild(1).GetComponent<Image>().transform.Rotate(0, 0, 200 * Time.deltaTime);
                WinningScreen.transform.GetChild(1).GetChild(2).GetComponent<Image>().transform.Rotate(0, 0, -200 * Time.deltaTime);
            }
        }
    }

    public void ShowMindiCount()//to display current mindi count
    {
        // The in-game sockets use Kali, Chatti, Lali, Fali order for children 0 to 3, which is not
        // the result screen's order. Team 0 fills PlayerSocket and team 1 fills EnemySocket.
        PlayerSocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
        PlayerSocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
        PlayerSocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
        PlayerSocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
        EnemySocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
        EnemySocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
        EnemySocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
        EnemySocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
    }

    /// <summary>
    /// Chooses a computer player's card in suit c when someone else has already played to the
    /// trick. With one card in that suit there is no choice. Otherwise it finds the card now
    /// winning the trick and passes it, with c and the player, to a picker chosen by trick position
    /// and by HakamPadi.
    /// </summary>
    public GameObject PickSecoundCardOfAnyUttar(char c, int Player_ID)
    {
        GameObject PickedCard = null;
        // A count of 0 is not special-cased, so it takes the multi-card path below.
        int CardCount = CheckTheCardCount(c, Player_ID);
        if (CardCount == 1)
        {
            // With a single card in the suit, the smallest is that card, so it is returned.
            PickedCard = PickTheSmallestCardFromAnyUttar(c, Player_ID);
        }
        else
        {
            GameObject TempCard = null;
            if (totalPlayear == 6)
            {

                // TotalRunningCards is the number of cards already played to the trick, so 1 means
                // this player plays second.
                if (TotalRunningCards == 1)
                {
                    // With one card played there is nothing to compare, so that card is the one to
                    // beat.
                    TempCard = CardsInRunningUttar.ElementAt(0);
                    if (HakamPadi != true)
                    {
                        PickedCard = PicktheSecoundCardBeforeHakam(c, Player_ID, TempCard);

                    }
                    else
                    {
                        PickedCard = PicktheSecoundCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
                else if (TotalRunningCards == 2)
                {
                    // From two played cards on, the current trick winner is worked out, and this
                    // also updates HighestIndex.
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        PickedCard = PickTheThirdCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheThirdCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
                else if (TotalRunningCards == 3)
                {
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        PickedCard = PickTheForthCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheForthCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
                else if (TotalRunningCards == 4)
                {
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        PickedCard = PickTheFifthCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheFifthCardAfterHakam(c, Player_ID, TempCard);
                    }

                }
                else if (TotalRunningCards == 5)
                {
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        PickedCard = PickTheSixthCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheSixthCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
            }
            else
            {
                // Four-player game: only 1 to 3 running cards are handled here.
                if (TotalRunningCards == 1)
                {
                    TempCard = CardsInRunningUttar.ElementAt(0);
                    if (HakamPadi != true)
                    {
                        PickedCard = PicktheSecoundCardBeforeHakam(c, Player_ID, TempCard);

                    }
                    else
                    {
                        PickedCard = PicktheSecoundCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
                else if (TotalRunningCards == 2)
                {
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        // The four-player third seat uses the Fifth pickers and the fourth seat
                        // the Sixth ones, the same helpers the six-player game uses for its last
                        // two seats.
                        PickedCard = PickTheFifthCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheFifthCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
                else if (TotalRunningCards == 3)
                {
                    TempCard = CompairTheResultCardOfCardsInRunningUttar(CardsInRunningUttar, Player_ID);
                    if (HakamPadi != true)
                    {
                        PickedCard = PickTheSixthCardBeforeHakam(c, Player_ID, TempCard);
                    }
                    else
                    {
                        PickedCard = PickTheSixthCardAfterHakam(c, Player_ID, TempCard);
                    }
                }
            }
        }
        // Stays null when no branch matched, for example a TotalRunningCards of 0, or 4 or more in
        // a four-player game.
        return PickedCard;
    }

    /// <summary>
    /// Returns the number of cards the player holds in one suit: 'c' is Chatti, 'f' Fali and 'k'
    /// Kali, and any other char falls to Lali.
    /// </summary>
    public int CheckTheCardCount(char c, int Player_ID)
    {
        int Cardcount = 0;
        if (c == 'c')
        {
            Cardcount = Playears[Player_ID].Chatti.Count;
        }
        else if (c == 'f')
        {
            Cardcount = Playears[Player_ID].Fali.Count;
        }
        else if (c == 'k')
        {
            Cardcount = Playears[Player_ID].Kali.Count;
        }
        else
        {
            Cardcount = Playears[Player_ID].Lali.Count;
        }
        return Cardcount;
    }

    /// <summary>
    /// Returns the card that PickTheHighestValueCard gives for suit c. When that helper returns
    /// null, a random card of the same suit is taken instead. The char-to-suit mapping matches
    /// CheckTheCardCount.
    /// </summary>
    public GameObject PickTheHighestCardFromAnyUttar(char c, int Player_ID)
    {
        GameObject PickedCard = null;
        if (c == 'c')
        {
            PickedCard = PickTheHighestValueCard(Playears[Player_ID].Chatti);
            if (PickedCard == null)
            {
                // The int overload of Random.Range excludes its upper bound, so the index runs
                // from 0 to Count-1. With one card it is always 0.
                PickedCard = (Playears[Player_ID].Chatti.ElementAt(Random.Range(0, Playears[Player_ID].Chatti.Count)));
            }
        }
        else if (c == 'f')
        {
            PickedCard = PickTheHighestValueCard(Playears[Player_ID].Fali);
            if (PickedCard == null)
            {
                PickedCard = (Playears[Player_ID].Fali.ElementAt(Random.Range(0, Playears[Player_ID].Fali.Count)));
            }
        }
        else if (c == 'k')
        {
            PickedCard = PickTheHighestValueCard(Playears[Player_ID].Kali);
            if (PickedCard == null)
            {
                PickedCard = (Playears[Player_ID].Kali.ElementAt(Random.Range(0, Playears[Player_ID].Kali.Count)));
            }
        }
        else
        {
            PickedCard = PickTheHighestValueCard(Playears[Player_ID].Lali);
            if (PickedCard == null)
            {
                PickedCard = (Playears[Player_ID].Lali.ElementAt(Random.Range(0, Playears[Player_ID].Lali.Count)));
            }
        }
        return PickedCard;
    }

    /// <summary>
    /// Passes the suit list and tag to PickTheHighestValueCardThanMindi with no fallback, so
    /// whatever that helper returns is handed back unchanged.
    /// </summary>
    public GameObject PickTheHighestCardthanMindi(char c, int Player_ID, int tag)
    {
        GameObject PickedCard = null;
        if (c == 'c')
        {
            PickedCard = PickTheHighestValueCardThanMindi(Playears[Player_ID].Chatti, tag);
        }
        else if (c == 'f')
        {
            PickedCard = PickTheHighestValueCardThanMindi(Playears[Player_ID].Fali, tag);
        }
        else if (c == 'k')
        {
            PickedCard = PickTheHighestValueCardThanMindi(Playears[Player_ID].Kali, tag);
        }
        else
        {
            PickedCard = PickTheHighestValueCardThanMindi(Playears[Player_ID].Lali, tag);
        }
        return PickedCard;
    }

    /// <summary>
    /// Finds the card currently winning the trick in Cards and stores its position in the shared
    /// HighestIndex field. Tags are parsed as ints to rank cards, so every tag must be numeric or
    /// Int32.Parse throws.
    /// </summary>
    public GameObject CompairTheResultCardOfCardsInRunningUttar(List<GameObject> Cards, int Player_ID)
    {
        GameObject CompairTheResultCard = null;
        int HighestValue;
        // A single card wins by default, and this early return leaves HighestIndex unchanged.
        if (Cards.Count == 1)
        {
            HighestValue = 0;
            CompairTheResultCard = Cards.ElementAt(0);
            return CompairTheResultCard;
        }
        else
        {
            HighestValue = 0;
            int Ens, n, Count;
            Count = Cards.Count;
            List<int> HakamPadiIndex = new List<int>();
            int HakamCardCount = 0;
            // While HakamPadi is false, suit is ignored and the highest tag among all cards wins.
            // Because the test is >=, a tie goes to the later card, so tags 5, 9, 9 give index 2.
            if (HakamPadi != true)
            {
                //compair Card tag to get highest Card
                for (Ens = 0; Ens < Count; Ens++)
                {
                    if (System.Int32.Parse(Cards.ElementAt(Ens).tag) >= HighestValue)
                    {
                        HighestValue = System.Int32.Parse(Cards.ElementAt(Ens).tag);
                        CompairTheResultCard = Cards.ElementAt(Ens);
                        HighestIndex = Ens;
                    }
                }

                return CompairTheResultCard;
            }
            else
            {
                // A card whose name starts with the same character as Hakam's name counts as a
                // Hakam card. HighestIndex ends on the last such card found.
                for (n = 0; n < Count; n++)//Detail of Hakam Card
                {
                    if (Cards.ElementAt(n).name[0] == Hakam.name[0])
                    {
                        HakamPadiIndex.Add(n);
                        HighestIndex = n;
                    }
                }
                if (HakamPadiIndex.Count != 0)//if Hakam Card found
                {
                    // A lone Hakam card wins whatever its tag, and the loop above has already
                    // pointed HighestIndex at it.
                    if (HakamPadiIndex.Count == 1)// In Hakam Padi Index only one card found
                    {
                        CompairTheResultCard = Cards.ElementAt(HakamPadiIndex.ElementAt(0));
                        return CompairTheResultCard;
                    }
                    else // if Eg: Clover Hakam and two Clover card in uttar then
                    {
                        // Among several Hakam cards the highest tag wins, and a tie goes to the
                        // later card.
                        for (Ens = 0; Ens < Count; Ens++)
                        {
                            if (Cards.ElementAt(Ens).name.StartsWith(Hakam.name[0].ToString()) && System.Int32.Parse(Cards.ElementAt(Ens).tag) >= HighestValue)
                            {
                                HighestValue = System.Int32.Parse(Cards.ElementAt(Ens).tag);
                                HakamCardCount++;//then we increase HakamCardCount
                                CompairTheResultCard = Cards.ElementAt(Ens);
                                HighestIndex = Ens;
                            }
                        }
                        return CompairTheResultCard;
                    }
                }
                else
                {
                    //if no hakam card is found then take the highest card of the leading suit
                    for (n = 0; n < Count; n++)
                    {
                        // The lead suit is the first character of the first card's name, and cards
                        // of other suits never win here. Example: tags 5, 9, 7 where the 9 is
                        // another suit give the 7, at index 2.
                        if (Cards.ElementAt(n).name.StartsWith(Cards.ElementAt(0).name[0].ToString()) && System.Int32.Parse(Cards.ElementAt(n).tag) >= HighestValue)
                        {
                            HighestValue = System.Int32.Parse(Cards.ElementAt(n).tag);
                            CompairTheResultCard = Cards.ElementAt(n);
                            HighestIndex = n;
                        }
                    }
                    return CompairTheResultCard;
                }

            }
        }
    }
}
