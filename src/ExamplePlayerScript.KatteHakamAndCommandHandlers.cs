/*
 * Chooses a card from a player's hand and carries the player object's network traffic.
 * CheckTheCards reads the four suit lists and returns one of their counts. CheckMindi takes one to
 * three lists of card names and makes sorted copies with CardSortForKatteHakam. With two or three
 * lists it passes them to CompairCards, which scores the lists position by position on their
 * integer tags and returns a GameObject from the winning list. The Network properties,
 * InvokeSyncList handlers, InvokeCmd handlers and CallCmd senders move sync vars, list updates and
 * commands between client and server.
 */
using UnityEngine.Networking;
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using System.Linq;
using System.Runtime.InteropServices;
using Random = System.Random;
using UnityEngine.Events;
using System.Timers;

public partial class ExamplePlayerScript : CaptainsMessPlayer
{

    //UNetVersion
    private void UNetVersion()
    {
    }
    #region Game mechanics
    /// <summary>
    /// This Method used to check points and high rank cards for have point.
    /// </summary>
    /// <param name="EPS"></param>
    /// <returns></returns>
    public int CheckTheCards(ExamplePlayerScript EPS)
    {
        // Maps each suit key to the size of its list; the keys are the only link back to the
        // lists, and one of them is compared with the char from CheckKapatPlayer.
        Dictionary<char, int> dict = new Dictionary<char, int>();
        int returnValue = 0;
        dict.Add('c', EPS.Chatti.Count);
        dict.Add('f', EPS.Fali.Count);
        dict.Add('k', EPS.Kali.Count);
        dict.Add('l', EPS.Lali.Count);
        // Reorders by count, largest first; OrderByDescending is stable, so ties keep the
        // insertion order c, f, k, l. Example: Chatti 3, Fali 3, Kali 2, Lali 5 becomes l5, c3,
        // f3, k2.
        dict = dict.OrderByDescending(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
        foreach (char KeyValue in dict.Keys)
        {
            int value = dict[KeyValue];
            // A count of 4 or more is returned whatever its key; because the counts only fall
            // along the loop, only the first, largest count can take this branch.
            if (value >= 4)
            {
                returnValue = value;
                break;
            }
            else
            {
                // Below 4, a suit is skipped only when its key equals the char from
                // CheckKapatPlayer, which is called again on each pass. The four keys differ, so
                // at most one suit is skipped. Example: c3, f3, k2, l2 with 'c' from
                // CheckKapatPlayer returns Fali's 3.
                char kapatPlayer = CheckKapatPlayer(EPS);
                if (KeyValue != kapatPlayer)
                {
                    returnValue = value;
                    break;
                }
            }
        }
        // The loop always assigns before it ends, so the result is always one of the four counts,
        // 0 when that list is empty.
        return returnValue;
    }
    /// <summary>
    /// /// This Method used to check high rank cards for have point.(Prediction Method)
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    public GameObject CheckMindi(List<List<string>> card)
    {
        // ElementAt(0) throws on an empty outer list, so callers must pass at least one list of
        // names.
        int count = card.ElementAt(0).Count;
        GameObject highestCardObj = null;
        if (card.Count == 1)
        {
            List<string> tempcard_L1 = new List<string>();
            tempcard_L1 = card.ElementAt(0);
            // The sorted copy is used only for the fallback pick. The search loop reads the
            // unsorted input by index, and that input holds the same names.
            tempcard_L1 = CardSortForKatteHakam(tempcard_L1);
            for (int i_l1 = 0; i_l1 < tempcard_L1.Count; i_l1++)
            {
                GameObject highestCard = GameObject.Find(card.ElementAt(0).ElementAt(i_l1));
                // Tag "9" marks the preferred card; the loop keeps overwriting, so with several
                // matches the last one in input order wins. GameObject.Find gives null for a name
                // with no active object, and reading its tag then throws.
                if (highestCard.tag == "9")
                {
                    highestCardObj = highestCard;
                }
            }
            if (highestCardObj == null)
            {
                // With no card tagged "9", PickTheSmallestValueCard chooses from the sorted copy.
                highestCardObj = PickTheSmallestValueCard(tempcard_L1);
            }
        }
        else if (card.Count == 2)
        {

            List<string> tempcard_L2_1 = new List<string>();
            List<string> tempcard_L2_2 = new List<string>();

            tempcard_L2_1 = card.ElementAt(0);
            tempcard_L2_2 = card.ElementAt(1);

            tempcard_L2_1 = CardSortForKatteHakam(tempcard_L2_1);
            tempcard_L2_2 = CardSortForKatteHakam(tempcard_L2_2);
            // A null third list is accepted because CompairCards reads cardList3 only when count
            // is 3.
            highestCardObj = CompairCards(card.Count, tempcard_L2_1, tempcard_L2_2, null);

        }
        else
        {
            // Three or more lists land here, but only the first three are sorted and compared.
            // With four or more, card.Count matches neither branch in CompairCards, so null comes
            // back.
            List<string> tempcard_L3_1 = new List<string>();
            List<string> tempcard_L3_2 = new List<string>();
            List<string> tempcard_L3_3 = new List<string>();
            tempcard_L3_1 = card.ElementAt(0);
            tempcard_L3_2 = card.ElementAt(1);
            tempcard_L3_3 = card.ElementAt(2);
            tempcard_L3_1 = CardSortForKatteHakam(tempcard_L3_1);
            tempcard_L3_2 = CardSortForKatteHakam(tempcard_L3_2);
            tempcard_L3_3 = CardSortForKatteHakam(tempcard_L3_3);
            highestCardObj = CompairCards(card.Count, tempcard_L3_1, tempcard_L3_2, tempcard_L3_3);
        }
        return highestCardObj;
    }

    /// <summary>
    /// This Moethed for compair 2 ,3 cards for high rank cards for have point(Prediction Method)
    /// </summary>
    /// <param name="count"></param>
    /// <param name="cardList1"></param>
    /// <param name="cardList2"></param>
    /// <param name="cardList3"></param>
    /// <returns></returns>
    public GameObject CompairCards(int count, List<string> cardList1, List<string> cardList2, List<string> cardList3)
    {
        // i, j and k are the scores of cardList1, cardList2 and cardList3.
        int j = 0;
        int i = 0;
        int k = 0;
        GameObject highestCardObj = null;
        if (count == 3)
        {
            // Walks the positions of cardList1. The other lists need at least as many entries or
            // ElementAt throws, and every name must resolve to an object whose tag parses as an
            // int, or int.Parse throws.
            for (int i_Os = 0; i_Os < cardList1.Count; i_Os++)
            {
                // A strictly highest tag at a position scores one point for its list.
                if (int.Parse(GameObject.Find(cardList1.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList2.ElementAt(i_Os)).tag) && int.Parse(GameObject.Find(cardList1.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList3.ElementAt(i_Os)).tag))
                {
                    i++;  //first
                }
                else if (int.Parse(GameObject.Find(cardList2.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList1.ElementAt(i_Os)).tag) && int.Parse(GameObject.Find(cardList2.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList3.ElementAt(i_Os)).tag))
                {
                    j++;    //second
                }
                else if (int.Parse(GameObject.Find(cardList3.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList1.ElementAt(i_Os)).tag) && int.Parse(GameObject.Find(cardList3.ElementAt(i_Os)).tag) > int.Parse(GameObject.Find(cardList2.ElementAt(i_Os)).tag))
                {
                    k++;    //Third
                }
                else
                {
                    // Any tie for the top scores all three lists, even one that was lower; for
                    // example, tags 9, 7, 9 add one to i, j and k.
                    i++; j++; k++;//All
                }
            }
            // Only a strictly highest score selects a list, and every tie falls to cardList1.
            // Example: list1 tags [9,5], list2 [7,8], list3 [9,2] give i=1, j=2, k=1, so cardList2
            // is chosen.
            if (i > j && i > k)
            {
                // Inside the chosen list the rule matches CheckMindi: the last card tagged "9"
                // wins, otherwise PickTheSmallestValueCard decides.
                for (int i_OS = 0; i_OS < cardList1.Count; i_OS++)
                {
                    if (GameObject.Find(cardList1.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList1.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList1);
                }
            }
            else if (j > i && j > k)
            {
                for (int i_OS = 0; i_OS < cardList2.Count; i_OS++)
                {
                    if (GameObject.Find(cardList2.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList2.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList2);
                }
            }
            else if (k > i && k > j)
            {
                for (int i_OS = 0; i_OS < cardList3.Count; i_OS++)
                {
                    if (GameObject.Find(cardList3.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList3.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList3);
                }
            }
            else
            {
                // Reached on any tie for the highest score, so cardList1 supplies the card.
                for (int i_OS = 0; i_OS < cardList1.Count; i_OS++)
                {
                    if (GameObject.Find(cardList1.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList1.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {

                    highestCardObj = PickTheSmallestValueCard(cardList1);
                }
            }
        }
        else if (count == 2)
        {
            // Two-list path: the higher tag at a position scores one point, and equal tags score
            // both lists, so only strict wins separate i from j. Example: [9,4] against [8,4]
            // gives i=2, j=1 and selects cardList1.
            for (int i_C = 0; i_C < cardList1.Count; i_C++)
            {

                if (int.Parse(GameObject.Find(cardList1.ElementAt(i_C)).tag) > (int.Parse(GameObject.Find(cardList2.ElementAt(i_C)).tag)))
                {
                    i++;
                }
                else if (int.Parse(GameObject.Find(cardList1.ElementAt(i_C)).tag) < (int.Parse(GameObject.Find(cardList2.ElementAt(i_C)).tag)))
                {
                    j++;
                }
                else
                {
                    i++;
                    j++;
                }
            }
            if (i > j)
            {
                for (int i_OS = 0; i_OS < cardList1.Count; i_OS++)
                {
                    if (GameObject.Find(cardList1.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList1.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList1);
                }
            }
            else if (i < j)
            {
                for (int i_OS = 0; i_OS < cardList2.Count; i_OS++)
                {
                    if (GameObject.Find(cardList2.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList2.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList2);
                }
            }
            else
            {
                // Equal scores use cardList1.
                for (int i_OS = 0; i_OS < cardList1.Count; i_OS++)
                {
                    if (GameObject.Find(cardList1.ElementAt(i_OS)).tag == "9")
                    {
                        highestCardObj = GameObject.Find(cardList1.ElementAt(i_OS));
                    }
                }
                if (highestCardObj == null)
                {
                    highestCardObj = PickTheSmallestValueCard(cardList1);
                }
            }
        }
        // Null when count is neither 2 nor 3.
        return highestCardObj;
    }
    /// <summary>
    /// This Method for sort Cards for high rank card have point(Prediction method)
    /// </summary>
    /// <param name="GameCard"></param>
    /// <returns></returns>
    public List<string> CardSortForKatteHakam(List<string> GameCard)
    {
        // Builds a new list, so the caller's list keeps its order.
        List<string> cardHolderList = new List<string>();
        for (int i = 0; i < GameCard.Count; i++)
        {
            cardHolderList.Add(GameCard[i]);
        }
        // List<string>.Sort uses the default culture-aware string comparer, so names are ordered
        // as text, not by card value. For example, "c9", "c2", "c10" sorts ascending to "c10",
        // "c2", "c9", and Reverse then gives "c9", "c2", "c10".
        cardHolderList.Sort();
        cardHolderList.Reverse();
        return cardHolderList;
    }
    #endregion
    #region Nework Functions
    /// <summary>
    /// this method used for show the scren messages.
    /// </summary>
    void OnGUI() //Screen messages
    {
        // Only the local player's instance lays out this area.
        if (isLocalPlayer)
        {
            // The area spans the full width, starts at 80% of the screen height and is 100 pixels
            // tall; on a 1920-pixel-high screen it begins at y = 1536. The Begin and End calls
            // must stay paired for GUILayout.
            GUILayout.BeginArea(new Rect(0, Screen.height * 0.8f, Screen.width, 100));
            GUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            GUILayout.FlexibleSpace();
            GUILayout.EndHorizontal();
            GUILayout.EndArea();

        }

    }
    #endregion
    #region Winning Screen(Extream)
    /// <summary>
    /// This Method used for exist button on winning screen.
    /// </summary>

    public void ClickOnExitOnWinnigScreen()
    {
    }

    #endregion

    #region DicideThePlayerToPlayCard(PrifectionMethod)
    public static float DeviceDiagonalSizeInInches()
    {
        // Converts each axis to inches; for example, 1080 x 1920 pixels at 480 dpi gives 2.25 and
        // 4.
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;

        // Pythagoras: sqrt(2.25² + 4²) = sqrt(21.0625) ≈ 4.59 inches. When Screen.dpi reports 0,
        // the float divisions give infinity instead of throwing.
        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));
        return diagonalInches;
    }
    #endregion

    #region Nework Properties
    /// <summary>
    ///  [NetworkProperty] This NetworkProperty for KapatUttar
    /// </summary>
    public char NetworkKapatUttar
    {
        get
        {
            return KapatUttar;
        }
        [param: In]
        set
        {
            // SetSyncVar stores the value in KapatUttar and flags dirty bit 524288 (1 << 19), so
            // the field goes out in the server's next update. Assigning KapatUttar directly skips
            // that flag. Each property here uses its own single bit, and no two sync vars of the
            // class may share one.
            base.SetSyncVar<char>(value, ref KapatUttar, 524288u);
        }
    }
    /// <summary>
    /// [NetworkProperty] This NetworkProperty for Kapat Bool
    /// </summary>
    public bool NetworkKapat
    {
        get
        {
            return Kapat;
        }
        [param: In]
        set
        {
            // Dirty bit 2097152 is 1 << 21; set Kapat through this property so the change is sent.
            base.SetSyncVar<bool>(value, ref Kapat, 2097152u);
        }
    }
    /// <summary>
    /// [NetworkProperty] This NetworkProperty for Running Event ID.
    /// </summary>
    public int NetworkRunningPlayearId
    {
        get
        {
            return RunningPlayearId;
        }
        [param: In]
        set
        {
            // Dirty bit 4194304 is 1 << 22.
            base.SetSyncVar<int>(value, ref RunningPlayearId, 4194304u);
        }
    }
    /// <summary>
    /// [NetworkProperty] This NetworkProperty for use First utter Index.
    /// </summary>
    public int NetworkFirstUtterIndex
    {
        get
        {
            return FirstUtterIndex;
        }
        [param: In]
        set
        {
            // Dirty bit 8388608 is 1 << 23.
            base.SetSyncVar<int>(value, ref FirstUtterIndex, 8388608u);
        }
    }
    /// <summary>
    /// [NetworkProperty] This NetworkProperty for use GamerollResult.
    /// </summary>
    public int NetworkrollResult
    {
        get
        {
            return rollResult;
        }
        [param: In]
        set
        {
            // Dirty bit 33554432 is 1 << 25.
            base.SetSyncVar<int>(value, ref rollResult, 33554432u);
        }
    }
    /// <summary>
    /// [NetworkProperty] This NetworkProperty for totalPoint.
    /// </summary>
    public int NetworktotalPoints
    {
        get
        {
            return totalPoints;
        }
        [param: In]
        set
        {
            // Dirty bit 67108864 is 1 << 26; totalPoints replicates only when it is changed
            // through this setter.
            base.SetSyncVar<int>(value, ref totalPoints, 67108864u);
        }
    }
    /// <summary>
    /// Client-side handler for PartnerIndex list updates. It logs and returns when no client is
    /// active. Otherwise it casts obj, which must be an ExamplePlayerScript or the cast throws, and
    /// lets the SyncList apply the operation read from reader. The InvokeSyncList handlers below
    /// follow the same pattern for their own lists.
    /// </summary>
    protected static void InvokeSyncListPartnerIndex(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList PartnerIndex called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).PartnerIndex.HandleMsg(reader);
    }
    /// <summary>
    /// Applies incoming DecideHighest list operations on the client.
    /// </summary>
    protected static void InvokeSyncListDecideHighest(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList DecideHighest called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).DecideHighest.HandleMsg(reader);
    }
    /// <summary>
    /// Applies incoming LocalPlayerDeck list operations on the client.
    /// </summary>
    protected static void InvokeSyncListLocalPlayerDeck(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList LocalPlayerDeck called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).LocalPlayerDeck.HandleMsg(reader);
    }
    /// <summary>
    /// The suit lists Fali, Kali, Chatti and Lali each have a handler like this one, and their
    /// counts feed CheckTheCards.
    /// </summary>
    protected static void InvokeSyncListFali(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList Fali called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).Fali.HandleMsg(reader);
    }
    protected static void InvokeSyncListKali(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList Kali called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).Kali.HandleMsg(reader);
    }
    protected static void InvokeSyncListChatti(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList Chatti called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).Chatti.HandleMsg(reader);
    }
    protected static void InvokeSyncListLali(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList Lali called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).Lali.HandleMsg(reader);
    }
    /// <summary>
    /// Applies incoming HakamUttar list operations on the client.
    /// </summary>
    protected static void InvokeSyncListHakamUttar(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList HakamUttar called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).HakamUttar.HandleMsg(reader);
    }
    /// <summary>
    /// Applies incoming BackCards list operations on the client.
    /// </summary>
    protected static void InvokeSyncListBackCards(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("SyncList BackCards called on server.");
            return;
        }
        ((ExamplePlayerScript)obj).BackCards.HandleMsg(reader);
    }

    #endregion

    /// <summary>
    /// Server-side entry for CmdSetPatnerImg. It logs and returns when the server is not active;
    /// otherwise it runs the command on the receiving instance with no arguments.
    /// </summary>
    protected static void InvokeCmdCmdSetPatnerImg(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetPatnerImg called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetPatnerImg();
    }
    /// <summary>
    /// Reads one GameObject, the value CallCmdClickOnClose writes after the netId. Each handler's
    /// reads must match the sender's writes in count, type and order.
    /// </summary>
    protected static void InvokeCmdCmdClickOnClose(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdClickOnClose called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdClickOnClose(reader.ReadGameObject());
    }
    /// <summary>
    /// No arguments follow the netId, matching CallCmdRollDie.
    /// </summary>
    protected static void InvokeCmdCmdRollDie(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdRollDie called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdRollDie();
    }
    /// <summary>
    /// No arguments follow the netId, matching CallCmdPlayAgain.
    /// </summary>
    protected static void InvokeCmdCmdPlayAgain(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdPlayAgain called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdPlayAgain();
    }
    protected static void InvokeCmdCmdSetProfileImg(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetProfileImg called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetProfileImg();
    }
    protected static void InvokeCmdCmdAddHakamUtter(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdAddHakamUtter called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdAddHakamUtter(reader.ReadGameObject());
    }
    /// <summary>
    /// Arguments are read as two strings and then a Vector3, so the sender must write them in that
    /// order.
    /// </summary>
    protected static void InvokeCmdCmdSetHideHakam(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetHideHakam called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetHideHakam(reader.ReadString(), reader.ReadString(), reader.ReadVector3());
    }
    /// <summary>
    /// Reads a string and then a GameObject.
    /// </summary>
    protected static void InvokeCmdCmdSendCard(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSendCard called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSendCard(reader.ReadString(), reader.ReadGameObject());
    }
    protected static void InvokeCmdCmdSetImageForCurrentUtter(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetImageForCurrentUtter called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetImageForCurrentUtter(reader.ReadGameObject());
    }
    /// <summary>
    /// The int travels as a packed unsigned 32-bit value and is cast back; a negative int cast to
    /// uint by the sender comes back unchanged.
    /// </summary>
    protected static void InvokeCmdCmdsetResult(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdsetResult called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdsetResult((int)reader.ReadPackedUInt32());
    }
    protected static void InvokeCmdCmdShowTaj(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdShowTaj called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdShowTaj(reader.ReadGameObject());
    }
    /// <summary>
    /// Reads the index as a packed uint cast to int.
    /// </summary>
    protected static void InvokeCmdCmdSetHighest_Index_cmd(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetHighest_Index_cmd called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetHighest_Index_cmd((int)reader.ReadPackedUInt32());
    }
    protected static void InvokeCmdCmdHide_RunningCard_cmd(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdHide_RunningCard_cmd called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdHide_RunningCard_cmd(reader.ReadString());
    }
    /// <summary>
    /// Reads one string argument.
    /// </summary>
    protected static void InvokeCmdCmdSet_Hakam(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSet_Hakam called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSet_Hakam(reader.ReadString());
    }
    protected static void InvokeCmdCmdAllowToHakam(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdAllowToHakam called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdAllowToHakam(reader.ReadGameObject());
    }
    protected static void InvokeCmdCmdSetTotalUtter(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetTotalUtter called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetTotalUtter();
    }
    protected static void InvokeCmdCmdMyTurn_Flag(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdMyTurn_Flag called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdMyTurn_Flag(reader.ReadGameObject());
    }
    /// <summary>
    /// The char and the int each travel as packed uint values and are cast back, followed by two
    /// GameObjects, in that order.
    /// </summary>
    protected static void InvokeCmdCmdHideBackCardFromAllPlayer(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdHideBackCardFromAllPlayer called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdHideBackCardFromAllPlayer((char)reader.ReadPackedUInt32(), (int)reader.ReadPackedUInt32(), reader.ReadGameObject(), reader.ReadGameObject());
    }
    /// <summary>
    /// Reads the coin value as a packed uint cast to int.
    /// </summary>
    protected static void InvokeCmdCmdSetPLayerCoin(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command CmdSetPLayerCoin called on client.");
            return;
        }
        ((ExamplePlayerScript)obj).CmdSetPLayerCoin((int)reader.ReadPackedUInt32());
    }
    /// <summary>
    /// Client entry for CmdSetPatnerImg. It logs and returns without an active client, runs the
    /// command directly when this instance is also the server, and otherwise builds and sends a
    /// command message.
    /// </summary>
    public void CallCmdSetPatnerImg()
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("Command function CmdSetPatnerImg called on server.");
            return;
        }
        if (isServer)
        {
            CmdSetPatnerImg();
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        // SendCommandInternal writes the message length into this leading short when it finishes
        // the message. The message type and command hash follow so the server can find the
        // matching handler.
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Command);
        networkWriter.WritePackedUInt32((uint)kCmdCmdSetPatnerImg);
        // The netId tells the server which networked object receives the command.
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // Sent on channel 0.
        SendCommandInternal(networkWriter, 0, "CmdSetPatnerImg");
    }
    public void CallCmdClickOnClose(GameObject obj)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("Command function CmdClickOnClose called on server.");
            return;
        }
        // On a host the command runs in place and no message is sent.
        if (isServer)
        {
            CmdClickOnClose(obj);
            return;
        }
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Command);
        networkWriter.WritePackedUInt32((uint)kCmdCmdClickOnClose);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        // obj is written after the netId, matching the single ReadGameObject in
        // InvokeCmdCmdClickOnClose.
        networkWriter.Write(obj);
        SendCommandInternal(networkWriter, 0, "CmdClickOnClose");
    }
    public void CallCmdRollDie()
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("Command function CmdRollDie called on server.");
            return;
        }
        if (isServer)
        {
            CmdRollDie();
            return;
        }
        // Same layout as the other senders, with no arguments after the netId.
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Command);
        networkWriter.WritePackedUInt32((uint)kCmdCmdRollDie);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendCommandInternal(networkWriter, 0, "CmdRollDie");
    }
    public void CallCmdPlayAgain()
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("Command function CmdPlayAgain called on server.");
            return;
        }
        if (isServer)
        {
            CmdPlayAgain();
            return;
        }
        // Same layout again; InvokeCmdCmdPlayAgain reads nothing beyond the header.
        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write(MsgType.Command);
        networkWriter.WritePackedUInt32((uint)kCmdCmdPlayAgain);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        SendCommandInternal(networkWriter, 0, "CmdPlayAgain");
    }
}
