/*
 * Networked card-game player that serializes its own synced fields by hand and runs the coroutines
 * for playing cards, AI turns and the dealing animation. OnSerialize and OnDeserialize must stay
 * mirror images: the same fields, in the same order, under the same dirty bits. When a card is
 * played, HideRunningCard animates it to the table and then either settles the finished trick or
 * hands the turn to the next seat. AI seats are driven on the server through
 * HundleTheCardsPlayOfAIPlayear. Seats are indexes into networkManager.lobbySlots, and the trick's
 * cards and the player count are read from ExampleGameSession.instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using System;
using System.Linq;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using GoogleMobileAds.Api;


public partial class ExamplePlayerScript : CaptainsMessPlayer
{

    /// <summary>
    /// The base class writes first, so its data always comes before this class's fields in the
    /// stream. There are two modes: forceAll writes every field with no mask, and otherwise only
    /// the fields whose dirty bit is set are written.
    /// </summary>
    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        bool wroteDirtyBits;
        bool result = base.OnSerialize(writer, forceAll);
        // The full-state order here must match the initialState branch of OnDeserialize field for
        // field. Moving any line means changing both methods.
        if (forceAll)
        {
            SyncListInt.WriteInstance(writer, this.PartnerIndex);
            SyncListString.WriteInstance(writer, this.DecideHighest);
            SyncListString.WriteInstance(writer, this.LocalPlayerDeck);
            SyncListString.WriteInstance(writer, this.Fali);
            SyncListString.WriteInstance(writer, this.Kali);
            SyncListString.WriteInstance(writer, this.Chatti);
            SyncListString.WriteInstance(writer, this.Lali);
            // KapatUttar is a char, so it travels as a packed unsigned integer and OnDeserialize
            // casts it back to char.
            writer.WritePackedUInt32((uint)this.KapatUttar);
            SyncListString.WriteInstance(writer, this.HakamUttar);
            writer.Write(this.Kapat);
            writer.WritePackedUInt32((uint)this.RunningPlayearId);
            writer.WritePackedUInt32((uint)this.FirstUtterIndex);
            SyncListString.WriteInstance(writer, this.BackCards);       
            writer.WritePackedUInt32((uint)this.rollResult);
            writer.WritePackedUInt32((uint)this.totalPoints);
            return true;
        }
        wroteDirtyBits = false;
        // wroteDirtyBits marks whether the mask has been written yet. Whichever dirty field comes first
        // writes the mask once, ahead of its own data.
        if ((base.syncVarDirtyBits & 4096u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListInt.WriteInstance(writer, this.PartnerIndex);
        }
        if ((base.syncVarDirtyBits & 8192u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.DecideHighest);
        }
        if ((base.syncVarDirtyBits & 16384u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.LocalPlayerDeck);
        }
        if ((base.syncVarDirtyBits & 32768u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.Fali);
        }
        if ((base.syncVarDirtyBits & 65536u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.Kali);
        }
        if ((base.syncVarDirtyBits & 131072u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.Chatti);
        }
        if ((base.syncVarDirtyBits & 262144u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.Lali);
        }
        if ((base.syncVarDirtyBits & 524288u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.WritePackedUInt32((uint)this.KapatUttar);
        }
        if ((base.syncVarDirtyBits & 1048576u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.HakamUttar);
        }
        if ((base.syncVarDirtyBits & 2097152u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.Write(this.Kapat);
        }
        if ((base.syncVarDirtyBits & 4194304u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.WritePackedUInt32((uint)this.RunningPlayearId);
        }
        if ((base.syncVarDirtyBits & 8388608u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.WritePackedUInt32((uint)this.FirstUtterIndex);
        }
        if ((base.syncVarDirtyBits & 16777216u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            SyncListString.WriteInstance(writer, this.BackCards);
        }
        if ((base.syncVarDirtyBits & 33554432u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.WritePackedUInt32((uint)this.rollResult);
        }
        if ((base.syncVarDirtyBits & 67108864u) != 0u)
        {
            if (!wroteDirtyBits)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
                wroteDirtyBits = true;
            }
            writer.WritePackedUInt32((uint)this.totalPoints);
        }
        // If no field was dirty, the mask is still written here. OnDeserialize's delta branch
        // always reads exactly one mask, so skipping it would shift every later read.
        if (!wroteDirtyBits)
        {
            writer.WritePackedUInt32(base.syncVarDirtyBits);
        }
        // Returns true when this class wrote any field data; otherwise it returns whatever the
        // base reported.
        return wroteDirtyBits || result;
    }
    /// <summary>
    /// Reads in exactly the order OnSerialize wrote: the base's data first, then either the full
    /// state or a mask followed by the dirty fields.
    /// </summary>
    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {
        base.OnDeserialize(reader, initialState);
        // initialState corresponds to forceAll on the writer, so every field is present and no
        // mask precedes them.
        if (initialState)
        {
            SyncListInt.ReadReference(reader, this.PartnerIndex);
            SyncListString.ReadReference(reader, this.DecideHighest);
            SyncListString.ReadReference(reader, this.LocalPlayerDeck);
            SyncListString.ReadReference(reader, this.Fali);
            SyncListString.ReadReference(reader, this.Kali);
            SyncListString.ReadReference(reader, this.Chatti);
            SyncListString.ReadReference(reader, this.Lali);
            this.KapatUttar = (char)reader.ReadPackedUInt32();
            SyncListString.ReadReference(reader, this.HakamUttar);
            this.Kapat = reader.ReadBoolean();
            this.RunningPlayearId = (int)reader.ReadPackedUInt32();
            this.FirstUtterIndex = (int)reader.ReadPackedUInt32();
            SyncListString.ReadReference(reader, this.BackCards);
            this.rollResult = (int)reader.ReadPackedUInt32();
            this.totalPoints = (int)reader.ReadPackedUInt32();
            return;
        }
        // Each set bit means that field's data follows, read in rising bit order. For example, a
        // mask of 4096 | 2097152 reads PartnerIndex and then Kapat, and nothing else.
        int dirtyBits = (int)reader.ReadPackedUInt32();
        if ((dirtyBits & 4096) != 0)
        {
            SyncListInt.ReadReference(reader, this.PartnerIndex);
        }
        if ((dirtyBits & 8192) != 0)
        {
            SyncListString.ReadReference(reader, this.DecideHighest);
        }
        if ((dirtyBits & 16384) != 0)
        {
            SyncListString.ReadReference(reader, this.LocalPlayerDeck);
        }
        if ((dirtyBits & 32768) != 0)
        {
            SyncListString.ReadReference(reader, this.Fali);
        }
        if ((dirtyBits & 65536) != 0)
        {
            SyncListString.ReadReference(reader, this.Kali);
        }
        if ((dirtyBits & 131072) != 0)
        {
            SyncListString.ReadReference(reader, this.Chatti);
        }
        if ((dirtyBits & 262144) != 0)
        {
            SyncListString.ReadReference(reader, this.Lali);
        }
        if ((dirtyBits & 524288) != 0)
        {
            this.KapatUttar = (char)reader.ReadPackedUInt32();
        }
        if ((dirtyBits & 1048576) != 0)
        {
            SyncListString.ReadReference(reader, this.HakamUttar);
        }
        if ((dirtyBits & 2097152) != 0)
        {
            this.Kapat = reader.ReadBoolean();
        }
        if ((dirtyBits & 4194304) != 0)
        {
            this.RunningPlayearId = (int)reader.ReadPackedUInt32();
        }
        if ((dirtyBits & 8388608) != 0)
        {
            this.FirstUtterIndex = (int)reader.ReadPackedUInt32();
        }
        if ((dirtyBits & 16777216) != 0)
        {
            SyncListString.ReadReference(reader, this.BackCards);
        }
        if ((dirtyBits & 33554432) != 0)
        {
            this.rollResult = (int)reader.ReadPackedUInt32();
        }
        if ((dirtyBits & 67108864) != 0)
        {
            this.totalPoints = (int)reader.ReadPackedUInt32();
        }
    }


    /// <summary>
    /// Plays one card from this player's hand. It removes the card, slides it to the table, and
    /// then either resolves the trick once every player has played or passes the turn to the next
    /// seat.
    /// </summary>
    IEnumerator HideRunningCard(GameObject card)
	{
		RemoveCard (card);
        // Lays out the cards left in the hand again now that one has been removed.
        SetPositionOfAllCards(LocalPlayerDeck);		
        // Sound is on unless the "Sound" preference has been set to something other than 1; it
        // defaults to 1.
        if (PlayerPrefs.GetInt ("Sound", 1) == 1)
		{
			 CardShuffleSound();
			if (card.tag == "9")
			{
				MindiSound ();	
            }
		}	

		// This is the face-up table rotation the card turns toward while it moves.
		Quaternion q = Quaternion.Euler (0f, 0f, -180f);	
		while (true)
		{	
			// The wait is shorter than a frame, so the loop in practice advances once per frame,
			// scaled by Time.deltaTime.
			yield return new WaitForSeconds (0.001f);
			// The target's z comes from how many cards are already in the trick, so each card
			// played lands at a different depth from the earlier ones.
			Vector3 up = new Vector3(0f, -1.5f, -ExampleGameSession.instance.CardInRunningUtter.Count);
				// The card moves at 50 units per second and rotates at 2500 degrees per second
				// toward the target.
				card.transform.position = Vector3.MoveTowards(card.transform.position, up, 50f * Time.deltaTime);
				card.transform.rotation = Quaternion.RotateTowards(card.transform.rotation, q, 2500f * Time.deltaTime);			
			// An exact comparison is enough here, because MoveTowards returns the target itself
			// once the remaining distance is within one step.
			if(card.transform.position == up)
			{
                // The rotation is snapped because it can still be short of -180 at the moment the
                // position arrives.
                card.transform.rotation = Quaternion.Euler(0f, 0f, -180f);
                break;
			}
		}
		// The trick is complete once it holds one card per player.
		if (ExampleGameSession.instance.CardInRunningUtter.Count == ExampleGameSession.instance.TotalPlayer)
		{
            // The checker's result is an offset from RunningPlayearId, and adding it gives a seat
            // that is wrapped once. For example, with 4 players, RunningPlayearId 2 and an offset
            // of 3, the sum is 5, which wraps to seat 1.
            int highest = CheckHighestCardInRunningUtter(ExampleGameSession.instance.CardInRunningUtter); 
			highest = highest + RunningPlayearId;
			if (highest > ExampleGameSession.instance.TotalPlayer - 1)
			{
				highest = highest - ExampleGameSession.instance.TotalPlayer;
			}

			StartCoroutine(HideRunningCard(ExampleGameSession.instance.CardInRunningUtter));
			StartCoroutine(DelayForSetResult(highest));
			StartCoroutine(DelayForEnableCollider(highest));
			// The server broadcasts the winning seat by RPC, and a client sends it to the server
			// by command.
			if (isServer)
				CallRpcSetHighest_Index_rpc (highest);
			else
				CallCmdSetHighest_Index_cmd (highest);
		}
		else
		{

				// The next seat is this player's index plus one, wrapping from the last seat back
				// to 0.
				int nexttIndex = playerIndex + 1;
				if (nexttIndex > ExampleGameSession.instance.TotalPlayer - 1)
				{
					nexttIndex = 0;
				}

				string CardName = ExampleGameSession.instance.CardInRunningUtter [0];
				// lobbySlots is indexed by seat, so this fetches the player whose turn comes next.
				ExamplePlayerScript player = networkManager.lobbySlots[nexttIndex] as ExamplePlayerScript;
				if (isServer)
					CallRpcSetImageForCurrentUtter(player.gameObject);
				else
					CallCmdSetImageForCurrentUtter(player.gameObject);
				// Only the server starts AI turns. It recognises an AI seat by its instantiated
				// object name, sets that seat's turn flag and starts its play routine.
				if (isServer)
				{
					if (player.gameObject.name == "ExampleAIPlayer(Clone)")
					{				
					player.NetworkMyturn_flag = true;
					StartCoroutine(player.HundleTheCardsPlayOfAIPlayear(player.playerIndex));
					}
				}
		}
	}




    /// <summary>
    /// Runs on the AI player's own object, after callers set its turn flag. After a pause it picks
    /// a card by the trick's situation and sends it through the same command that played cards use.
    /// </summary>
    public IEnumerator HundleTheCardsPlayOfAIPlayear(int Player_Id)
    {
        print("HundleTheCardsPlayOfAIPlayear.......................................................44444444444444444..." + playerIndex + "...localplayer..." + PlayerName);

        // This two-second pause comes before the AI acts.
        yield return  new WaitForSeconds(2);


        ExamplePlayerScript player = networkManager.lobbySlots[Player_Id] as ExamplePlayerScript;
        // The flag checked is this object's own. It is cleared before picking, so any other run
        // for the same turn that checks after this point does nothing.
        if (Myturn_flag)
        {
			NetworkMyturn_flag = false;
            print("HundleTheCardsPlayOfAIPlayear.......................................................555555555555555..." + Player_Id + "...localplayer..." + player.PlayerName + "...playerIndex..."+playerIndex);


            GameObject PickCard = null;

                            
                // There are three cases: leading the very first trick, leading any later trick, or
                // following a card already on the table.
                if (ExampleGameSession.instance.CardInRunningUtter.Count == 0)
                {
                    if (ExampleGameSession.instance.TotalUtter == 0)
                    {
                    PickCard = PickFirstCardOfFirstUttarOfAIPlayer(player);                        
                    // KapatUttar is set only while it is still a space. It takes the first
                    // character of the first card the AI leads in the first trick.
                    if (player.KapatUttar == ' ')
                        {
                        player.NetworkKapatUttar = PickCard.name[0];
                        }
                    }
                    else
                    {    
                     PickCard = PickCardOfNotFirstUttarFirstCard(player);

                    }
                }
                else
                {
                    // A follower picks according to the first character of the card that led the
                    // trick.
                    string FirstCardimageName = ExampleGameSession.instance.CardInRunningUtter[0];
                    char CardImageName = FirstCardimageName[0];

                    PickCard = PickSecoundCardOfAnyUttar(CardImageName, player);
                    
                }
            print("PickCard.name...111111111...From......AIPLayer....."+PickCard.name);
            // The card is identified by its GameObject name, which is how cards are found
            // elsewhere through GameObject.Find.
            CallCmdSendCard(PickCard.name,player.gameObject);            
        }
    }



    /// <summary>
    /// After a 1.8-second delay, gives the turn to the player at seat winnerIndex. This only happens while
    /// the session is still in WaitingForRolls.
    /// </summary>
    IEnumerator DistributeCardToPlayers(int winnerIndex)
    {
        // This delay lets the card animations finish before the turn is handed over.
        yield return new WaitForSeconds(1.8f);

        ExamplePlayerScript player = networkManager.lobbySlots[winnerIndex] as ExamplePlayerScript;
        // A state change during the delay cancels the handover.
        if (ExampleGameSession.instance.gameState == GameState.WaitingForRolls)
        {
            if (isServer)
                CallRpcSetImageForCurrentUtter(player.gameObject);
            else
                CallCmdSetImageForCurrentUtter(player.gameObject);

            // An AI seat is driven by its coroutine. A human seat instead gets a vibration and its
            // card colliders enabled so it can tap a card.
            if (player.gameObject.name == "ExampleAIPlayer(Clone)")
            {
                player.NetworkMyturn_flag = true;
                StartCoroutine(player.HundleTheCardsPlayOfAIPlayear(player.playerIndex));
            }
            else
            {
                player.NetworkMyturn_flag = true;
                player.PhoneVibrate();
                StartCoroutine(player.EnableTheColliders(player.LocalPlayerDeck));
            }
        }
    }


    /// <summary>
    /// Animates the deal on this client. It steps through 13 rounds, and in each round one step per
    /// seat either plays the back-card shuffle animation toward another seat or animates the local
    /// player's next card. It then hands the turn to seat highest if that seat is local.
    /// </summary>
    IEnumerator  RollingOfCardFromStartingStage1(int highest, bool sixPlayers, SyncListString Cards)
    {
     

        // st is the offset from this player's seat to the seat being dealt. Offset k is seat
        // playerIndex + k + 1, and offset N - 1 is the local player. Starting at highest -
        // playerIndex - 1 makes the deal begin at seat highest. For example, with 4 seats, highest
        // 2 and playerIndex 0, st starts at 1, so the order is seat 2, seat 3, the local seat,
        // then seat 1. st2 keeps the starting offset.
        int st = highest - playerIndex - 1;
        int st2 = highest - playerIndex - 1;

        if (!sixPlayers)
        {
            if (st < 0)
            {
                st = st + 4;
                st2 = st2 + 4;
            }           
        }
        else
        {

            if (st < 0)
            {
                st = st + 6;
                st2 = st2 + 6;
            }
        }
        int i, j;
        int cardIndex = 0;
        // Each round takes N steps and cycles st through all N offsets, so 13 rounds give every
        // seat 13 cards. The 14th round only detects the end.
        for (i = 0; i < 14; i++)
        {        
            for (j = 0; j < (sixPlayers ? 6 : 4); j++)
            {
                // Reaching round 13 back at the starting offset means the deal is complete. It
                // raises the session's first-trick flag and hides both deck backs. The break
                // leaves the inner loop, and round 13 is the outer loop's last.
                if (i == 13 && st == st2)
                {
                    ExampleGameSession.instance.NetworkFirstUtterFlag = true;
                    backCard.SetActive(false);
                    Middle_backCard.gameObject.SetActive(false);
                    break;
                }

                // Any offset other than the local one plays the matching Playershuffle animation.
                // That array needs one entry per other seat, so 3 entries for 4 players or 5 for
                // 6.
                if (st != (sixPlayers ? 6 : 4) - 1)
                {
                    backCard.GetComponent<Animator>().enabled = true;

                    if (!sixPlayers)
                    {
                        backCard.GetComponent<Animator>().Play(Playershuffle4[st], -1, 0f);
                    }
                    else
                    {
                        backCard.GetComponent<Animator>().Play(Playershuffle6[st], -1, 0f);
                    }

                    st = st + 1;
                    yield return new WaitForSeconds(0.17f);
                }
                else
                {
                    // At most 13 local cards are animated, using states "card1" through "card13"
                    // in hand order.
                    if (cardIndex >= 13)
                        continue;
                    GameObject.Find(Cards[cardIndex]).GetComponent<Animator>().enabled = true;
                    GameObject.Find(Cards[cardIndex]).GetComponent<Animator>().Play("card" + (cardIndex + 1));
                    yield return new WaitForSeconds(0.17f);
                    cardIndex = cardIndex + 1;
                    st = 0;
                }

            }

        }

        yield return new WaitForSeconds(0.1f);

        // If the local player was chosen to start, the turn flag is raised. A client also asks the
        // server through the command, and the cards are made playable.
        if(highest == playerIndex)
        {
            if(isClient)
            CallCmdMyTurn_Flag(gameObject);

            NetworkMyturn_flag = true;

            StartCoroutine(EnableTheColliders(LocalPlayerDeck));
            PhoneVibrate();

        }

        // Turns off every hand card's Animator so the animations no longer drive the cards'
        // transforms after the deal.
        for (j = 0; j < Cards.Count; j++)
        {                
            GameObject.Find(Cards[j]).GetComponent<Animator>().enabled = false;           
        }      
    }

    /// <summary>
    /// Uses the same dealing sequence and seat offsets as RollingOfCardFromStartingStage1. The
    /// differences are that it has no 0.1-second pause before the handover and that it enables
    /// every hand card's BoxCollider2D at the end.
    /// </summary>
    IEnumerator RollingOfCardFromStartingStage2(int highest, bool sixPlayers, SyncListString Cards)
    {
      
        int st = highest - playerIndex - 1;
        int st2 = highest - playerIndex - 1;

        if (!sixPlayers)
        {
            if (st < 0)
            {
                st = st + 4;
                st2 = st2 + 4;
            }
        }
        else
        {

            if (st < 0)
            {
                st = st + 6;
                st2 = st2 + 6;
            }
        }
        int i, j;
        int cardIndex = 0;
        for (i = 0; i < 14; i++)
        {

            for (j = 0; j < (sixPlayers? 6 : 4); j++)
            {
                if (i == 13 && st == st2)
                {
                    ExampleGameSession.instance.NetworkFirstUtterFlag = true;
                    backCard.SetActive(false);
                    Middle_backCard.gameObject.SetActive(false);
                    break;
                }

                if (st != (sixPlayers ? 6 : 4)-1)
                {
                    backCard.GetComponent<Animator>().enabled = true;

                    if (!sixPlayers)
                    {
                        backCard.GetComponent<Animator>().Play(Playershuffle4[st], -1, 0f);
                    }
                    else
                    {
                        backCard.GetComponent<Animator>().Play(Playershuffle6[st], -1, 0f);
                    }

                    st = st + 1;
                    yield return new WaitForSeconds(0.17f);
                }
                else
                {
                    if (cardIndex >= 13)
                        continue;
                    GameObject.Find(Cards[cardIndex]).GetComponent<Animator>().enabled = true;
                    GameObject.Find(Cards[cardIndex]).GetComponent<Animator>().Play("card" + (cardIndex + 1));
                    yield return new WaitForSeconds(0.17f);
                    cardIndex = cardIndex + 1;
                    st = 0;
                }

            }

        }       

        if (highest == playerIndex)
        {
			// Only the command depends on isClient. The turn flag, colliders and vibration follow
			// for the starting player in every case.
			if (isClient)
				CallCmdMyTurn_Flag(gameObject);
				NetworkMyturn_flag = true;
            StartCoroutine(EnableTheColliders(LocalPlayerDeck));
            PhoneVibrate();
        }

        // Every card's collider is switched on here regardless of whose turn it is, and its
        // Animator is switched off.
        for (j = 0; j < Cards.Count; j++)
        {
            GameObject.Find(Cards[j]).GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find(Cards[j]).GetComponent<Animator>().enabled = false;
        }
    }


    /// <summary>
    /// Holds one team's tallies: four per-kind counters, TotalMindi and TotalHand, and four First
    /// flags. [Serializable] lets Unity serialize it when it is a field of another object.
    /// </summary>
    [Serializable]
    public struct Team
    {
        public int LaliMindi;

        public int KaliMindi;

        public int FaliMindi;

        public int ChattiMindi;

        public int TotalMindi;

        public int TotalHand;

        public bool FirstKali;

        public bool FirstLali;

        public bool FirstFali;

        public bool FirstChatti;
    }
}
