/*
 * Settles each finished trick and the trump choice ("Hakam") for a networked card game built on
 * UnityEngine.Networking, mostly through client RPCs that run on every client. After a trick,
 * RpcsetMyTeamResultText or RpcsetEnmyResultText runs the tally only on the local player's
 * instance. It counts the cards in ExampleGameSession.instance.CardInRunningUtter tagged "9", adds
 * them by suit to team[0] or team[1], plays a sweep animation for every card in the trick based on
 * its rotation, and starts a coroutine that updates the socket UI 0.2 s later. Each Cmd method
 * forwards its argument to the matching Call method. RpcSet_Hakam stores the chosen card on the
 * session, shows the popup and tints matching cards in every player's deck. Shared state lives in
 * the session singleton, the team array, the socket counters and the per-suit First flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System;
using UnityEngine.UI;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Runs on each client's copy of this player. Only the local player's instance tallies into
    /// team[0]. A non-local instance named "ExampleAIPlayer(Clone)" only triggers the Taj show for
    /// its tagged cards, and all other instances do nothing.
    /// </summary>
    [ClientRpc]
    public void RpcsetMyTeamResultText()
    {
        if (isLocalPlayer)
        {
            //New Calculation
            int AddMindi = 0;     
            // Holds each suit code at most once, in the order first taken: 0 for 'k', 1 for 'c', 2
            // for any other letter, 3 for 'f'. SetPlayerSocket uses these codes as PlayerSocket
            // child indexes 0 to 3.
            List<int> WitchCardTypeTakin = new List<int>();
            // Counts tricks, not cards: one increment per call, even when no tagged card was
            // taken.
            team[0].TotalHand++;
            for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
            {
                // The card object is looked up by its name in the running list, and only a tag of
                // exactly "9" adds to the count.
                if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).tag == "9")
                {                 
                    // On the host the RPC is sent directly, while a pure client routes it through
                    // the command so the server can broadcast it.
                    if (isServer)
                    {
                        CallRpcShowTaj(this.gameObject);                    
                    }
                    else
                    {
                        CallCmdShowTaj(this.gameObject);
                    }                    
                    AddMindi += 1;
                    // The suit comes from the first character of the card name, and any letter
                    // other than 'c', 'k' or 'f' lands in LaliMindi. Example: tagged "c…" then
                    // "k…" gives ChattiMindi +1, KaliMindi +1, list [1, 0], AddMindi 2.
                    switch (ExampleGameSession.instance.CardInRunningUtter[i][0])
                    {
                        case 'c':
                            team[0].ChattiMindi += 1;                           
                            if (!WitchCardTypeTakin.Contains(1))
                            {
                                WitchCardTypeTakin.Add(1);
                            }
                            break;

                        case 'k':
                            team[0].KaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(0))
                            {
                                WitchCardTypeTakin.Add(0);
                            }
                            break;

                        case 'f':
                            team[0].FaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(3))
                            {
                                WitchCardTypeTakin.Add(3);
                            }
                            break;

                        default:
                            team[0].LaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(2))
                            {
                                WitchCardTypeTakin.Add(2);
                            }
                            break;
                    }

                }
            }

            // The sound plays once per trick, however many tagged cards were taken.
            if (AddMindi > 0)
            {
                // PlayerPrefs returns the default 1 when "Sound" was never saved, so sound is on
                // unless it was explicitly set to something else.
                if (PlayerPrefs.GetInt("Sound", 1) == 1)
                {
                    PlayerGetMindiSound();
                }
            }



            //Previous Calculation
            if (ExampleGameSession.instance.TotalPlayer == 4)
            {
                // Every card in the trick is animated, tagged or not. The seat is inferred from
                // the card's rotation using Unity's Quaternion equality, and any rotation that
                // matches none of the listed angles falls to the Down animation.
                for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
                {
                    GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().enabled = true;
                    if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 90f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("LeftCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("UpCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -90f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("RightCardsInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("DownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
            else
            {
                // Any count other than 4 uses the six-seat angle set: 120, 60, 0, -60 and -120
                // degrees, with everything else treated as Down.
                for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
                {
                    GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().enabled = true;
                    if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 120f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6LeftInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 60))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6LeftupInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("UpCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -60f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6RightupInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -120))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6RightInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("DownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
                // The total is added after the per-suit counts, and the coroutine receives this
                // trick's count and suit list, not the running totals.
                team[0].TotalMindi += AddMindi;
                StartCoroutine(SetPlayerSocket(AddMindi, WitchCardTypeTakin));

        }
        else
        {
            // Only the AI's instance shows the Taj for its tagged cards here, since an AI has no
            // local player of its own.
            if (this.gameObject.name == "ExampleAIPlayer(Clone)")
            {
                for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
                {
                    if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).tag == "9")
                    {
                        if (isServer)
                        {
                            CallRpcShowTaj(this.gameObject);
                        }
                        else
                        {
                            CallCmdShowTaj(this.gameObject);
                        }                       
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirrors RpcsetMyTeamResultText for team[1], using the "E" animation names, EnmyGetMindiSound
    /// and SetEnmySocket. Unlike it, this method never triggers the Taj show and does nothing on
    /// non-local instances.
    /// </summary>
    [ClientRpc]
    public void RpcsetEnmyResultText()
    {
        if (isLocalPlayer)
        {
            //New calculation

            int AddMindi = 0;           

            List<int> WitchCardTypeTakin = new List<int>();
            // Counts one trick for team[1] per call, whatever the cards.
            team[1].TotalHand++;
            for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
            {
                if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).tag == "9")
                {                 
                    AddMindi += 1;               
                  
                    // Uses the same letter-to-code mapping as the team[0] tally, so SetEnmySocket
                    // reads identical child indexes.
                    switch (ExampleGameSession.instance.CardInRunningUtter[i][0])
                    {
                        case 'c':
                            team[1].ChattiMindi += 1;                          
                            if (!WitchCardTypeTakin.Contains(1))
                            {
                                WitchCardTypeTakin.Add(1);
                            }
                            break;

                        case 'k':
                            team[1].KaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(0))
                            {
                                WitchCardTypeTakin.Add(0);
                            }
                            break;

                        case 'f':
                            team[1].FaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(3))
                            {
                                WitchCardTypeTakin.Add(3);
                            }
                            break;

                        default:
                            team[1].LaliMindi += 1;
                            if (!WitchCardTypeTakin.Contains(2))
                            {
                                WitchCardTypeTakin.Add(2);
                            }
                            break;
                    }
                }               
            }

            if (AddMindi > 0)
            {
                if (PlayerPrefs.GetInt("Sound", 1) == 1)
                {
                    EnmyGetMindiSound();
                }
            }

            //previous calculation
            if (ExampleGameSession.instance.TotalPlayer == 4)
            {
                // Every trick card gets an "E" sweep chosen by its rotation, with unmatched
                // rotations going to EDownCardsInrunningUttar.
                for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
                {
                    GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().enabled = true;
                    if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 90f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("ELeftCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("EUpCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -90f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("ERightCardsInRunningUttar", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("EDownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ExampleGameSession.instance.CardInRunningUtter.Count; i++)
                {
                    GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().enabled = true;
                    if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 120f))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6ELeftInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 60))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6ELeftUpInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, 0))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("EUpCardsInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -60))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6ERightUpInRunningUttar", -1, 0f);
                    }
                    else if (GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).transform.rotation == Quaternion.Euler(0, 0, -120))
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("Card6ERightInRunninguttar", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[i]).GetComponent<Animator>().Play("EDownCardsInrunningUttar", -1, 0f);
                    }
                }
            }
                // TotalMindi grows by this trick's tagged-card count before the socket coroutine
                // starts.
                team[1].TotalMindi += AddMindi;
                StartCoroutine(SetEnmySocket(AddMindi, WitchCardTypeTakin));
            
        }
    }

    //For Taj Show
    [Command]
    public void CmdShowTaj(GameObject player)
    {
        // Relays the given player object so every client, not just the caller, shows the Taj.
        CallRpcShowTaj(player);
    }

    /// <summary>
    /// Turns on child 7 of the given player object and schedules HidePlayerTaj, so the object must
    /// have at least eight children.
    /// </summary>
    [ClientRpc]
    public void RpcShowTaj(GameObject player)
    {
        player.transform.GetChild(7).gameObject.SetActive(true);
        StartCoroutine(HidePlayerTaj(player));
    }

    private IEnumerator HidePlayerTaj(GameObject player)
    {
        // The Taj stays visible for 0.4 s. A second show within that window starts another
        // coroutine, and the first one still hides the Taj on its own schedule.
        yield return new WaitForSeconds(0.4f);
        player.transform.GetChild(7).gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits 0.2 s before updating the socket. For each suit code whose team[0] First flag is still
    /// true, it clears the flag, widens PlayerSocket by 35 units and plays the next name from
    /// OurSocketCardAnimation. Example: list [1, 0] with both flags set widens the socket by 70 and
    /// advances OurSocketCount by 2.
    /// </summary>
    IEnumerator SetPlayerSocket(int MindiCount, List<int> TotalMindi)
    {
        yield return new WaitForSeconds(0.2f);

        if (MindiCount > 0)
        {
            MindiText.text = MindiCount.ToString() + " Mindi";
            MindiText.GetComponent<Animator>().enabled = true;
            MindiText.GetComponent<Animator>().Play("MindiTextAnimation", -1, 0f);

            for (int i = 0; i < TotalMindi.Count; i++)
            {
                // Each First flag lets a suit's child open and widen the socket only once. Later
                // tricks with that suit just update its count text below.
                if (TotalMindi[i] == 0 && team[0].FirstKali)
                {
                    team[0].FirstKali = false;
                    PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
                    PlayerSocket.transform.GetChild(0).GetComponent<Animator>().enabled = true;
                    // OurSocketCount picks the next animation in sequence, so
                    // OurSocketCardAnimation needs one entry per suit slot that can be opened.
                    PlayerSocket.transform.GetChild(0).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
                    OurSocketCount += 1;
                    continue;
                }else if (TotalMindi[i] == 1 && team[0].FirstChatti)
                {
                    team[0].FirstChatti = false;
                    PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
                    PlayerSocket.transform.GetChild(1).GetComponent<Animator>().enabled = true;
                    PlayerSocket.transform.GetChild(1).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
                    OurSocketCount += 1;
                    continue;
                }
                else if (TotalMindi[i] == 2 && team[0].FirstLali)
                {
                    team[0].FirstLali = false;
                    PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
                    PlayerSocket.transform.GetChild(2).GetComponent<Animator>().enabled = true;
                    PlayerSocket.transform.GetChild(2).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
                    OurSocketCount += 1;
                    continue;
                }
                else if (TotalMindi[i] == 3 && team[0].FirstFali)
                {
                    team[0].FirstFali = false;
                    PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(PlayerSocket.GetComponent<RectTransform>().sizeDelta.x + 35, PlayerSocket.GetComponent<RectTransform>().sizeDelta.y);
                    PlayerSocket.transform.GetChild(3).GetComponent<Animator>().enabled = true;
                    PlayerSocket.transform.GetChild(3).GetComponent<Animator>().Play(OurSocketCardAnimation[OurSocketCount], -1, 0f);
                    OurSocketCount += 1;
                    continue;
                }

            }
            // Children 0 to 3 show Kali, Chatti, Lali and Fali totals, matching the suit codes 0
            // to 3 built in the tally.
            PlayerSocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].KaliMindi.ToString();
            PlayerSocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].ChattiMindi.ToString();
            PlayerSocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].LaliMindi.ToString();
            PlayerSocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].FaliMindi.ToString();
        }

        // The hand count is refreshed even when MindiCount is 0, so every trick updates it.
        PlayerSocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = team[0].TotalHand.ToString();
    }


    /// <summary>
    /// Same steps as SetPlayerSocket, applied to team[1], EnymySocket, EnemySocketCardAnimation and
    /// EnmySocketCount.
    /// </summary>
    IEnumerator SetEnmySocket(int MindiCount, List<int> TotalMindi)
    {
        yield return new WaitForSeconds(0.2f);
        if (MindiCount > 0)
        {
            MindiText.text = MindiCount.ToString() + " Mindi";
            MindiText.GetComponent<Animator>().enabled = true;
            MindiText.GetComponent<Animator>().Play("MindiTextAnimation", -1, 0f);

            for(int i = 0; i < TotalMindi.Count; i++)
            {
                // The team[1] First flags are separate from team[0]'s, so each side widens its own
                // socket the first time it takes a suit.
                if (TotalMindi[i] == 0 && team[1].FirstKali)
                {
                    team[1].FirstKali = false;
                    EnymySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnymySocket.GetComponent<RectTransform>().sizeDelta.x + 35, EnymySocket.GetComponent<RectTransform>().sizeDelta.y);
                    EnymySocket.transform.GetChild(0).GetComponent<Animator>().enabled = true;
                    EnymySocket.transform.GetChild(0).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnmySocketCount], -1, 0f);
                    EnmySocketCount += 1;
                    continue;
                }else if (TotalMindi[i] == 1 && team[1].FirstChatti)
                {
                    team[1].FirstChatti = false;
                    EnymySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnymySocket.GetComponent<RectTransform>().sizeDelta.x + 35, EnymySocket.GetComponent<RectTransform>().sizeDelta.y);
                    EnymySocket.transform.GetChild(1).GetComponent<Animator>().enabled = true;
                    EnymySocket.transform.GetChild(1).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnmySocketCount], -1, 0f);
                    EnmySocketCount += 1;
                    continue;
                }
                else if (TotalMindi[i] == 2 && team[1].FirstLali)
                {
                    team[1].FirstLali = false;
                    EnymySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnymySocket.GetComponent<RectTransform>().sizeDelta.x + 35, EnymySocket.GetComponent<RectTransform>().sizeDelta.y);
                    EnymySocket.transform.GetChild(2).GetComponent<Animator>().enabled = true;
                    EnymySocket.transform.GetChild(2).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnmySocketCount], -1, 0f);
                    EnmySocketCount += 1;
                    continue;
                }
                else if (TotalMindi[i] == 3 && team[1].FirstFali)
                {
                    team[1].FirstFali = false;
                    EnymySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(EnymySocket.GetComponent<RectTransform>().sizeDelta.x + 35, EnymySocket.GetComponent<RectTransform>().sizeDelta.y);
                    EnymySocket.transform.GetChild(3).GetComponent<Animator>().enabled = true;
                    EnymySocket.transform.GetChild(3).GetComponent<Animator>().Play(EnemySocketCardAnimation[EnmySocketCount], -1, 0f);
                    EnmySocketCount += 1;
                    continue;
                }

            }

            EnymySocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].KaliMindi.ToString();
            EnymySocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].ChattiMindi.ToString();
            EnymySocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].LaliMindi.ToString();
            EnymySocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].FaliMindi.ToString();
        }
        // Runs whether or not tagged cards were taken, keeping the enemy hand count current after
        // every trick.
        EnymySocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = team[1].TotalHand.ToString();
    }

    //it's run every player script from any player;
    //this function is used to sync the highest card based on running suit.
    [Command]
    public void CmdSetHighest_Index_cmd(int i)
    {
        // The server re-broadcasts the winning index so all clients store the same value.
        CallRpcSetHighest_Index_rpc(i);
    }

    [ClientRpc]
    public void RpcSetHighest_Index_rpc(int winnerIndex)
    {
        // Writes the same index into each of the first TotalPlayer lobby slots on this client, so
        // every player object agrees on NetworkRunningPlayearId.
        for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
        {
            ExamplePlayerScript PlayerC = networkManager.lobbySlots[i] as ExamplePlayerScript;
            PlayerC.NetworkRunningPlayearId = winnerIndex;
        }
    }

    //it's run from every player script in a game;
    //This function is used for hiding the card from the table
    [Command]
    public void CmdHide_RunningCard_cmd(string i)
    {
        CallRpcHide_RunningCard_rpc(i);
    }

    /// <summary>
    /// Every GameObject.Find runs before SetActive(false), because Find does not return inactive
    /// objects.
    /// </summary>
    [ClientRpc]
    public void RpcHide_RunningCard_rpc(string cardName)
    {
        // The Animator is disabled first so it cannot keep driving the transform after the card is
        // moved away.
        GameObject.Find(cardName).gameObject.transform.GetComponent<Animator>().enabled = false;
        GameObject.Find(cardName).gameObject.transform.position = new Vector3(0, 10, 0); //To hide from the table
        GameObject.Find(cardName).gameObject.transform.rotation =  Quaternion.Euler(0, 0, 0);
        GameObject.Find(cardName).gameObject.SetActive(false);
        // Removing the name means later loops over CardInRunningUtter no longer look up this
        // now-inactive card.
        ExampleGameSession.instance.CardInRunningUtter.Remove(cardName);

    }

    //it's runs on player script of player who clicked on card first
    [Command]
    public void CmdSet_Hakam(string cardName)
    {
        CallRpcSet_Hakam(cardName);
    }

    /// <summary>
    /// Stores the trump card on the session, marks trump as chosen and closes the choosing window.
    /// It then shows the suit symbol and tints matching cards.
    /// </summary>
    [ClientRpc]
     public void RpcSet_Hakam(string cardName)
     {
        ExampleGameSession.instance.NetworkHakam = cardName;
        ExampleGameSession.instance.NetworkHakamPadi = true;
        ExampleGameSession.instance.NetworkTimeForHakam = false;
        
        int HakamIndex = 0;
        // This letter-to-index mapping (c 0, f 1, k 2, other 3) indexes HakamSymbol and differs
        // from the suit codes used for the sockets.
        switch (cardName[0])
        {
            case 'c':
                HakamIndex = 0;               
                break;

            case 'f':
                HakamIndex = 1;                
                break;

            case 'k':
                HakamIndex = 2;               
                break;

            default:
                HakamIndex = 3;               
                break;
        }

        
        // In Gamemode 0 the popup and its sound wait 2 s through DelayForHakamOpenAnimation. Other
        // modes show them at once.
        if (ExampleGameSession.instance.Gamemode == 0)
        {
            StartCoroutine(DelayForHakamOpenAnimation(HakamIndex));
            
        }
        else
        {
            if (PlayerPrefs.GetInt("Sound", 1) == 1)
            {
                HakamPopUpSoundPlay();
            }
            GameObject.Find("HakamPopup").transform.GetChild(0).GetComponent<Image>().sprite = HakamSymbol[HakamIndex];
            GameObject.Find("HakamPopup").GetComponent<Animator>().enabled = true;
            GameObject.Find("HakamPopup").GetComponent<Animator>().Play("HakamPopupAnimation", -1, 0f);

        }

        
        // Tints every card in every player's LocalPlayerDeck whose first letter matches the trump
        // card's, across the first TotalPlayer lobby slots.
        for(int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++)
        {
            ExamplePlayerScript PlayerC = networkManager.lobbySlots[i] as ExamplePlayerScript;

            for (int j = 0; j < PlayerC.LocalPlayerDeck.Count; j++)
            {
                string Temp = PlayerC.LocalPlayerDeck[j];
                // Only the first character is compared, so every card of the trump's suit letter
                // is tinted, including the trump card itself if it is still in a deck.
                if (cardName[0] == Temp[0])
                {
                    GameObject.Find(PlayerC.LocalPlayerDeck[j]).GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
                }
                
            }

        }
        

    }

    /// <summary>
    /// Plays HakamPopUpSound without checking the Sound preference, so callers check it first.
    /// </summary>
    public void HakamPopUpSoundPlay()
    {
        HakamPopUpSound.Play();
    }

    /// <summary>
    /// Delayed popup for Gamemode 0. After 2 s it does the same sound check, sprite swap and
    /// animation as the immediate branch in RpcSet_Hakam.
    /// </summary>
    IEnumerator DelayForHakamOpenAnimation(int HakamIndex)
    {
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            HakamPopUpSoundPlay();
        }
        GameObject.Find("HakamPopup").transform.GetChild(0).GetComponent<Image>().sprite = HakamSymbol[HakamIndex];
        GameObject.Find("HakamPopup").GetComponent<Animator>().enabled = true;
        GameObject.Find("HakamPopup").GetComponent<Animator>().Play("HakamPopupAnimation", -1, 0f);
    }

    //for PickHakam button in canvas
    [Command]
    public void CmdAllowToHakam(GameObject GO)
    {
        // Forwards the given object to its matching Call method for the Pick Hakam button.
        CallRpcAllowToHakam(GO);
    }
}
