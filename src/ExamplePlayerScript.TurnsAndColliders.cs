/*
 * Controls the card play of a networked card game. It decides which hand cards can be clicked by
 * switching their BoxCollider2D and tint, reveals the hidden Hakam card, picks the winning card of
 * the running round, lays a hand out in a fan and runs the start-of-game seat setup. Most actions
 * follow one pattern: the host calls the CallRpc form directly, while a client calls the matching
 * CallCmd form. The [Command] body then forwards to the same ClientRpc on the server, as
 * CmdSetTotalUtter and CmdHideBackCardFromAllPlayer do. Shared state lives in the
 * ExampleGameSession singleton (Hakam, TotalPlayer, Gamemode, HakamPadi, CardInRunningUtter) and
 * in the lobby slots. Cards are scene objects found by name, their suit is the name's first letter
 * and their rank is their tag read as an integer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Linq;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using LitJson;





public partial class ExamplePlayerScript : CaptainsMessPlayer
{
    /// <summary>
    /// Runs on every client. It raises the session's NetworkTimeForHakam flag and plays the
    /// Hakam-time cue on the TimeForHukam object. The owner of GO sees its own clip, and everyone
    /// else sees one aimed at GO's seat, chosen from GO's tag. For the L tag and the fallback seat,
    /// the clip also depends on whether the table has exactly four players.
    /// </summary>
    [ClientRpc]

    public void RpcAllowToHakam( GameObject GO)
    {
        ExampleGameSession.instance.NetworkTimeForHakam = true;

        // isLocalPlayer is true only on the client that owns GO's player, so only that screen
        // takes this branch.
        if (GO.GetComponent<ExamplePlayerScript>().isLocalPlayer)
        {
            // The Animator is switched on before each Play, because a disabled Animator does not
            // advance. Play with layer -1 and normalized time 0 restarts the clip from its first
            // frame even if it ran before.
            GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled=true;
            GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("MyTimeForHakamAnimation",-1,0f);
        }   
        else
        {
            // Seat tags L, LU, U and RU each get their own clip. For example, tag L at a
            // six-player table plays 6PlayerLeftTimeForHakam.
            switch (GO.gameObject.tag)
            {
                case "L":
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled=true;

                    if (ExampleGameSession.instance.TotalPlayer==4)
                    {
                         GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("LeftTimeForHukam", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("6PlayerLeftTimeForHakam", -1, 0f);
                    }

                    break;

                case "LU":
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled=true;
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("LeftUpTimeForHukam", -1, 0f);
                    break;

                case "U":
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled = true;
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("UpTimeForHukam", -1, 0f);
                    break;

                case "RU":
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled = true;
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("RightUpHukamAnimation", -1, 0f);
                    break;

                // Any tag not listed above, including an empty or unknown one, lands here.
                default:
                    GameObject.Find("TimeForHukam").GetComponent<Animator>().enabled = true;
                    
                    if (ExampleGameSession.instance.TotalPlayer==4)
                    {
                        GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("RightHukamAnimation", -1, 0f);
                    }
                    else
                    {
                        GameObject.Find("TimeForHukam").GetComponent<Animator>().Play("6PlayerRightTimeForHakam", -1, 0f);
                    }

                    break;


            }
        }

    }

    #region TotalUtterHandle
    /// <summary>
    /// Runs on the server when a client asks and forwards to RpcSetTotalUtter, so clients reach the
    /// same counter update the host triggers directly.
    /// </summary>
    [Command]

    public void CmdSetTotalUtter()
    {
        CallRpcSetTotalUtter();
    }

   

    /// <summary>
    /// Each client writes TotalUtter + 1 into NetworkTotalUtter, so with TotalUtter at 3 the result
    /// is 4.
    /// </summary>
    [ClientRpc]

    public void RpcSetTotalUtter()
    {
        ExampleGameSession.instance.NetworkTotalUtter = ExampleGameSession.instance.TotalUtter + 1;

     
    }
    #endregion

    #region  CmdMyTurnflag
    /// <summary>
    /// Server side: this command only ever sets the given player object's NetworkMyturn_flag to
    /// true, never back to false.
    /// </summary>
    [Command]

    public void CmdMyTurn_Flag(GameObject player)
    {
        player.GetComponent<ExamplePlayerScript>().NetworkMyturn_flag = true;
    }
    #endregion

    /// <summary>
    /// If the deck holds any card whose first letter is the led suit c, only those cards stay
    /// clickable and the rest are disabled and greyed. Otherwise Hakam time is announced for GO. In
    /// Gamemode 0 the hidden Hakam card is also revealed and the Hakam value is pushed to all
    /// clients. In any other mode every card in the deck is made clickable.
    /// </summary>
    public void EnableThePErticulerCardColliders_BeforeHakam(SyncListString deck,char c,int inx,GameObject GO)
    {
        print("EnableThePErticulerCardColliders_BeforeHakam..."+playerIndex);

        // Value works as a found flag: it turns 1 at the first card of suit c and stays 1. An
        // empty deck leaves it 0 and falls to the else branch.
        int Value = 0;
        for (int i = 0; i < deck.Count; i++)
        {
            string s = deck[i];
            if (s[0]==c)
            {
                Value = 1;
            }
        }


        if (Value==1) // For Our TYpe have something.
        {
            for (int i = 0; i < deck.Count; i++)
            {
                string s = deck[i];

                if (s[0]==c)
                {
                    // Matching cards are only enabled here; their tint is left as it was.
                    GameObject.Find(s).GetComponent<BoxCollider2D>().enabled = true;
                }
                else
                {
                    GameObject.Find(s).GetComponent<BoxCollider2D>().enabled = false;

                    // Non-matching cards get a dark grey tint of (55,55,55) so blocked cards stand
                    // out.
                    GameObject.Find(s).GetComponent<SpriteRenderer>().color = new Color32(55,55,55,255);
                }
            }
        }
        else //For ticking type.
        {
            // The host sends the ClientRpc forms straight away; a client reaches the same Rpcs
            // through the Cmd forms below.
            if (isServer) //Host
            {

                // In Gamemode 0 no collider is changed here; RpcHideBackCardFromAllPlayer later
                // sets them for the player at inx.
                if (ExampleGameSession.instance.Gamemode==0)
                {
                    CallRpcAllowToHakam(GO);
                    GameObject hideCard = GameObject.Find(HideHakamPickcard).gameObject;
                    // Picks every lobby slot whose own FirstUtterIndex equals its slot number j
                    // and reveals the Hakam card toward that player. If no slot matches, no reveal
                    // is sent, but Set_Hakam still is.
                    for (int j = 0; j < ExampleGameSession.instance.TotalPlayer; j++)
                    {
                        // lobbySlots must hold at least TotalPlayer entries and each must be an
                        // ExamplePlayerScript. Otherwise the as-cast yields null and reading
                        // FirstUtterIndex throws.
                        ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
                        if (j == player.FirstUtterIndex)
                        {

                            CallRpcHideBackCardFromAllPlayer(c, inx, player.gameObject, hideCard);
                        }
                    }
                    CallRpcSet_Hakam(ExampleGameSession.instance.Hakam);
                }
                else
                {
                    CallRpcAllowToHakam(GO);

                    // Outside Gamemode 0, a player who cannot follow suit may click any card.
                    for (int i = 0; i < deck.Count; i++)
                    {
                        GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
                    }
                }            
            }
            else  //Client 
            {

                if (ExampleGameSession.instance.Gamemode == 0)
                {
                    CallCmdAllowToHakam(GO);

                  
                    GameObject hideCard = GameObject.Find(HideHakamPickcard).gameObject;
                    for (int j = 0; j < ExampleGameSession.instance.TotalPlayer; j++)
                    {
                        ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
                        if (j == player.FirstUtterIndex)
                        {
                            CallCmdHideBackCardFromAllPlayer(c, inx, player.gameObject, hideCard);
                        }
                    }
                   CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
                }
                else
                {
                    CallCmdAllowToHakam(GO);

                    for (int i = 0; i < deck.Count; i++)
                    {
                        GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
                    }
                }
                                                        
            }
        }
 
    }


    /// <summary>
    /// Reveals the Hakam card without announcing Hakam time. It runs the same reveal-and-set steps
    /// as the Gamemode 0 branch above, with Rpcs on the host and Cmds on a client.
    /// </summary>
    public void HideTheBackHakamCard(char c ,int index)
    {
        // HideHakamPickcard names the scene object of the face-down Hakam card. GameObject.Find
        // returns null when no active object has that name, and reading .gameObject on null
        // throws.
        GameObject hideCard=GameObject.Find(HideHakamPickcard).gameObject;


        if (isServer)
        {

            for (int j = 0; j < ExampleGameSession.instance.TotalPlayer; j++)
            {
                ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
                if (j == player.FirstUtterIndex)
                {
                    CallRpcHideBackCardFromAllPlayer(c, index, player.gameObject, hideCard);
                }
            }
            CallRpcSet_Hakam(ExampleGameSession.instance.Hakam);
        }   
        else
        {
            for(int j=0; j< ExampleGameSession.instance.TotalPlayer; j++)
            {
                ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
                if (j == player.FirstUtterIndex)
                {
                    CallCmdHideBackCardFromAllPlayer(c,index,player.gameObject,hideCard);
                }
            }
            CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);
        }
        
    }



    /// <summary>
    /// Server relay for clients: passes the same four arguments on to RpcHideBackCardFromAllPlayer.
    /// </summary>
    [Command]
    public void CmdHideBackCardFromAllPlayer(char c,int index ,GameObject GO,GameObject Hide_Card)
    {
        CallRpcHideBackCardFromAllPlayer(c,index,GO,Hide_Card);
    }

    /// <summary>
    /// Runs on every client to open the hidden Hakam card. It stops back-card rotation for all
    /// seated players and animates the reveal toward GO's seat. The Hakam goes into GO's deck when
    /// GO is the local player or an AI. Then the Hakam-suit cards in the running round are tinted,
    /// and the clickable cards of the player at index are set.
    /// </summary>
    [ClientRpc]
    public void RpcHideBackCardFromAllPlayer(char c,int index ,GameObject GO,GameObject Hide_Card)
    {

        // AllowToBackCardRotate is cleared on all TotalPlayer slots, not only on GO.
        for (int j = 0; j < ExampleGameSession.instance.TotalPlayer; j++)
        {
            ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
            player.AllowToBackCardRotate = false;
        }



        if (GO.GetComponent<ExamplePlayerScript>().isLocalPlayer)
        {

            Hide_Card.GetComponent<Animator>().enabled=true;
            Hide_Card.GetComponent<Animator>().Play("DownOpenHakamAnimation",-1,0f);

            // The Contains check keeps the Hakam from being added twice if this Rpc runs again.
            if (!GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Contains(ExampleGameSession.instance.Hakam))
            {
                GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Add(ExampleGameSession.instance.Hakam);

                // CardSort returns a List<string>, which cannot replace the deck that
                // SetPositionOfAllCards takes as a SyncListString. The sorted order is therefore
                // written back into the same list with Clear and Add.
                List<string> sortedDeck = CardSort(GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck);

                GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Clear();

                for (int i = 0; i < sortedDeck.Count; i++)
                {
                    GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Add(sortedDeck[i]);
                }
                GO.GetComponent<ExamplePlayerScript>().SetPositionOfAllCards(GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck);

                // Once the Hakam is in hand, the face-down back cards are dropped.
                GO.GetComponent<ExamplePlayerScript>().BackCards.Clear();
            }
            
        }
        else
        {
            // Remote seats use the same tag choice as RpcAllowToHakam, but with opening clips. The
            // fallback seat at a table of other than four players plays the clip named LP.
            switch (GO.gameObject.tag)
            {
                case "L":
                    Hide_Card.GetComponent<Animator>().enabled = true;
              
                    if (ExampleGameSession.instance.TotalPlayer==4)
                    {
                        Hide_Card.GetComponent<Animator>().Play("LeftHakamOpenAnimation", -1, 0f);
                    }
                    else
                    {
                        Hide_Card.GetComponent<Animator>().Play("6PlayerlefthakamopenAnimation", -1, 0f);
                    }
                   
                    break;
                case "LU":
                    Hide_Card.GetComponent<Animator>().enabled = true;
                    Hide_Card.GetComponent<Animator>().Play("LeftUpHakamOpenAnimation", -1, 0f);
                    break;
                case "U":
                    Hide_Card.GetComponent<Animator>().enabled = true;
                    Hide_Card.GetComponent<Animator>().Play("UpHakamOpenAnimation", -1, 0f);
                    break;
                case "RU":
                    Hide_Card.GetComponent<Animator>().enabled = true;
                    Hide_Card.GetComponent<Animator>().Play("RightUpHakamOpenAnimation", -1, 0f);
                    break;
                default:

                    Hide_Card.GetComponent<Animator>().enabled = true;
                    
                    if (ExampleGameSession.instance.TotalPlayer==4)
                    {
                         Hide_Card.GetComponent<Animator>().Play("RightHakamOpenAnimation", -1, 0f);
                    }
                    else
                    {
                        Hide_Card.GetComponent<Animator>().Play("LP", -1, 0f);
                    }                  
                    
                    break;


            }

            // AI players are recognised by the clone name Unity gives an instantiated prefab. The
            // card also goes into the per-suit list picked by its first letter: c to Chatti, f to
            // Fali, k to Kali, any other letter to Lali. Remote human players' decks are not
            // changed on this client.
            if(GO.name=="ExampleAIPlayer(Clone)" && !GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Contains(ExampleGameSession.instance.Hakam))
            {
                GO.GetComponent<ExamplePlayerScript>().LocalPlayerDeck.Add(ExampleGameSession.instance.Hakam);

                if (ExampleGameSession.instance.Hakam[0] =='c')
                {
                    GO.GetComponent<ExamplePlayerScript>().Chatti.Add(ExampleGameSession.instance.Hakam);   
                }
                else if(ExampleGameSession.instance.Hakam[0] == 'f')
                {
                    GO.GetComponent<ExamplePlayerScript>().Fali.Add(ExampleGameSession.instance.Hakam);
                }
                else if(ExampleGameSession.instance.Hakam[0] == 'k')
                {
                    GO.GetComponent<ExamplePlayerScript>().Kali.Add(ExampleGameSession.instance.Hakam);
                }
                else
                {
                    GO.GetComponent<ExamplePlayerScript>().Lali.Add(ExampleGameSession.instance.Hakam);
                }
                GO.GetComponent<ExamplePlayerScript>().BackCards.Clear();

            }
                    
          
        }


        // Every card already in the running round that shares the Hakam's suit letter gets the
        // green tint (122,216,177).
        for(int k = 0; k < ExampleGameSession.instance.CardInRunningUtter.Count; k++)
        {
            string s = ExampleGameSession.instance.CardInRunningUtter[k];

            if(s[0] == ExampleGameSession.instance.Hakam[0])
            {
                GameObject.Find(ExampleGameSession.instance.CardInRunningUtter[k]).GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);
            }
        }

        for (int j = 0; j < ExampleGameSession.instance.TotalPlayer; j++)
        {
            ExamplePlayerScript player = networkManager.lobbySlots[j] as ExamplePlayerScript;
            // Only the player whose playerIndex equals index is updated; other slots keep their
            // current clickable cards.
            if (index == player.playerIndex)
            {

                // value becomes 1 if this player holds at least one card of the Hakam's suit.
                int value = 0;

                for (int i = 0; i < player.LocalPlayerDeck.Count; i++)
                {
                    string s = player.LocalPlayerDeck[i];
                    if (s[0] == ExampleGameSession.instance.Hakam[0])
                    {
                        value = 1;
                    }
                }


                // Holding the Hakam's suit limits the player to those cards, tinted green; all
                // other cards are disabled and greyed.
                if (value == 1) // For Our TYpe have something.
                {
                    for (int i = 0; i < player.LocalPlayerDeck.Count; i++)
                    {
                        string s = player.LocalPlayerDeck[i];

                        if (s[0] == ExampleGameSession.instance.Hakam[0])
                        {
                            GameObject.Find(player.LocalPlayerDeck[i]).GetComponent<BoxCollider2D>().enabled = true;
                            GameObject.Find(player.LocalPlayerDeck[i]).GetComponent<SpriteRenderer>().color = new Color32(122, 216, 177, 255);

                        }
                        else
                        {
                            GameObject.Find(player.LocalPlayerDeck[i]).GetComponent<BoxCollider2D>().enabled = false;

                            GameObject.Find(s).GetComponent<SpriteRenderer>().color = new Color32(55, 55, 55, 255);

                        }
                    }

                    // c is recorded only when it differs from the Hakam's suit letter. For
                    // example, led c='f' with a Hakam starting with 'k' adds "f".
                    if(c!= ExampleGameSession.instance.Hakam[0])
                    {
                        player.HakamUttar.Add(c.ToString());
                    }

                }
                else
                {

                    // Without any Hakam-suit card the player is freed: HakamUttar is emptied,
                    // NetworkKapat is cleared, and every card is enabled and reset to white.
                    player.HakamUttar.Clear();

                    player.NetworkKapat = false;

                    for (int i = 0; i < player.LocalPlayerDeck.Count; i++)
                    {
                        GameObject.Find(player.LocalPlayerDeck[i]).GetComponent<BoxCollider2D>().enabled = true;

                        GameObject.Find(player.LocalPlayerDeck[i]).GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);                       
                    }
                }

               
            }
        }

    }

    /// <summary>
    /// Sets which cards of this hand can be clicked, using the Hakam's suit. If any card of led
    /// suit c is held, only those stay enabled. The rest are disabled and tinted dark green when of
    /// the Hakam's suit, or grey otherwise. If none is held, every card is enabled, and HakamUttar
    /// and the Kapat flag are updated depending on whether c is the Hakam's suit.
    /// </summary>
    public void EnableThePErticulerCardColliders_AfterHakam(SyncListString deck, char c)
    {
        int Value = 0;
        for (int i = 0; i < deck.Count; i++)
        {
            string s = deck[i];
            if (s[0]==c)
            {
                Value = 1;
            }
        }

        if (Value == 1) // For Our Type have something.
        {
            for (int i = 0; i < deck.Count; i++)
            {
                string s = deck[i];

                if (s[0] == c )
                {
                    GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
                    
                }
                else
                {
                    if(s[0]==ExampleGameSession.instance.Hakam[0])
                    {
                        GameObject.Find(s).GetComponent<SpriteRenderer>().color = new Color32(38, 96, 72, 255);
                    }
                    else
                    {
                        GameObject.Find(s).GetComponent<SpriteRenderer>().color = new Color32(55, 55, 55, 255);
                    }
                   

                    GameObject.Find(s).GetComponent<BoxCollider2D>().enabled = false;
                }
            }
        }
        else //For ticking type.
        {

            // If the led suit is the Hakam's suit and none is in hand, HakamUttar and NetworkKapat
            // are reset.
            if (c == ExampleGameSession.instance.Hakam[0])
            {
                HakamUttar.Clear();

                NetworkKapat = false;
            }
            else
            {
                // With Kapat set, each led suit the hand cannot follow is sent once through
                // CmdAddHakamUtter and remembered in HakamUttar. For example, with c='f', a Hakam
                // starting with 'k' and an empty HakamUttar, the command is sent and HakamUttar
                // becomes ["f"]; a second 'f' sends nothing.
                if (Kapat)
                {
                    if (!HakamUttar.Contains(c.ToString()))
                    {

                        if(c!= ExampleGameSession.instance.Hakam[0])
                        {
                            CallCmdAddHakamUtter(gameObject);

                            HakamUttar.Add(c.ToString());
                        }
                     
                    }

                }
            }
            // Tints are left as they were in this branch; only the colliders are switched on.
            for (int i = 0; i < deck.Count; i++)
            {
                GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
            }

        }

        


    }


    /// <summary>
    /// A plain follow-suit filter: it enables only cards of suit c when the deck holds any,
    /// otherwise all cards. Unlike the two methods above, it changes no tint and no Hakam state.
    /// </summary>
    public void EnableTheAllPlayerCollider(SyncListString deck, char c)
    {
        int Value = 0;
        for (int i = 0; i < deck.Count; i++)
        {
            string s = deck[i];
            if (s[0] == c)
            {
                Value = 1;
            }
        }

        if (Value == 1) // For Our TYpe have something.
        {
            for (int i = 0; i < deck.Count; i++)
            {
                string s = deck[i];

                if (s[0] == c)
                {
                    GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
                }
                else
                {
                    GameObject.Find(s).GetComponent<BoxCollider2D>().enabled = false;
                }
            }
        }
        else //For ticking type.
        {

            for (int i = 0; i < deck.Count; i++)
            {
                GameObject.Find(deck[i]).GetComponent<BoxCollider2D>().enabled = true;
            }

        }
    }

    /// <summary>
    /// Returns the position in Cards of the winning card. Rank is the card object's tag read by
    /// int.Parse, so a non-numeric tag throws FormatException. Ties use &gt;=, so the later of two
    /// equal cards wins. An empty list returns 0, since no loop body runs.
    /// </summary>
    public int CheckHighestCardInRunningUtter(SyncListString Cards)
    {
        int Index=0;

        // highestTag starts at 0, so any tag of 0 or more can win. Cards[0] always shares its own
        // suit, which makes it a candidate in the led-suit loops.
        int highestTag=0;

        int lenghth = Cards.Count;

        List<int> ls = new List<int>();

        string s = ExampleGameSession.instance.Hakam;

        int Value = 0;
        // With HakamPadi false, only cards sharing Cards[0]'s first letter compete.
        if (!ExampleGameSession.instance.HakamPadi)
        {
            for (int i = 0; i < lenghth; i++)
            {

                if (Cards[i][0] == Cards[0][0] && int.Parse(GameObject.Find(Cards[i]).tag) >= highestTag)
                {

                    highestTag = int.Parse(GameObject.Find(Cards[i]).tag);

                    Index = i;

                }

            }
        }
        else
        {
            // With HakamPadi set, cards of the Hakam's suit beat the led suit. For example, first
            // letters k, k, c with tags 5, 9, 2 and a Hakam starting with c give ls = [2], so
            // index 2 wins. With HakamPadi false, the same cards give index 1.
            for (int i = 0; i < lenghth;i++)
            {
                string k = Cards[i];

                if(k[0]== s[0])
                {
                    ls.Add(i);
                }
            }

            if (ls.Count!=0)
            {

                // A lone Hakam-suit card wins without its tag being read.
                if (ls.Count==1)
                {
                    Index = ls.ElementAt(0);
                }
                else
                {

                    for (int i = 0; i < lenghth; i++)
                    {



                        string m = Cards[i];



                        if (m[0] == s[0] && int.Parse(GameObject.Find(Cards[i]).tag) >= highestTag)
                        {


                            highestTag = int.Parse(GameObject.Find(Cards[i]).tag);

                            Index = i;
                            Value++;

                        }
                    }

                }

                
            
            }
            else
            {
                // No Hakam-suit card was played, so the led suit decides as in the first branch.
                for(int i = 0; i < lenghth; i++)
                {
                    string kl = Cards[i];
                    string kll = Cards[0];

                    if (kl[0]==kll[0] && int.Parse(GameObject.Find(Cards[i]).tag) >= highestTag)
                    {

                        highestTag = int.Parse(GameObject.Find(Cards[i]).tag);

                        Index = i;
                    }

                }
            }
        }

        return Index;

    }

    /// <summary>
    /// Keeps the played cards on screen for 1.8 seconds, then advances the utter counter and hides
    /// each card in Cards by name, through Rpcs on the host and Cmds on a client. Cards is read
    /// after the wait, so it hides whatever the list holds at that moment.
    /// </summary>
    IEnumerator HideRunningCard(SyncListString Cards)
    {
        

        yield return new WaitForSeconds(1.8f);

        if (isServer)
        {
            CallRpcSetTotalUtter();

            for (int i=0;i<Cards.Count;i++)
            {
                CallRpcHide_RunningCard_rpc(Cards[i]);
            }
        }
        else
        {
           
            CallCmdSetTotalUtter();
            for (int i = 0; i < Cards.Count; i++)
            {
                CallCmdHide_RunningCard_cmd(Cards[i]);
                
            }
        }

       

    }

    #region SetpositionOfCards
    /// <summary>
    /// This method is Slet the position of all card's according to there index.
    /// </summary>
    public void SetPositionOfAllCards(SyncListString deak)
    {
        // Builds a fan centred on PositionOfCards[6]. Cards right of the middle take slots 6+i
        // with z of -i-1 and a tilt of -1.5 degrees per step. Cards to the left take lower slots
        // with positive z and the opposite tilt. An empty deck does nothing.
        if (deak.Count % 2 == 0)
        {

            // Example with 4 cards: left=1 and right=2. At i=0, deak[2] goes to slot 6 (z -1, 0°)
            // and deak[1] to slot 5 (z 1, 1.5°). At i=1, deak[3] goes to slot 7 and deak[0] to
            // slot 4, so slots 4 to 7 are used.
            int left = deak.Count / 2 - 1;

            int right = deak.Count / 2;

            for (int i = 0; i < deak.Count / 2; i++)
            {
                print("Hello :- " + i);

                GameObject.Find(deak[right]).transform.position = new Vector3(PositionOfCards[6 + i].x, PositionOfCards[6 + i].y, -i - 1);
                GameObject.Find(deak[right]).transform.rotation = Quaternion.Euler(0,0, -i *1.5f);

                GameObject.Find(deak[left]).transform.position = new Vector3(PositionOfCards[6 - i - 1].x, PositionOfCards[6 - i - 1].y, i + 1);
                GameObject.Find(deak[left]).transform.rotation = Quaternion.Euler(0, 0,  (i +1)* 1.5f);

                right++;

                left--;
            }
        }
        else
        {
            // Odd count: the middle card deak[n/2] sits at slot 6 with z 0 and no tilt, then pairs
            // spread outward. With 5 cards, deak[3] and deak[1] take slots 7 and 5, and deak[4]
            // and deak[0] take 8 and 4. A 13-card hand reaches slots 0 to 12, so PositionOfCards
            // needs 13 entries; a 14-card hand would ask for slot -1.
            int left = deak.Count / 2 - 1;

            int right = deak.Count / 2 + 1;

            for (int i = 0; i < deak.Count / 2 + 1; i++)
            {
                // Iteration 0 places only the middle card; right and left start moving from
                // iteration 1.
                if (i == 0)
                {
                    GameObject.Find(deak[deak.Count / 2]).transform.position = new Vector3(PositionOfCards[6].x, PositionOfCards[6].y, 0);
                    GameObject.Find(deak[deak.Count / 2]).transform.rotation = Quaternion.Euler(0,0, 0);
                }
                else
                {

                    GameObject.Find(deak[right]).transform.position = new Vector3(PositionOfCards[6 + i].x, PositionOfCards[6 + i].y, -i - 1);
                    GameObject.Find(deak[right]).transform.rotation = Quaternion.Euler(0,0, -i * 1.5f);

                    GameObject.Find(deak[left]).transform.position = new Vector3(PositionOfCards[6 - i].x, PositionOfCards[6 - i].y, i + 1);
                    GameObject.Find(deak[left]).transform.rotation = Quaternion.Euler(0, 0,  i * 1.5f);

                    right++;

                    left--;

                }

            }
        }

    }
    #endregion

    #region Rpc Functions
    /// <summary>
    /// This RPC is invoked when game start; the local player sends its coins and starts the coroutine to set position of all player.
    /// </summary>
    [ClientRpc]
    public void RpcOnStartedGame()
    {

        // The PlayerPrefs key Coins falls back to 5000 when nothing is saved. The value reaches
        // the server through CmdSetPLayerCoin.
        if (isLocalPlayer)
        {

            CallCmdSetPLayerCoin(PlayerPrefs.GetInt("Coins", 5000));
            
            StartCoroutine(CallLateFunction(ExampleGameSession.instance.TotalPlayer));
        }
    }


    /// <summary>
    /// Server side: stores the coin count reported by the owning client in NetworkplayerCoin.
    /// </summary>
    [Command]

    public void CmdSetPLayerCoin(int pC)
    {
        NetworkplayerCoin = pC;
    }
    #endregion


    #region  LateProcessForLocalPLayer
    /// <summary>
    /// Lays out the seats for the table size, waits 1.5 seconds, then plays the highest-card
    /// animation. Any TotalPlayer other than 4 uses the six-player data. Android devices with a
    /// diagonal over 7.5 inches get the _Mitab clip, and at six-player tables the _Mitab layout
    /// too. At four players the layout is the same on every device.
    /// </summary>
    IEnumerator CallLateFunction(int totalPlayer)
    {
        if (totalPlayer == 4)
        {
            SetPositionsOfLocalPlayer(PLayerPosition4, AnchorMIn4, AnchorMax4);

            yield return new WaitForSeconds(1.5f);

            if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
            {
                PlayHighestCardAnimation(HighestAnimationName4_Mitab);
            }
            else
            {
                PlayHighestCardAnimation(HighestAnimationName4_Normal);

            }

        }
        else
        {
            if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
            {
                SetPositionsOfLocalPlayer(PLayerPosition6_Mitab, AnchorMIn6, AnchorMax6);
            }
            else
            {
                SetPositionsOfLocalPlayer(PLayerPosition6, AnchorMIn6, AnchorMax6);
            }

            yield return new WaitForSeconds(1.5f);

            if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
            {
                PlayHighestCardAnimation(HighestAnimationName6_Mitab);
            }
            else
            {
                PlayHighestCardAnimation(HighestAnimationName6_Normal);
            }
            
        }

    }


    /// <summary>
    /// Uses the same 1.5-second wait and clip choice as CallLateFunction, but never calls
    /// SetPositionsOfLocalPlayer.
    /// </summary>
    IEnumerator CallLateFunction_PLayAgain(int totalPlayer)
    {
        if (totalPlayer == 4)
        {


            yield return new WaitForSeconds(1.5f);

            if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
            {
                PlayHighestCardAnimation(HighestAnimationName4_Mitab);
            }
            else
            {
                PlayHighestCardAnimation(HighestAnimationName4_Normal);
            }

        }
        else
        {
            yield return new WaitForSeconds(1.5f);

            if (Application.platform == RuntimePlatform.Android && DeviceDiagonalSizeInInches() > 7.5f)
            {
                PlayHighestCardAnimation(HighestAnimationName6_Mitab);
            }
            else
            {
                PlayHighestCardAnimation(HighestAnimationName6_Normal);
            }

        }

    }
    #endregion
}
