/*
 * Runs the end-of-match screen and the handling of each played card for a networked player object.
 * RpcShowWinningScreen acts only on the local player's copy. On a win it raises the saved win
 * count and coins and reports the coins back through a command. It then fills the result panel
 * with seat portraits and both teams' ChattiMindi, KaliMindi, FaliMindi and LaliMindi counts, and
 * starts DelayForSocketAnimation to run the result animations a second later. otherPLayer handles
 * one played card: RemoveCard drops it from the hand lists, it is animated by seat tag, and then
 * either NetworkRunningPlayearId moves to the highest card's seat once every seat has played, or
 * the next seat in lobbySlots gets its colliders and table image set up.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Called on the server and run on every client's copy of this player object, so the
    /// isLocalPlayer check below is what limits the panel update to one object per client.
    /// </summary>
    [ClientRpc]
    public void RpcShowWinningScreen()
    {
        // Every client holds a copy of each player object; only the copy owned by this client
        // fills in the panel and changes this device's saved coins and win count.
        if (isLocalPlayer)
        {
            // The result panel must already be active in the scene under this exact name.
            // GameObject.Find returns null otherwise, and the .gameObject access throws before
            // anything is written.
            GameObject GameResultPannel = GameObject.Find("WinningScreen(Clone)").gameObject;
            // The four-seat layout uses the panel's child 0 for portraits. Any other TotalPlayer
            // value takes the else branch, which uses child 1 and reads five other lobby slots.
            if (ExampleGameSession.instance.TotalPlayer == 4)
            {
                for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                {
                    // The loop and break act as a range check: the body runs once if playerIndex
                    // lies in 0..TotalPlayer-1 and not at all otherwise.
                    if (playerIndex == i)
                    {
                        // The win and loss branches differ only in which portrait slots and which
                        // stat column each seat and team lands in. The two coin and win-count
                        // updates happen only on a win.
                        if (MyTeamWin)
                        {
                            // The saved value is reloaded before incrementing, so the session
                            // field always ends up equal to what was written back to PlayerPrefs.
                            ExampleGameSession.instance.TotalGameWon = PlayerPrefs.GetInt("TotalGameWon", 0);
                            ExampleGameSession.instance.TotalGameWon++;
                            PlayerPrefs.SetInt("TotalGameWon", ExampleGameSession.instance.TotalGameWon);

                            // The prize is twice TablePrice, added to the saved balance with a
                            // default of 5000 when none exists. For example, a first win at a
                            // table price of 100 gives 5000 + 200 = 5200 coins. A loss does not
                            // touch the balance in this method.
                            ExampleGameSession.instance.PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
                            ExampleGameSession.instance.PlayerCoin += (ExampleGameSession.instance.TablePrice * 2);
                            PlayerPrefs.SetInt("Coins", ExampleGameSession.instance.PlayerCoin);
                            // Sends the new balance through the command path so the server-side
                            // copy of this player matches what was saved locally.
                            CallCmdSetPLayerCoin(ExampleGameSession.instance.PlayerCoin);
                            // Outcome 0 selects the YouWon sprite. The coroutine waits one second
                            // before touching the scene, so the portraits below are set first.
                            StartCoroutine(DelayForSocketAnimation(0));
                            // On a win the local portrait goes to slot 2. The seat two places on
                            // goes to slot 3, and the seats one and three places on go to slots 4
                            // and 5.
                            GameResultPannel.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>().sprite = Player_Image;

                            // Walks the seats after playerIndex in order. Reaching TotalPlayer is
                            // mapped by parity: with four seats, 4 is even and becomes 0. For
                            // example, playerIndex 2 visits seats 3, then 0, then 1.
                            int Player_ID = playerIndex + 1;
                            // Player_ID only ever reaches TotalPlayer exactly here, because it
                            // starts at most one past the last index and is reset whenever it hits
                            // the limit.
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            // The as cast yields null if the slot holds another type, and reading
                            // Player_Image on that null throws.
                            ExamplePlayerScript player = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().sprite = player.Player_Image;
                            // Each step repeats the same advance-and-wrap, so the next slot is
                            // always the following seat in lobbySlots order.
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player2 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // The seat two places on sits next to the local player's slot, so both
                            // seats with the same parity share one group of slots.
                            GameResultPannel.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Image>().sprite = player2.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player3 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Image>().sprite = player3.Player_Image;

                            // On a win, column 4 and the text at child 6 get team[0]; column 5 and
                            // child 7 get team[1]. The loss branch swaps them.
                            GameResultPannel.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();

                            GameResultPannel.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
                            // The summary text joins TotalHand and TotalMindi on two lines with a
                            // newline.
                            GameResultPannel.transform.GetChild(6).GetComponent<Text>().text = "Total Hands = " + team[0].TotalHand + "\n" + "Total Mindis = " + team[0].TotalMindi;
                            GameResultPannel.transform.GetChild(7).GetComponent<Text>().text = "Total Hands = " + team[1].TotalHand + "\n" + "Total Mindis = " + team[1].TotalMindi;
                        }
                        else
                        {
                            // Any outcome other than 0 shows the YouLose sprite in
                            // DelayForSocketAnimation.
                            StartCoroutine(DelayForSocketAnimation(1));
                            // On a loss the local portrait goes to slot 4 and the seat two places
                            // on to slot 5. The seats one and three places on fill slots 2 and 3,
                            // mirroring the win layout.
                            GameResultPannel.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().sprite = Player_Image;

                            // Uses the same seat walk as the win branch; only the destination
                            // slots differ.
                            int Player_ID = playerIndex + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // The first seat after this one goes to slot 2, which on a win held
                            // the local portrait.
                            GameResultPannel.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Image>().sprite = player.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player2 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(0).GetChild(5).GetChild(0).GetComponent<Image>().sprite = player2.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player3 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(0).GetChild(3).GetChild(0).GetComponent<Image>().sprite = player3.Player_Image;

                            // Columns are swapped relative to a win: team[1] fills column 4 and
                            // team[0] fills column 5.
                            GameResultPannel.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();

                            GameResultPannel.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
                            // Child 6 always pairs with column 4's team and child 7 with column
                            // 5's, so the totals follow the same swap.
                            GameResultPannel.transform.GetChild(6).GetComponent<Text>().text = "Total Hands = " + team[1].TotalHand + "\n" + "Total Mindis = " + team[1].TotalMindi;
                            GameResultPannel.transform.GetChild(7).GetComponent<Text>().text = "Total Hands = " + team[0].TotalHand + "\n" + "Total Mindis = " + team[0].TotalMindi;
                        }
                        break;
                    }
                }
            }
            else
            {
                // This branch covers every TotalPlayer other than 4 and reads slots for the local
                // seat plus five others. It therefore needs at least six entries in lobbySlots.
                for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                {
                    if (playerIndex == i)
                    {
                        // The win bookkeeping is identical to the four-seat branch: the saved win
                        // count goes up by one and twice TablePrice is added to coins.
                        if (MyTeamWin)
                        {
                            ExampleGameSession.instance.TotalGameWon = PlayerPrefs.GetInt("TotalGameWon", 0);
                            ExampleGameSession.instance.TotalGameWon++;
                            PlayerPrefs.SetInt("TotalGameWon", ExampleGameSession.instance.TotalGameWon);

                            // The balance is again read from PlayerPrefs with a 5000 default
                            // before the prize is added and saved.
                            ExampleGameSession.instance.PlayerCoin = PlayerPrefs.GetInt("Coins", 5000);
                            ExampleGameSession.instance.PlayerCoin += (ExampleGameSession.instance.TablePrice * 2);
                            PlayerPrefs.SetInt("Coins", ExampleGameSession.instance.PlayerCoin);
                            CallCmdSetPLayerCoin(ExampleGameSession.instance.PlayerCoin);

                            StartCoroutine(DelayForSocketAnimation(0));
                            // On a win the seats with the same parity as the local one (offsets 0,
                            // 2 and 4) go to slots 3, 4 and 5. Offsets 1, 3 and 5 go to slots 6, 7
                            // and 8.
                            GameResultPannel.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<Image>().sprite = Player_Image;

                            // With six seats, 6 is even and wraps to 0. For example, playerIndex 4
                            // visits seats 5, 0, 1, 2 and 3 in that order.
                            int Player_ID = playerIndex + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 1 lands in slot 6, the first of the three slots not holding
                            // the local player's group on a win.
                            GameResultPannel.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Image>().sprite = player.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player2 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 2 joins the local player's group in slot 4.
                            GameResultPannel.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Image>().sprite = player2.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player3 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 3 lands in slot 7.
                            GameResultPannel.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Image>().sprite = player3.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player4 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 4 completes the local player's group in slot 5.
                            GameResultPannel.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Image>().sprite = player4.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player5 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 5, the seat just before this one, fills the last slot, 8.
                            GameResultPannel.transform.GetChild(1).GetChild(8).GetChild(0).GetComponent<Image>().sprite = player5.Player_Image;

                            // Stat columns follow the same rule as four seats: on a win team[0]
                            // goes to column 4 and team[1] to column 5.
                            GameResultPannel.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();

                            GameResultPannel.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
                            GameResultPannel.transform.GetChild(6).GetComponent<Text>().text = "Total Hands = " + team[0].TotalHand + "\n" + "Total Mindis = " + team[0].TotalMindi;
                            GameResultPannel.transform.GetChild(7).GetComponent<Text>().text = "Total Hands = " + team[1].TotalHand + "\n" + "Total Mindis = " + team[1].TotalMindi;
                        }
                        else
                        {
                            // The loss layout puts offsets 0, 2 and 4 in slots 6, 7 and 8, and
                            // offsets 1, 3 and 5 in slots 3, 4 and 5.
                            StartCoroutine(DelayForSocketAnimation(1));
                            // The local portrait takes slot 6, the position that offset 1 takes on
                            // a win.
                            GameResultPannel.transform.GetChild(1).GetChild(6).GetChild(0).GetComponent<Image>().sprite = Player_Image;
                            int Player_ID = playerIndex + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            // Offset 1 takes slot 3, which held the local portrait on a win.
                            GameResultPannel.transform.GetChild(1).GetChild(3).GetChild(0).GetComponent<Image>().sprite = player.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player2 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(1).GetChild(7).GetChild(0).GetComponent<Image>().sprite = player2.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player3 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(1).GetChild(4).GetChild(0).GetComponent<Image>().sprite = player3.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player4 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(1).GetChild(8).GetChild(0).GetComponent<Image>().sprite = player4.Player_Image;
                            Player_ID = Player_ID + 1;
                            if (Player_ID >= ExampleGameSession.instance.TotalPlayer)
                            {
                                if (Player_ID % 2 == 0)
                                    Player_ID = 0;
                                else
                                    Player_ID = 1;
                            }
                            ExamplePlayerScript player5 = networkManager.lobbySlots[Player_ID] as ExamplePlayerScript;
                            GameResultPannel.transform.GetChild(1).GetChild(5).GetChild(0).GetComponent<Image>().sprite = player5.Player_Image;

                            // On a loss team[1] fills column 4 and child 6, and team[0] fills
                            // column 5 and child 7.
                            GameResultPannel.transform.GetChild(4).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(4).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();

                            GameResultPannel.transform.GetChild(5).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
                            GameResultPannel.transform.GetChild(5).GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
                            GameResultPannel.transform.GetChild(6).GetComponent<Text>().text = "Total Hands = " + team[1].TotalHand + "\n" + "Total Mindis = " + team[1].TotalMindi;
                            GameResultPannel.transform.GetChild(7).GetComponent<Text>().text = "Total Hands = " + team[0].TotalHand + "\n" + "Total Mindis = " + team[0].TotalMindi;
                        }
                        break;
                    }
                }
            }
            // Only the host's local player wires the play-again button, and only once the session
            // has reached GameOver.
            if (isServer)
            {
                if (ExampleGameSession.instance.gameState == GameState.GameOver)
                {
                    // Clearing first keeps a repeated RPC from stacking several CallCmdPlayAgain
                    // listeners, which would otherwise fire once per stacked listener on a single
                    // click.
                    GameResultPannel.transform.GetChild(3).gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
                    GameResultPannel.transform.GetChild(3).gameObject.GetComponent<Button>().onClick.AddListener(CallCmdPlayAgain);
                }
            }
        }
    }
    /// <summary>
    /// Plays the result animations one second after the panel is filled. Outcome 0 uses YouWon and
    /// any other value uses YouLose. Apart from that sprite both branches run the same steps.
    /// </summary>
    IEnumerator DelayForSocketAnimation(int outcome)
    {
        // The scene objects below are looked up only after this wait, so they must exist and be
        // active once the second has passed, not when the coroutine starts.
        yield return new WaitForSeconds(1f);

        // The MindiCoat object's exit animation plays only while this player's MindiCoat flag is
        // set.
        if (MindiCoat)
        {
            GameObject.Find("MindiCoat").GetComponent<Animator>().enabled = true;
            GameObject.Find("MindiCoat").GetComponent<Animator>().Play("PopExitScreen", -1, 0f);
        }

        // Both branches turn on the first child of ShowResultPannel and hide the first child of
        // MyTurn, so the turn indicator is gone while the result shows.
        if (outcome == 0)
        {
            GameObject.Find("ResultTextImage").GetComponent<Image>().sprite = YouWon;
            GameObject.Find("ShowResultPannel").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("MyTurn").transform.GetChild(0).gameObject.SetActive(false);

            // Each Animator is enabled before Play because a disabled Animator does not advance. A
            // layer of -1 and normalized time 0 start the named state from its beginning.
            GameObject.Find("ResultTextImage").GetComponent<Animator>().enabled = true;

            PlayerSocket.GetComponent<Animator>().enabled = true;
            EnymySocket.GetComponent<Animator>().enabled = true;

            // The player and enemy sockets animate together with the result text, so all three
            // start on the same frame.
            PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
            EnymySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
            GameObject.Find("ResultTextImage").GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
        }
        else
        {
            // Same sequence as the win branch, with only the sprite changed to YouLose.
            GameObject.Find("ResultTextImage").GetComponent<Image>().sprite = YouLose;
            GameObject.Find("ShowResultPannel").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("MyTurn").transform.GetChild(0).gameObject.SetActive(false);

            GameObject.Find("ResultTextImage").GetComponent<Animator>().enabled = true;

            PlayerSocket.GetComponent<Animator>().enabled = true;
            EnymySocket.GetComponent<Animator>().enabled = true;

            PlayerSocket.GetComponent<Animator>().Play("ShowResultAnimation", -1, 0f);
            EnymySocket.GetComponent<Animator>().Play("ShowEnemyResult", -1, 0f);
            GameObject.Find("ResultTextImage").GetComponent<Animator>().Play("ResultTextAnimation", -1, 0f);
        }
    }
    /// <summary>
    /// Handles one card played by the seat this object represents. The card is removed from its
    /// hand lists and animated toward the table. The round then either closes, once the running
    /// list holds one card per seat, or the turn passes to the following seat.
    /// </summary>
    void otherPLayer(GameObject card)
    {
        // Clears this seat's turn flag before anything else, so the seat is no longer marked as on
        // turn while its card animates.
        NetworkMyturn_flag = false;
        // RemoveCard reads card.name, so the card's name must begin with the suit letter used by
        // the hand lists.
        RemoveCard(card);

        // The sound plays only when the Sound preference is 1, which is also its default, and the
        // card's tag is "9".
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            if (card.tag == "9")
            {
                MindiSound();
            }
        }
        card.GetComponent<Animator>().enabled = true;
        // The animation is chosen by this player object's tag, which marks where the seat sits. L
        // and any unmatched tag have separate four-seat and six-seat clips, while LU, U and RU
        // each have a single clip.
        switch (gameObject.tag)
        {
            // For a four-seat table L uses LeftPickCardAnimation; any other count uses the
            // six-player left clip.
            case "L":
                if (ExampleGameSession.instance.TotalPlayer == 4)
                {
                    card.GetComponent<Animator>().Play("LeftPickCardAnimation", -1, 0f);
                }
                else
                {
                    card.GetComponent<Animator>().Play("6playerleftcarduttar", -1, 0f);
                }
                break;
            case "LU":
                card.GetComponent<Animator>().Play("6PlayerLeftUpcarduttar", -1, 0f);
                break;
            case "U":
                card.GetComponent<Animator>().Play("UpPickCardAnimation", -1, 0f);
                break;
            case "RU":
                card.GetComponent<Animator>().Play("6PlayerRightUpcarduttar", -1, 0f);
                break;
            // Any tag other than L, LU, U or RU falls here and is treated as the right-hand seat.
            default:
                if (ExampleGameSession.instance.TotalPlayer == 4)
                {
                    card.GetComponent<Animator>().Play("RightPickCardAnimation", -1, 0f);
                }
                else
                {
                    card.GetComponent<Animator>().Play("6PlayerRightCarduttar", -1, 0f);
                }
                break;
        }
        // Hides this seat's sixth child once it has played.
        gameObject.transform.GetChild(5).gameObject.SetActive(false);
        // The round is complete when the running list holds one card per seat. Otherwise the turn
        // moves on to the next seat.
        if (ExampleGameSession.instance.CardInRunningUtter.Count == ExampleGameSession.instance.TotalPlayer)
        {
            // The returned index is a position in CardInRunningUtter. Adding RunningPlayearId
            // turns it into a seat number, so that field must hold the seat that played the list's
            // first card.
            int index = CheckHighestCardInRunningUtter(ExampleGameSession.instance.CardInRunningUtter);
            // For example, with four seats, the highest card at list position 2 and
            // RunningPlayearId 3 gives 5, which wraps below to seat 1.
            index = index + RunningPlayearId;
            // A single subtraction is enough while both the list position and RunningPlayearId are
            // below TotalPlayer, because their sum is then at most 2 × TotalPlayer − 2.
            if (index > ExampleGameSession.instance.TotalPlayer - 1)
                index = index - ExampleGameSession.instance.TotalPlayer;
            // Every lobby slot gets the same NetworkRunningPlayearId, so each player object agrees
            // on who starts the next round.
            for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
                (networkManager.lobbySlots[i] as ExamplePlayerScript).NetworkRunningPlayearId = index;
            // The winning seat's colliders are enabled through a delayed coroutine.
            StartCoroutine(DelayForEnableCollider(index));
        }
        else
        {
            // The next seat is playerIndex + 1, wrapping to 0 after the last seat.
            int index = playerIndex + 1;
            if (index > ExampleGameSession.instance.TotalPlayer - 1)
                index = 0;
            print("index.........other player................................" + index);
            // The first card in the running list is the one that started the round. Its first
            // character is the suit letter that RemoveCard also tests, and it is passed on to
            // decide which cards get colliders.
            string str = ExampleGameSession.instance.CardInRunningUtter[0];
            ExamplePlayerScript player = networkManager.lobbySlots[index] as ExamplePlayerScript;
            // A count of 1 means this was the round's first card. Every other seat, starting with
            // the next one, then has its deck colliders enabled against that letter.
            if (ExampleGameSession.instance.CardInRunningUtter.Count == 1)
            {
                int Next_index = index;
                // The loop visits TotalPlayer − 1 seats, all but the one that just played,
                // wrapping Next_index to 0 at the end of lobbySlots.
                for (int x = 0; x < ExampleGameSession.instance.TotalPlayer - 1; x++)
                {
                    ExamplePlayerScript player_forChaal = networkManager.lobbySlots[Next_index] as ExamplePlayerScript;
                    // Only objects named ExamplePlayer(Clone) are handled here; any other player
                    // object, such as ExampleAIPlayer(Clone), is skipped.
                    if (player_forChaal.gameObject.name == "ExamplePlayer(Clone)")
                    {
                        player_forChaal.EnableTheAllPlayerCollider(player_forChaal.LocalPlayerDeck, str[0]);
                    }

                    Next_index++;
                    if (Next_index == ExampleGameSession.instance.TotalPlayer)
                    {
                        Next_index = 0;
                    }
                }
            }

            // The host pushes the current-card image for the next seat to all clients directly,
            // while a client routes the same request through a command to the server.
            if (isServer)
            {
                CallRpcSetImageForCurrentUtter(player.gameObject);
            }
            else
            {
                CallCmdSetImageForCurrentUtter(player.gameObject);
            }

            // This block runs only when the seat that played is not the AI player object. The next
            // seat then vibrates and has colliders enabled on its own deck.
            if (gameObject.name != "ExampleAIPlayer(Clone)")
            {
                player.PhoneVibrate();

                // HakamPadi picks between the two collider rules. Before it is set, the call also
                // receives the seat index and object; after it is set, only the deck and the suit
                // letter are passed.
                if (ExampleGameSession.instance.HakamPadi == false)
                {
                    player.EnableThePErticulerCardColliders_BeforeHakam(player.LocalPlayerDeck, str[0], index, player.gameObject);
                }
                else
                {
                    player.EnableThePErticulerCardColliders_AfterHakam(player.LocalPlayerDeck, str[0]);
                }
            }
        }
    }


    /// <summary>
    /// Removes a played card from the seat's full hand and from one per-suit list. The list is
    /// chosen by the first letter of the card's name.
    /// </summary>
    public void RemoveCard(GameObject card)
    {
        // The full hand is always updated first, whichever per-suit list the card then leaves.
        gameObject.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Remove(card.name);

        // 'c' selects Chatti, 'f' selects Fali and 'k' selects Kali. Any other first character
        // removes from Lali, and an empty name would throw when indexing card.name[0].
        if (card.name[0] == 'c')
        {
            gameObject.GetComponent<ExamplePlayerScript>().Chatti.Remove(card.name);
        }
        else if (card.name[0] == 'f')
        {
            gameObject.GetComponent<ExamplePlayerScript>().Fali.Remove(card.name);
        }
        else if (card.name[0] == 'k')
        {
            gameObject.GetComponent<ExamplePlayerScript>().Kali.Remove(card.name);
        }
        else
        {
            gameObject.GetComponent<ExamplePlayerScript>().Lali.Remove(card.name);
        }
    }

    /// <summary>
    /// Runs on the server when a client calls it and passes Player_ID unchanged to the session's
    /// SetResult.
    /// </summary>
    [Command]
    public void CmdsetResult(int Player_ID)
    {
        ExampleGameSession.instance.SetResult(Player_ID);
    }
}
