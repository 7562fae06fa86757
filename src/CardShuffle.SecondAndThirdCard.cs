/*
 * Chooses the GameObject card that player Player_ID plays as the second or third card of the
 * running Uttar, with separate routines for before and after Hakam is known. Each routine first
 * asks CheckAnyPlayerContainsAnyCard whether the player holds the led initial c. It then looks at
 * whether CardsInRunningUttar already holds a card tagged "9", at HighestIndex and HighestCard's
 * numeric tag, and at which players have c in their HakamUttar. From there it walks a fixed ladder
 * of picker calls, where each null result falls through to the next choice. When the player lacks
 * c, the before-Hakam routines set HakamPadi, fix or reveal Hakam and record c in HakamUttar,
 * which FindEnymyKapatInUttar reads; the after-Hakam routines end with a random card from
 * TotalCards.
 */
using UnityEngine;
using System.Collections.Generic;

using System.Linq;
using System;

public partial class CardShuffle : MonoBehaviour
{
	/// <summary>
	/// Picks the player's card once Hakam is known. With c in hand it tries a tag "9" card or a
	/// threshold pick, then the smallest c card. Without c it chooses between Hakam cards, a tag
	/// "9" card of any initial and PickSmallestHideCard, depending on FindKapatInUttar and
	/// FindEnymyKapatInUttar. A null from every branch ends in a random card from TotalCards.
	/// </summary>
	public GameObject PicktheSecoundCardAfterHakam (char c, int Player_ID, GameObject HighestCard)
	{
		GameObject newCard = null;
		bool CheckCard = CheckAnyPlayerContainsAnyCard (c, Player_ID);
		if (CheckCard) {//AApdama card chhe
			// A tag "9" card already in CardsInRunningUttar makes the c branch use the fixed
			// thresholds 13 and then 10 instead of HighestCard's tag.
			bool CheckMindi = this.CheckMindiInRunningUttar (this.CardsInRunningUttar);//Uttar ma mindi kapai
			if (CheckMindi) {
				newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 13);//To jo aapdo akko hoi to akko nakhvano
				if (newCard == null) {
					newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 10);//Nahito bhero aapvano
				}
			} else {
				bool CheckPartnarHakam = this.CheckHakamPLayerID (Player_ID, 2);
				// When c equals Hakam's initial, a card is chosen here only in GameMode 1 with
				// CheckPartnarHakam true; every other case leaves newCard null for the
				// smallest-card fallback below.
				if (c == Hakam.name [0]) {
					if (GameMode == 1 && CheckPartnarHakam) {
						newCard = this.PickTheMindiFromTheUttar (c, Player_ID);
						if (newCard == null) {
							// HighestCard.tag must be an integer string, or Int32.Parse throws
							// FormatException; for example, a HighestCard tagged "11" passes 11 as
							// the threshold.
							newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
						}
					}
				} else {
					// A true partner check offers the tag "9" c card before the threshold pick; a
					// false one goes straight to the threshold pick.
					bool CheckPartnarKapatHakam = this.FindKapatInUttar (Player_ID, 2, c);//Partner kapyo che ?
					if (CheckPartnarKapatHakam) {
						newCard = this.PickTheMindiFromTheUttar (c, Player_ID);
						if (newCard == null) {
							newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
						}
					} else {
						newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));//partner nathi kapyo to high card 
					}
				}
			}
			// Every null left by the c branch, whether from no matching card or from the GameMode
			// check failing, becomes the smallest c card.
			if (newCard == null) {//high card banne ya mindi nathi banne
				newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
			}
		} else {//aapda ma card nathi 
			bool CheckMindi = this.CheckMindiInRunningUttar (this.CardsInRunningUttar);
			bool CheckPartnarHakam = this.CheckHakamPLayerID (Player_ID, 2);
			if (CheckMindi) {//Uttar ma mindi chhe
				if (c != Hakam.name [0]) {//uttar hakam ni nathi 
					bool CheckPartnarKapatHakam = this.FindKapatInUttar (Player_ID, 2, c);//Partner kapyo che ?
					// With count 2 this checks the players one and three places after Player_ID;
					// for example, Player_ID 3 in a four-player game checks players 0 and 2.
					bool CheckEnymyKapatHakam = this.FindEnymyKapatInUttar (Player_ID, 2, c);
					bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
					if (CheckHakam) {
						if (CheckEnymyKapatHakam) {
							// Against an opponent record the highest Hakam card is played, but a
							// tag "9" result is cleared so that PickSmallestHideCard below
							// supplies the card.
							newCard = this.PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
							if (newCard.tag == "9") {
								newCard = null;
							}
						} else {
							// Without that opponent record, the Hakam tag "9" card is offered
							// first, then the smallest Hakam card.
							newCard = this.PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
							if (newCard == null) {
								newCard = this.PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
							}
						}
					} else if (CheckPartnarKapatHakam) {
						// With no Hakam card but a true partner check, any tag "9" card from the
						// hand is given regardless of its initial; a null falls through to
						// PickSmallestHideCard.
						newCard = this.PickMindiForHideUttar (Player_ID);
						
					}
				} else {
					if (CheckPartnarHakam) {
						newCard = this.PickMindiForHideUttar (Player_ID);
					}
				}
				// Every null path in the branch where the Uttar already holds a tag "9" card ends
				// here.
				if (newCard == null) {
					newCard = this.PickSmallestHideCard (Player_ID);
				}
			} else {
				if (c != Hakam.name [0]) {//uttar hakam ni nathi
					bool CheckPartnarKapatHakam = this.FindKapatInUttar (Player_ID, 2, c);//Partner kapyo che ?
					if (CheckPartnarKapatHakam) {
						// With a true partner check, any tag "9" card comes first, then the Hakam
						// tag "9" card, then the smallest Hakam card; holding no Hakam card gives
						// PickSmallestHideCard.
						newCard = this.PickMindiForHideUttar (Player_ID);
						if (newCard == null) {
							bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
							if (CheckHakam) {
								newCard = this.PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
								if (newCard == null) {
									newCard = this.PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
								}
							} else {
								
								newCard = this.PickSmallestHideCard (Player_ID);
							}
						}
					} else {
						bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
						if (CheckHakam) {
							bool CheckEnymyKapatHakam = this.FindEnymyKapatInUttar (Player_ID, 2, c);
							if (CheckEnymyKapatHakam) {
								// With an opponent record the Hakam pick uses threshold 10 rather
								// than offering the Hakam tag "9" card.
								newCard = this.PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, 10);
							} else {
								newCard = this.PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
								if (newCard == null) {
									newCard = this.PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
									
								}
							}
							
						} else {
							newCard = this.PickSmallestHideCard (Player_ID);
						}
					}
					if (newCard == null) {
						// Random.Range with int bounds excludes the upper bound, so the index
						// stays inside TotalCards; with 5 cards it is 0 to 4.
						newCard = Playears [Player_ID].TotalCards.ElementAt (UnityEngine.Random.Range (0, Playears [Player_ID].TotalCards.Count));
					}
				} else {//uttar hakam ni chhe 
					if (CheckPartnarHakam) {

						// For a HighestCard tagged "13", an empty TotalAekka[c] skips the tag "9"
						// card and goes straight to PickSmallestHideCard; any other HighestCard
						// tries the tag "9" card first.
						if (HighestCard.tag == "13") {
							if (TotalAekka [c].Count >= 1) {
								newCard = this.PickMindiForHideUttar (Player_ID);
								if (newCard == null) {
									newCard = this.PickSmallestHideCard (Player_ID);
								}
							} else {
								newCard = this.PickSmallestHideCard (Player_ID);
							}
							
						} else {
							newCard = this.PickMindiForHideUttar (Player_ID);
							if (newCard == null) {
								newCard = this.PickSmallestHideCard (Player_ID);
							}
						}
						
						
					} else {
						newCard = this.PickSmallestHideCard (Player_ID);
					}
				}
			}
		}
		
		
		
		// This is the last guard for every path in the method: a null choice becomes a random card
		// from the hand.
		if (newCard == null) {//High card banne ya mindi nathi banne
			newCard = Playears [Player_ID].TotalCards.ElementAt (UnityEngine.Random.Range (0, Playears [Player_ID].TotalCards.Count));
		}
		return newCard;
		
	}

	/// <summary>
	/// Picks the second card before Hakam is known. Holding c gives a tag "9" card first, unless
	/// HighestCard is tagged "13", then the threshold pick at HighestCard's tag, then the smallest
	/// c card. Not holding c changes shared Hakam state as well as returning a card, and nothing
	/// here replaces a null from the pickers.
	/// </summary>
	public GameObject PicktheSecoundCardBeforeHakam (char c, int Player_ID, GameObject HighestCard)
	{
		GameObject newCard = null;
		bool CheckCard = CheckAnyPlayerContainsAnyCard (c, Player_ID);
		if (CheckCard) {
			// With HighestCard tagged "13", the tag "9" card is never offered; only the threshold
			// pick and then the smallest c card can be returned.
			if (System.Int32.Parse (HighestCard.tag) == 13) {
				newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
			} else {
				newCard = this.PickTheMindiFromTheUttar (c, Player_ID);
				if (newCard == null) {
					newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
				}
			}
			if (newCard == null) {
				newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
			}
		} else {
			HakamPadi = true;
			// In GameMode 0 the Hakam card is revealed through HideHakamPadi, HideTheBackHakamCard
			// and SetHakamToAllPlayers before PickCardFromHakam chooses the card to play.
			if (GameMode == 0) {
				HideHakamPadi = true;
				HideTheBackHakamCard (Player_ID);
				SetHakamToAllPlayers ();
				
				newCard = PickCardFromHakam (Player_ID);
			} else {
				// In other modes the chosen card itself becomes Hakam. It is assigned before
				// SetHakamToAllPlayers and before the initial comparison below, so both of them
				// see the new Hakam.
				newCard = PickCardToSetKatteHakam (Player_ID);
				Hakam = newCard;
				SetHakamToAllPlayers ();
				
				
			}
			// c is added to this player's HakamUttar only when it differs from Hakam's initial;
			// FindEnymyKapatInUttar reads these lists to learn which players lacked c.
			if (c != Hakam.name [0]) {
				Playears [Player_ID].HakamUttar.Add (c);
			}
			
		}
		return newCard;
	}
	
	/// <summary>
	/// Returns the first card in the player's TotalCards tagged "9", whatever its initial, or null
	/// when there is none, including for an empty hand.
	/// </summary>
	public GameObject PickMindiForHideUttar (int Player_ID)
	{
		GameObject card = null;
		int cardslegth = Playears [Player_ID].TotalCards.Count;
		for (int i = 0; i < cardslegth; i++) {
			GameObject card_local = Playears [Player_ID].TotalCards.ElementAt (i);
			if (card_local.tag == "9") {
				card = card_local;
				break;
				
			}
		}
		return card;
	}

	/// <summary>
	/// Picks the third card before Hakam is known. The no-c path matches
	/// PicktheSecoundCardBeforeHakam, while the c path also weighs HighestIndex, TotalAekka[c] and
	/// whether the running Uttar already holds a tag "9" card.
	/// </summary>
	public GameObject PickTheThirdCardBeforeHakam (char c, int Player_ID, GameObject HighestCard)
	{
		GameObject newCard = null;
		bool CheckCard = CheckAnyPlayerContainsAnyCard (c, Player_ID);
		if (CheckCard) {
			bool CheckMindi = this.CheckMindiInRunningUttar (this.CardsInRunningUttar);
			if (CheckMindi) {
				// With HighestIndex 0 and HighestCard tagged "13", the tag "9" c card is offered
				// only when TotalAekka[c] has at most one entry; otherwise null leads to the
				// smallest c card.
				if (this.HighestIndex == 0) {
					if (HighestCard.tag == "13") {//highest card akko chhe
						if (TotalAekka [c].Count <= 1) {
							newCard = PickTheMindiFromTheUttar (c, Player_ID);
						}
					} else {
						
						// Otherwise threshold 13 is tried, then the highest c card. A highest card
						// tagged "9" is cleared so that the smallest-card fallback runs instead.
						newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 13);
						if (newCard == null) {
							newCard = this.PickTheHighestCardFromAnyUttar (c, Player_ID);
							if (newCard.tag == "9") {
								newCard = null;
							}
						}
					}
					if (newCard == null) {
						newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
					}
				} else {
					// When HighestIndex is not 0 the order is threshold 13, then HighestCard's
					// tag, then the smallest c card.
					newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 13);
					if (newCard == null) {
						newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
						if (newCard == null)
							newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
					}
				}
			} else {
				if (HighestIndex == 0) {
					// For example, HighestCard tagged "13" with TotalAekka[c].Count at 1 offers
					// the tag "9" c card.
					if (HighestCard.tag == "13" && TotalAekka [c].Count <= 1) {
						newCard = PickTheMindiFromTheUttar (c, Player_ID);
						
					}
					// Only a HighestCard below 9 reaches this pick, so it never overwrites the tag
					// "13" choice above. Tag "5" gives threshold 10, while tag "9" or higher
					// leaves newCard as it was.
					if (System.Int32.Parse (HighestCard.tag) < 9) {
						newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 10);
					}
				} else {
					newCard = this.PickTheHighestCardthanMindi (c, Player_ID, System.Int32.Parse (HighestCard.tag));
				}
				if (newCard == null) {
					newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
				}
			}
		} else {
			// These are the same Hakam-setting steps, in the same order, and the same HakamUttar
			// recording as in PicktheSecoundCardBeforeHakam.
			HakamPadi = true;
			if (GameMode == 0) {
                HideHakamPadi = true;
				HideTheBackHakamCard (Player_ID);
				SetHakamToAllPlayers ();
				
				newCard = PickCardFromHakam (Player_ID);
			} else {
				newCard = PickCardToSetKatteHakam (Player_ID);
				Hakam = newCard;
				SetHakamToAllPlayers ();
				
				
			}
			if (c != Hakam.name [0]) {
				Playears [Player_ID].HakamUttar.Add (c);
			}
			
		}
		return newCard;
	}

	/// <summary>
	/// Picks the third card after Hakam is known and logs each decision through print. The partner
	/// check with count 1 and the opponent check with count 2 are computed once up front. The c
	/// branch ends at the smallest c card, the no-c branch at PickSmallestHideCard, and the method
	/// as a whole at a random card from the hand.
	/// </summary>
	public GameObject PickTheThirdCardAfterHakam (char c, int Player_ID, GameObject HighestCard)
	{
		print ("Pick the third card after hakam................................................................");
		GameObject newCard = null;
		bool CheckCard = CheckAnyPlayerContainsAnyCard (c, Player_ID);//Aapda pass card chhe
		bool CheckMindi = this.CheckMindiInRunningUttar (this.CardsInRunningUttar);//Uttar ma mindi chhe
		bool CheckPartnarKapat = this.FindKapatInUttar (Player_ID, 1, c);//mara teamnu koi kapyu 
		bool CheckEnymyKapatHakam = this.FindEnymyKapatInUttar (Player_ID, 2, c);
		int partner_ID = Player_ID + 2;
		if (partner_ID >= totalPlayear) {
			partner_ID -= totalPlayear;
		}
		if (CheckCard) {//AApda pass card chhe
			bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
			print ("Card AApdama chhe");
			if (CheckMindi) {//Uttar ma mindi chhe
				print ("Uttar ma mindi chhe");
				if (c == Hakam.name [0]) {
					print ("Uttar Hakam ni chhe");
					if (this.HighestIndex == 0) {
						print ("AApdu card bhare chhe");
						// A HighestCard tagged "13" with at most one TotalAekka[c] entry gets the
						// tag "9" card; any other HighestCard leads to the highest Hakam card.
						if (HighestCard.tag == "13" && TotalAekka [c].Count <= 1) {
							print ("Mindi Pick carvani chhe");
							newCard = PickTheMindiFromTheUttar (c, Player_ID);
						} else {
							print ("Hakam nu bhare ma bhare card utarvanu chhe");
							
							newCard = this.PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
							// If the player's highest Hakam card ranks below HighestCard, it is
							// swapped for the smallest Hakam card; for example, 11 against 12
							// gives the smallest.
							if (Int32.Parse (newCard.tag) < Int32.Parse (HighestCard.tag)) {
								print ("pan Chaddi ma revu Bhare card Nathi");
								
								newCard = this.PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
							}
						}
					} else {
						print ("Aapdu card Bhare nathi.");
						print ("Aapde Akko nakhavano chhe.");
						// Here the player tries threshold 13 first, then the same
						// highest-or-smallest Hakam comparison used above.
						newCard = this.PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, 13);
						if (newCard == null) {
							print ("Pan chaddi ma revu aapdi pase akko nathi");
							
							print ("etle aapde bhare hakam nakhavani chhe.");
							
							newCard = this.PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
							if (Int32.Parse (newCard.tag) < Int32.Parse (HighestCard.tag)) {
								print ("pan Chaddi ma revu Bhare hakam Nathi");
								
								print ("etle aapde nanama nanu card utarvanu chhe");
								
								newCard = this.PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
							}
						}
					}
				} else {//Uttar hakam ni nathi
					print ("Uttar hakam ni nathi.");
					if (this.HighestIndex == 0) {
						print ("aapdu card bhare chhe");
						// A true partner check prefers the tag "9" c card; failing that, threshold
						// 13 is tried only when HighestCard is not tagged "13".
						if (CheckPartnarKapat) {//parterner bheru kapyo ane aapde highest checl tame uttaryu 
							print ("AApdo bheru kape chhe etle mindi nakhavani chhe.");
							newCard = PickTheMindiFromTheUttar (c, Player_ID);
							if (newCard == null) {
								//mindi pan nati 
								//enymy ni pan mindi nathi
								if (HighestCard.tag != "13") {
									print ("Uattar ma mindi chhe etle akko nakhavano chhe.");
									newCard = PickTheHighestCardthanMindi (c, Player_ID, 13);
								}
							}
						} else {//partenr teama koi kapyo nathi.
							print ("Aapdo koi bheru kapto nathi.");
							// The tag "9" c card needs HighestCard tagged "13", at most one
							// TotalAekka[c] entry and no opponent record. A HighestCard not tagged
							// "13" tries threshold 13, and the remaining cases leave null.
							if (HighestCard.tag == "13" && TotalAekka [c].Count <= 1 && CheckEnymyKapatHakam == false) {
								print ("mindi nakhavani chhe.. Chhelo Akko chhe . enymy kapto nathi.");
								newCard = PickTheMindiFromTheUttar (c, Player_ID);
							} else if (HighestCard.tag != "13") {
								print ("Akko nakhavano chhe.");
								newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 13);
							}
						}
					} else {
						print ("aapdu card bhare nathi");
						// A HighestCard with Hakam's initial gets the tag "9" c card only when the
						// partner check is true and the tag is below 12; anything else falls to
						// the smallest c card.
						if (HighestCard.name [0] == Hakam.name [0]) {
							print ("bhare card hakam nu chhe");
							if (CheckPartnarKapat) {//BHare card hakam nu
								if (Int32.Parse (HighestCard.tag) < 12) {
									
									print ("Bhare thi nathi kapyu and aapdo bheru pachhal kape chhe etle mindi uttarvani chhe");
									newCard = PickTheMindiFromTheUttar (c, Player_ID);
								}
							}
						} else {//highest card bheru ke pana che
							// Against a HighestCard of another initial the order is threshold 13,
							// then the highest c card, swapped for the smallest c card if it ranks
							// below HighestCard.
							newCard = PickTheHighestCardthanMindi (c, Player_ID, 13);
							print ("uttar ma mindi chhe etle akko nakhavano chhe");
							if (newCard == null) {
								
								print ("pan aapdi pase akko nathi etle bhare ma bhare card nakahvanu chhe");
								newCard = this.PickTheHighestCardFromAnyUttar (c, Player_ID);
								if (Int32.Parse (newCard.tag) < Int32.Parse (HighestCard.tag)) {
									print ("pan Chaddi ma revu Bhare ma bhare card pan nanu chhe");
									
									print ("etle aapde nanama nanu card utarvanu chhe");
									
									newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
								}
							}
						}
					}
				}
			} else {//Uttar ma mindi nathi ye
				print ("Uttar ma mindi nathi.");
				if (c == Hakam.name [0]) {
					
					print ("Uttar hakam ni chhe");
					if (this.HighestIndex == 0) {
						print ("Aapdu card bhare chhe.");
						// Here TotalAekka[c] must be empty, which is stricter than the at-most-one
						// rule used when the Uttar already holds a tag "9" card.
						if (HighestCard.tag == "13" && TotalAekka [c].Count == 0) {
							print ("highest card akko chhe and e chhelo ekko chhe etle aapde mindi uttarvani chhe");
							newCard = PickTheMindiFromTheUttar (c, Player_ID);
						} else {
							print ("highest card akko nathi");
							// For example, a HighestCard tagged "8" is below 10, so threshold 10
							// is tried; a tag of 10 or more leaves null for the smallest-card
							// fallback.
							if (Int32.Parse (HighestCard.tag) < 10) {
								print ("highest card mindi karta nanu chhe etle aapde mindi karta bhare utaravanu chhe");
								newCard = this.PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, 10);
							}
						}
					} else {
						print ("Aapde highest card karta bhare utarvanu chhe");
						newCard = this.PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, System.Int32.Parse (HighestCard.tag));
						
					}
				} else {
					print ("Uttar hakam ni nathi.");
					if (this.HighestIndex == 0) {
						print ("aapdu card bhare chhe.");
						// With HighestIndex 0 and no tag "9" card in the Uttar, only the partner
						// check leads to a specific pick.
						if (CheckPartnarKapat) {//Koi ne kapyu chhe ee tamara aapo
							print ("AApdo koi partner kape chhe etle aapde mindi nakhavani chhe");
							
							newCard = PickTheMindiFromTheUttar (c, Player_ID);
						}
					} else {
						print ("aapdu card bhare nathi");
						if (HighestCard.name [0] == Hakam.name [0]) {
							print ("bhare card hakam nu chhe");
							if (CheckPartnarKapat && Int32.Parse (HighestCard.tag) < 12) {
								print ("Bhare thi nathi kapyu and aapdo bheru pachhal kape chhe etle mindi uttarvani chhe");
								newCard = this.PickTheMindiFromTheUttar (c, Player_ID);
							}
						} else {//bhare card bheru chhe
							// This is the same ladder as in the tag "9"-present case: threshold
							// 13, then the highest c card, then the smallest c card if outranked.
							newCard = this.PickTheHighestCardthanMindi (c, Player_ID, 13);
							print ("uttar ma mindi chhe etle akko nakhavano chhe");
							if (newCard == null) {
								
								print ("pan aapdi pase akko nathi etle bhare ma bhare card nakahvanu chhe");
								newCard = this.PickTheHighestCardFromAnyUttar (c, Player_ID);
								if (Int32.Parse (newCard.tag) < Int32.Parse (HighestCard.tag)) {
									print ("pan Chaddi ma revu Bhare ma bhare card pan nanu chhe");
									
									print ("etle aapde nanama nanu card utarvanu chhe");
									
									newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
								}
							}
						}
					}
					
				}
			}
			// Shared fallback of the c branch: any null left above becomes the smallest c card.
			if (newCard == null) {
				//akkone bachavo
				print ("Ekey condition ma no gyu...he he!!!!!");
				newCard = this.PickTheSmallestCardFromAnyUttar (c, Player_ID);
			}
		} else {//AApda pass card nathi
			print ("aapda ma card nathi..");
			
			if (CheckMindi) {//Uttar ma mindi chhe
				print ("Uttar ma mindi chhe");
				if (c == Hakam.name [0]) {//Uttatr hakam ni 
					print ("Uttar hakam ni chhe");
					if (this.HighestIndex == 0) {//aapdu card bhare chhe 
						print ("Aapdu card bhare chhe");
						// When c is Hakam's initial, a tag "9" card of any initial comes out only
						// with HighestIndex 0, HighestCard tagged "13" and an empty TotalAekka[c].
						if (HighestCard.tag == "13" && TotalAekka [c].Count == 0) {
							newCard = PickMindiForHideUttar (Player_ID);
						}
					}
				} else {//uttar hakamni nathi 
					print ("Uttar Hakam ni nathi");
					bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
					if (this.HighestIndex == 0) {//aapdu card bhare chhe 
						print ("Aapdu card bhare chhe");
						if (CheckHakam) {//hakam chhe 
							print ("AApdi pase hakam chhe");
							// Against an opponent record the highest Hakam card is played even if
							// tagged "9"; otherwise the Hakam tag "9" card, then the smallest
							// Hakam card.
							if (CheckEnymyKapatHakam) {
								print ("enymy kape chhe");
								newCard = PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
							} else {
								print ("Enymy nathi kapto");
								newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
								if (newCard == null) {
									print ("hakam ni mindi nathi");
									newCard = PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
								}
							}
						} else {//hakam nathi
							if (CheckEnymyKapatHakam == false && HighestCard.tag == "13" && TotalAekka [c].Count <= 1) {
								print ("Enymy kapto nathi ane bhare card chhelo akko chhe");
								newCard = PickMindiForHideUttar (Player_ID);
							}
						}
					} else {//Aapdu card bhare nathi 
						print ("Aapdu card bhare nathi");
						if (HighestCard.name [0] == Hakam.name [0]) {
							//chai bhare ma card hakam nu che 
							if (CheckHakam) {
								if (CheckEnymyKapatHakam) {
									newCard = PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
									// An opponent record with the player's highest Hakam card
									// ranking below HighestCard clears the pick, so
									// PickSmallestHideCard below chooses instead.
									if (System.Int32.Parse (newCard.tag) < System.Int32.Parse (HighestCard.tag)) {
										newCard = null;
									}								
								} else {
									// For example, a Hakam HighestCard tagged "7" is below 10, so
									// the Hakam tag "9" card and then the smallest Hakam card are
									// tried; tag "11" passes 11 to the threshold pick.
									if (System.Int32.Parse (HighestCard.tag) < 10) {
										newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
										if (newCard == null) {
											newCard = PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
										}									
									} else {
										newCard = PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, System.Int32.Parse (HighestCard.tag));
										
									}
								}
							}
						} else {//Hakamnu sachvavanu nathi
							if (CheckHakam) {
								if (CheckEnymyKapatHakam) {
									newCard = PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
								} else {
									newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
									if (newCard == null) {
										newCard = PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
									}									                                           
									
								}
							}
						}
					}
					
				}
				
				
			} else {//Uttar ma mindi nathi
				print ("Uttar ma mindi nathi");
				if (c == Hakam.name [0]) {
					//Uttar hakam ni che
					print ("Uttar hakam ni chhe");
					
					if (this.HighestIndex == 0 && HighestCard.tag == "13" && TotalAekka [c].Count == 0) {
						newCard = PickMindiForHideUttar (Player_ID);
					}
				} else {//Uttar Hakam ni nathi
					print ("Uttar hakam ni nathi");
					
					bool CheckHakam = CheckAnyPlayerContainsAnyCard (Hakam.name [0], Player_ID);
					if (this.HighestIndex == 0) {//aapdu card bhare chhe 
							print ("Aapdu card bhare chhe");
						if (CheckHakam) {//aapdav ma card chhe
							if (CheckEnymyKapatHakam) {//enymy kape chhe
								// With an opponent record the Hakam threshold 10 is used,
								// otherwise the Hakam tag "9" card; a null from either falls to
								// PickSmallestHideCard.
								newCard = PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, 10);
							} else {//enymy nathi kapto
								newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
							}
						} else {//aapdav ma card nathi
							if (CheckEnymyKapatHakam == false && HighestCard.tag == "13" && TotalAekka [c].Count <= 1) {
								//Enymy nathi kapto
								//bharevcard highest akkko se
								newCard = PickMindiForHideUttar (Player_ID);
							}
						}
					} else {//aapdu card bhare nathi
						print ("Apdu card bhare nathi");
						bool CheckPartnerKapat = FindKapatInUttar (Player_ID, 1, c);//partner kape se 
						// The else-if chain is ordered: a Hakam-initial HighestCard with Hakam in
						// hand, then without it, then holding Hakam, then the partner check, then
						// PickSmallestHideCard.
						if (HighestCard.name [0] == Hakam.name [0] && CheckHakam) {//bhare ma card hakam nu 
							// For example, a Hakam HighestCard tagged "8" with no opponent record
							// tries the Hakam tag "9" card, then threshold 8. Otherwise the
							// highest Hakam card is kept only if it does not rank below
							// HighestCard.
							if (int.Parse (HighestCard.tag) < 10 && CheckEnymyKapatHakam == false) {
								newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
								if (newCard == null) {
									newCard = PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, System.Int32.Parse (HighestCard.tag));
								}


							} else {
								newCard = PickTheHighestCardFromAnyUttar (Hakam.name [0], Player_ID);
								if (System.Int32.Parse (newCard.tag) < System.Int32.Parse (HighestCard.tag)) {
									newCard = null;
								}
							}
						} 
						else if (HighestCard.name [0] == Hakam.name [0] && !CheckHakam) {
							if (CheckPartnerKapat) {
								newCard = PickMindiForHideUttar (Player_ID);
								if (newCard == null) {
									newCard = PickSmallestHideCard (Player_ID);
								}
							} else {
								newCard = PickSmallestHideCard (Player_ID);
							}
						} else if (CheckHakam) {//Hakam sachvavnu nathi ane hakam chhe aapda ma
							if (CheckEnymyKapatHakam) {
								// With an opponent record Hakam threshold 10 is tried, then the
								// smallest Hakam card, which is dropped if tagged "9" so that
								// PickSmallestHideCard runs.
								newCard = PickTheHighestCardthanMindi (Hakam.name [0], Player_ID, 10);
								if (newCard == null) {
									newCard = PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
									if (newCard.tag == "9") {
										newCard = null;
									}
								} 
							} else {
								//Enymy nathi kapto
								newCard = PickTheMindiFromTheUttar (Hakam.name [0], Player_ID);
								if (newCard == null) {
									newCard = PickTheSmallestCardFromAnyUttar (Hakam.name [0], Player_ID);
								}

							}
						} else if (CheckPartnerKapat) {
							newCard = PickMindiForHideUttar (Player_ID);// patnar pase mindi hoy to i aape
							if (newCard == null)
								newCard = PickSmallestHideCard (Player_ID);

						} else {//aapda pase koi card nathi
							newCard = PickSmallestHideCard (Player_ID);
						}
					}
					
				}
			}
			// Every null in the no-c branch ends at PickSmallestHideCard.
			if (newCard == null) {
				newCard = PickSmallestHideCard (Player_ID);
			}

		}
		
		if (newCard == null) {
			newCard = Playears [Player_ID].TotalCards.ElementAt (UnityEngine.Random.Range (0, Playears [Player_ID].TotalCards.Count));
		}
		return newCard;
	}
	/// <summary>
	/// Returns true as soon as any card in Cards is tagged "9"; an empty list gives false, and a
	/// null list throws on Count.
	/// </summary>
	public bool CheckMindiInRunningUttar (List<GameObject> Cards)
	{
		bool newCheck = false;
		int cardslegth = Cards.Count;
		for (int i = 0; i < cardslegth; i++) {
			GameObject card = Cards.ElementAt (i);
			if (card.tag == "9") {
				newCheck = true;
				break;
				
			}
		}
		return newCheck;
	}

	/// <summary>
	/// Reports whether players after Player_ID have l recorded in HakamUttar. CheckCount 1 checks
	/// the next player, and 2 also checks the player three places on. CheckCount 3 adds the player
	/// five places on, but only when totalPlayear is 6. Any other CheckCount returns false.
	/// </summary>
	public bool FindEnymyKapatInUttar (int Player_ID, int CheckCount, char l)
	{
		bool CheckCard = false;
		int player_ID = Player_ID;
		// Each step adds to the already wrapped index, and one subtraction keeps it in range. For
		// example, with 6 players, Player_ID 4 and CheckCount 3, the players checked are 5, then
		// 7-6=1, then 3.
		if (CheckCount == 1 || CheckCount == 2 || CheckCount == 3) {
			player_ID = player_ID+1;
			if (player_ID >= totalPlayear) {
				player_ID -= totalPlayear;
			}
			int count = Playears [player_ID].HakamUttar.Count;
			for (int j = 0; j < count; j++) {
				if (Playears [player_ID].HakamUttar.ElementAt (j) == l) {
					CheckCard = true;
					// break leaves only the inner loop, so later blocks still run, but none of
					// them sets CheckCard back to false.
					break;
				}
			}
		}
		if (CheckCount == 2 || CheckCount == 3) {
			
			player_ID = player_ID+2;
			
			if (player_ID >= totalPlayear) {
				player_ID -= totalPlayear;
			}
			int count = Playears [player_ID].HakamUttar.Count;
			for (int j = 0; j < count; j++) {
				if (Playears [player_ID].HakamUttar.ElementAt (j) == l) {
					
					CheckCard = true;
					break;
				}
			}
		}
		// With any player count other than 6, CheckCount 3 behaves like 2.
		if(totalPlayear==6 && CheckCount==3){
			
			player_ID = player_ID+2;
			
			if (player_ID >= totalPlayear) {
				player_ID -= totalPlayear;
			}
			int count = Playears [player_ID].HakamUttar.Count;
			for (int j = 0; j < count; j++) {
				if (Playears [player_ID].HakamUttar.ElementAt (j) == l) {
					
					CheckCard = true;
					break;
				}
			}
		}
		return CheckCard;
	}

	
}
