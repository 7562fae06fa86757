/*
 * Chooses the card a player plays as the third or fourth card of a trick and returns it as a card
 * GameObject. Both methods read shared round state from the ExampleGameSession.instance singleton
 * (Hakam, HighestIndex, TotalAekka, CardInRunningUtter). They treat the first character of a
 * card's name as its suit and its tag, parsed as an integer, as its rank. Each walks a decision
 * tree over whether CheckAnyPlayerContainsAnyCard reports suit c for EPS, whether the running
 * trick holds a mindi, which HighestIndex is set, and the FindKapatInUttar and
 * FindEnymyKapatInUttar flags. It then calls Pick* helpers that may return null, so later
 * fallbacks fill any gap. When suit c is missing, the fourth-card method also sends the commands
 * that set the Hakam before it picks a card.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public partial class ExamplePlayerScript : CaptainsMessPlayer {

	/// <summary>
	/// Chooses this player's card as third in a trick after trump is known; c is the suit led and
	/// HighestCard is the card currently winning. Tag 13 is treated as the top rank and 10 as the
	/// tens ("mindi"). Every branch may leave SelectCard null, and the fallbacks at the end always replace
	/// it, so a non-null card is returned whenever the deck is non-empty.
	/// </summary>
	public GameObject PickTheThirdCardAfterHakam(char c, ExamplePlayerScript EPS,GameObject HighestCard){
		
		print ("Pick the third card after hakam................................................................");
		// Stays null whenever a branch finds nothing; the null checks at the end of each top-level
		// branch, and then the random pick before the return, fill it in that order.
		GameObject SelectCard = null;
	
		// Evaluated once up front, along with the flags below, so every branch reads the same
		// values; the top-level if splits on this result, and its else branch chooses from cards
		// outside suit c.
		bool FindHakamCardInDeck = CheckAnyPlayerContainsAnyCard(c,EPS);//aapde pase particular card chhe ke nai in deck
		bool MindiOnRunningUttar = CheckMindiInRunningUttar (ExampleGameSession.instance.CardInRunningUtter);//running uttar ma mindi chhe ke nai
		// The trailing 1 and 2 arguments are passed as they stand; KapatAaVerHakam and
		// KapatAevaVerHakam steer several branches below, including those where c is not the Hakam
		// suit.
		bool KapatAaVerHakam = FindKapatInUttar(EPS,1,c);//aapdo partner kape chhe ke nai
		bool KapatAevaVerHakam = FindEnymyKapatInUttar(EPS,2,c);//enymy kape chhe ke nai

		if(FindHakamCardInDeck){//if aapdi pase card chhe
			bool FindHakamCardInDeckForHakam = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0],EPS);//aapdi pase hakam chhe ke nai
			print ("Card AApdama chhe");
			if (MindiOnRunningUttar) {//jo mindi chhe, aapdi pase card chhe ane uttar ma mindi chhe

				print ("Uttar ma mindi chhe");

				// Compares the led suit with the Hakam suit; in the else branch the winning card
				// may still be a Hakam card, which is tested through HighestCard.name[0].
				if (c == ExampleGameSession.instance.Hakam [0]) {//uttar hakam nu chhe 

					print ("Uttar Hakam ni chhe");

					// Only HighestIndex 0 takes this branch; the fourth-card method tests for 1
					// instead.
					if (ExampleGameSession.instance.HighestIndex == 0) {

						print ("AApdu card bhare chhe");

						// Tag "13" is compared as a string here but parsed with int.Parse
						// elsewhere, so tags must be numeric strings.
						if (HighestCard.tag == "13") {//mindi chhe => aapdu card bhare chhe, mindi hakam nu chhe
							print ("Mindi Pick carvani chhe");
							// Counts TotalAekka entries whose first character is suit c; with 0 or
							// 1 matches the mindi of c is played, with 2 or more the highest Hakam
							// card is tried instead.
							int AekkaCount = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								var AekkaName = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaName [0] == c) {
									AekkaCount++;
								}
							}
							if (AekkaCount <= 1) {
								SelectCard = PickTheMindiFromTheUttar (c, EPS);
							} else {
								print ("Hakam nu bhare ma bhare card utarvanu chhe");
								SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);

								// If even the highest Hakam card held ranks below the winning
								// card, for example 11 against 12, the smallest Hakam card is
								// played instead.
								if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
									print ("pan Chaddi ma revu Bhare card Nathi");
									SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								}
							}
						} else {//mindi nathi 
							print ("Hakam nu bhare ma bhare card utarvanu chhe");
							SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);

							if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
								print ("pan Chaddi ma revu Bhare card Nathi");
								SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
							}
						}

					} else {

						print ("Aapdu card Bhare nathi.");
						print ("Aapde Akko nakhavano chhe.");
						// Threshold 13 is the third argument; when the helper returns null the
						// code falls back to the highest Hakam card, then to the smallest if that
						// still ranks below HighestCard.
						SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 13);

						if (SelectCard == null) {
							print ("Pan chaddi ma revu aapdi pase akko nathi");
							print ("etle aapde bhare hakam nakhavani chhe.");

							SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
							if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
								print ("pan Chaddi ma revu Bhare hakam Nathi");
								print ("etle aapde nanama nanu card utarvanu chhe");
								SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
							}
						}
					}
				} else {

					print ("Uttar hakam ni nathi.");

					if (ExampleGameSession.instance.HighestIndex == 0) {//aapdu card bhare chhe, uttarhakam ni nathi

						print ("aapdu card bhare chhe");

						// With KapatAaVerHakam set the mindi of suit c is played; if the helper
						// returns null and the winning card is not a 13,
						// PickTheHighestCardthanMindi with 13 is tried.
						if (KapatAaVerHakam) {
							print ("AApdo bheru kape chhe etle mindi nakhavani chhe.");
							SelectCard = PickTheMindiFromTheUttar (c, EPS);
							if ((SelectCard == null) && (HighestCard.tag != "13")) {
								print ("Uattar ma mindi chhe etle akko nakhavano chhe.");
								SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
							}
						} else {
							print ("Aapdo koi bheru kapto nathi.");
							// Runs only when the winner is a 13 and KapatAevaVerHakam is false; a
							// 13 with the enemy flag set reaches neither branch, leaving
							// SelectCard null so the fallback plays the smallest card of suit c.
							if ((HighestCard.tag == "13")&&(KapatAevaVerHakam == false)) {//enymy kapto nathi
								print ("mindi nakhavani chhe.. Chhelo Akko chhe . enymy kapto nathi.");
								int AekkaCount = 0;
								for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
									var AekkaName = ExampleGameSession.instance.TotalAekka [i];
									if (AekkaName [0] == c) {
										AekkaCount++;
									}
								}
								if (AekkaCount <= 1) {
									SelectCard = PickTheMindiFromTheUttar (c, EPS);
								} else {
									SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
								}
							} else {
								if(HighestCard.tag != "13"){
									print ("Akko nakhavano chhe.");
									SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
								}
							}
						}
					} else {//ApduCardBhare nathi

						print ("aapdu card bhare nathi");
						// The led suit is not the Hakam suit here, so a winning card whose name
						// starts with Hakam[0] is a Hakam card beating the led suit.
						if (((HighestCard.name)[0]) == ExampleGameSession.instance.Hakam [0]) {
							print ("bhare card hakam nu chhe");

							// The mindi is played only if KapatAaVerHakam is set and the winning
							// Hakam card ranks below 12; otherwise SelectCard stays null and the
							// fallback plays the smallest card of suit c.
							if (KapatAaVerHakam && (int.Parse (HighestCard.tag) < 12)) {//hakam nu kape chhe ane bhare ma A sivai nu kape chhe
								print ("Bhare thi nathi kapyu and aapdo bheru pachhal kape chhe etle mindi uttarvani chhe");
								SelectCard = PickTheMindiFromTheUttar (c, EPS);
							}

						} else {
							// Winning card of another suit: try PickTheHighestCardthanMindi with
							// 13, then the highest card of c, and drop to the smallest of c if
							// that highest one ranks below HighestCard.
							SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
							print ("uttar ma mindi chhe etle akko nakhavano chhe");
							if (SelectCard == null) {
								print ("pan aapdi pase akko nathi etle bhare ma bhare card nakahvanu chhe");
								SelectCard = PickTheHighestCardFromAnyUttar (c, EPS);
								if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
									print ("pan Chaddi ma revu Bhare ma bhare card pan nanu chhe");
									print ("etle aapde nanama nanu card utarvanu chhe");
									SelectCard = PickTheSmallestCardFromAnyUttar (c, EPS);
								}
							}
						}
					}
				}
			} else {//uttar ma mindi nathi :(

				print ("Uttar ma mindi nathi.");

				if (c == ExampleGameSession.instance.Hakam [0]) {//uttar hakamnu chhe

					print ("Uttar hakam ni chhe");

					if (ExampleGameSession.instance.HighestIndex == 0) {//aapdu card bhare chhe
						print ("Aapdu card bhare chhe.");

						if (HighestCard.tag == "13") {


							print ("highest card akko chhe and e chhelo ekko chhe etle aapde mindi uttarvani chhe");
							int AekkaCount = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								var AekkaName = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaName [0] == c) {
									AekkaCount++;
								}
							}
							// The mindi is played only when no TotalAekka entry starts with c, a
							// stricter test than the <= 1 used when a mindi is already in the
							// trick.
							if (AekkaCount == 0) {
								SelectCard = PickTheMindiFromTheUttar (c, EPS);
							} else{

								if (int.Parse (HighestCard.tag) < 10) {

									print ("highest card mindi karta nanu chhe etle aapde mindi karta bhare utaravanu chhe");

									SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);
								}
							}

						} else {

							print ("highest card akko nathi");
							// Only a winning rank below 10 leads to PickTheHighestCardthanMindi
							// with threshold 10; other non-13 ranks leave SelectCard null, so the
							// fallback plays the smallest card of suit c.
							if (int.Parse (HighestCard.tag) < 10) {

								print ("highest card mindi karta nanu chhe etle aapde mindi karta bhare utaravanu chhe");

								SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);
							}

						}

					} else {

						print ("Aapde highest card karta bhare utarvanu chhe");
						// The winning card's own rank is the threshold; for example a winning 11
						// passes 11.
						SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, int.Parse (HighestCard.tag));
					}

				} else {//uttar hakam ni nathi

					print ("Uttar hakam ni nathi.");

					if (ExampleGameSession.instance.HighestIndex == 0) {

						print ("aapdu card bhare chhe.");
						bool KapatAaVerBheru = FindKapatInUttar(EPS,1,c);
						// When the flag is false nothing is chosen here and the fallback plays the
						// smallest card of c.
						if (KapatAaVerBheru) {
							print ("AApdo koi partner kape chhe etle aapde mindi nakhavani chhe");
							SelectCard = PickTheMindiFromTheUttar (c, EPS);
						}

					} else {

						print ("aapdu card bhare nathi");
						if (((HighestCard.name)[0]) == ExampleGameSession.instance.Hakam [0]) {
							print ("bhare card hakam nu chhe");

							if (KapatAaVerHakam && (int.Parse (HighestCard.tag) < 12)) {//hakam nu kape chhe ane bhare ma A sivai nu kape chhe

								print ("Bhare thi nathi kapyu and aapdo bheru pachhal kape chhe etle mindi uttarvani chhe");
								SelectCard = PickTheMindiFromTheUttar (c, EPS);
							}

						} else {
							SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
							print ("uttar ma mindi chhe etle akko nakhavano chhe");
							if (SelectCard == null) {
								print ("pan aapdi pase akko nathi etle bhare ma bhare card nakahvanu chhe");

								SelectCard = PickTheHighestCardFromAnyUttar (c, EPS);

								if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
									print ("pan Chaddi ma revu Bhare ma bhare card pan nanu chhe");
									print ("etle aapde nanama nanu card utarvanu chhe");
									SelectCard = PickTheSmallestCardFromAnyUttar (c, EPS);

								}
							}
						}
					}
				}
			}
			// Catches every branch that left SelectCard null while
			// CheckAnyPlayerContainsAnyCard(c, EPS) was true, including null returns from Pick*
			// helpers, and plays the smallest card of c.
			if (SelectCard == null) {
				print ("Ekey condition ma no gyu...he he!!!!!");
				SelectCard = PickTheSmallestCardFromAnyUttar (c, EPS);
			}

		} else {//aapda ma card nathi 
			
			print ("aapda ma card nathi..");

			// In this branch CheckAnyPlayerContainsAnyCard(c, EPS) was false, so choices come from
			// the Hakam suit through the helpers given Hakam[0], or from PickMindiForHideUttar and
			// PickSmallestHideCard, which take only EPS.
			if (MindiOnRunningUttar) {
				print ("Uttar ma mindi chhe");
				if (c == ExampleGameSession.instance.Hakam[0]) {
					print ("Uttar hakam ni chhe");
					if (ExampleGameSession.instance.HighestIndex == 0) {
						print ("Aapdu card bhare chhe");
						// Only a 13 at HighestIndex 0 with no TotalAekka entry starting with c
						// leads to PickMindiForHideUttar; every other Hakam-led case here is left
						// to the PickSmallestHideCard fallback.
						if (HighestCard.tag == "13") {//uttar hakamnu chhe applyu card bhare chhe highest akko chhe
							int AekkaCount = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								var AekkaName = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaName [0] == c) {
									AekkaCount++;
								}
							}

							if (AekkaCount==0) {
								SelectCard = PickMindiForHideUttar(EPS);
							} 						
						}
					}
				} else {//uttar hakamnu nathi
					
					print("Uttar Hakam ni nathi");
					// Same check as FindHakamCardInDeck but for the Hakam suit; it is computed
					// only in the non-Hakam-lead branches, which are the ones that read it.
					bool FindHakamforEPS = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0],EPS);
					if (ExampleGameSession.instance.HighestIndex == 0) {//aapdu card bhare chhe
						
						print ("Aapdu card bhare chhe");
						if (FindHakamforEPS) {
							
							print("AApdi pase hakam chhe");
							// With KapatAevaVerHakam set the highest Hakam card is played;
							// otherwise the Hakam mindi, or the smallest Hakam card if that helper
							// returns null.
							if (KapatAevaVerHakam) {//pan enymy kape chhe
								
								print("enymy kape chhe");
								SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);

							} else {
								
								print ("Enymy nathi kapto");
								SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0],EPS);
								if (SelectCard == null) {
									
									print("hakam ni mindi nathi");
									SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								}
							}

						} else if ((KapatAevaVerHakam == false)&&(HighestCard.tag == "13")) {
							int AekkaCount = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								var AekkaName = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaName [0] == c) {
									AekkaCount++;
								}
							}
							print("Enymy kapto nathi ane bhare card chhelo akko chhe");
							if (AekkaCount <= 1) {
								SelectCard = PickMindiForHideUttar (EPS);
							}

						}
					} else {
						
						print ("Aapdu card bhare nathi");
						if (((HighestCard.name)[0]) == ExampleGameSession.instance.Hakam[0]) {//pan bhare card hakam ni chhe
							// A winning Hakam card when FindHakamforEPS is false skips this block,
							// leaving SelectCard null so PickSmallestHideCard plays.
							if(FindHakamforEPS){//aap pase hakam chhe

								if (KapatAevaVerHakam) {//enymy kape chhe ane apde pase risak ochhu chhe so bhare hakam utare

									SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									// Resetting SelectCard to null lets the final fallback discard the
									// smallest off-suit card instead of a losing trump.
									if (int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag)) {
										SelectCard = null;
									}
								} else if (int.Parse (HighestCard.tag) < 10) {

									// A winning Hakam rank below 10 is answered with the Hakam
									// mindi, or with the smallest Hakam card if that returns null.
									SelectCard = PickTheMindiFromTheUttar (ExampleGameSession.instance.Hakam [0], EPS);
									if (SelectCard == null) {
										SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									}
								} else {//jo bhare Agiya sivai nu chhe toh ochhi to utarvu j padse

									// PickTheHighestCardthanMindi gets HighestCard's rank, for
									// example 12, as the bar; a null result falls through to
									// PickSmallestHideCard.
									SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, int.Parse (HighestCard.tag));
								}
							}

						} else if(FindHakamforEPS){

							// Winning card is not a Hakam card and Hakam is held: highest Hakam
							// card if the enemy flag is set, else the Hakam mindi or, failing
							// that, the smallest Hakam card.
							if (KapatAevaVerHakam) {
								SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
							} else {
								
								SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0],EPS);
								if (SelectCard == null) {
									SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								}
							}

						}

					}
				}

			} else {//uttar ma mindi nathi
				
				print ("Uttar ma mindi nathi");
				if(c == ExampleGameSession.instance.Hakam[0]){
					print ("Uttar hakam ni chhe");
					// Both conditions sit in one test; any other Hakam-led case here leaves
					// SelectCard null for the PickSmallestHideCard fallback.
					if (ExampleGameSession.instance.HighestIndex == 0 && HighestCard.tag == "13") {//bhare chhelo akko chhe
						int AekkaCount = 0;
						for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
							var AekkaName = ExampleGameSession.instance.TotalAekka [i];
							if (AekkaName [0] == c) {
								AekkaCount++;
							}
						}
						if(AekkaCount==0){
							SelectCard = PickMindiForHideUttar(EPS);
						}

					}
				}else{
					
					print ("Uttar hakam ni nathi");
					bool FindHakamforEPS = CheckAnyPlayerContainsAnyCard(ExampleGameSession.instance.Hakam[0],EPS);
					if (ExampleGameSession.instance.HighestIndex == 0) {//aapdu bhare chhe 
						
						print ("Aapdu card bhare chhe");
						if (FindHakamforEPS) {//jo hakam chhe
							
							if (KapatAevaVerHakam) {
								// With the enemy flag set the threshold is 10; a null result here,
								// or from the mindi pick below, goes to PickSmallestHideCard.
								SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);

							} else {
								SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0],EPS);
							}

						} else if ((HighestCard.tag == "13")&&(KapatAevaVerHakam == false)){
							int AekkaCount = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								var AekkaName = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaName [0] == c) {
									AekkaCount++;
								}
							}
							if (AekkaCount <= 1) {
								SelectCard = PickMindiForHideUttar (EPS);
							}						
						}
					} else {//aapdu card bhare nathi
						
						print("Apdu card bhare nathi");
						// Same arguments as KapatAaVerHakam; read only by the branches below where
						// no Hakam card is held.
						bool KapatAaVerBheru = FindKapatInUttar(EPS,1,c);
						// The branches are tested in order: winning Hakam card with Hakam held,
						// winning Hakam card without Hakam, Hakam held against a non-Hakam winner,
						// then the KapatAaVerBheru case and the plain discard.
						if ((((HighestCard.name)[0]) == ExampleGameSession.instance.Hakam[0])&&FindHakamforEPS) {//bhare card hakam nu chhe
							// A winning Hakam 9 with the enemy flag false plays the Hakam mindi,
							// falling back to a Hakam card above 9; a winning 11, or the enemy
							// flag set, plays the highest Hakam card, cleared to null if it ranks
							// below the winner.
							if (int.Parse (HighestCard.tag) < 10 && KapatAevaVerHakam == false) {//highest card 8 karta nanu chhe
								
								SelectCard = PickTheMindiFromTheUttar (ExampleGameSession.instance.Hakam [0], EPS);
								if (SelectCard == null) {
									SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, int.Parse (HighestCard.tag));
								}

							} else {

								SelectCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								if ((int.Parse (SelectCard.tag) < int.Parse (HighestCard.tag))) {
									SelectCard = null;
								}
							}
						} else if((((HighestCard.name)[0]) == ExampleGameSession.instance.Hakam[0])&&(FindHakamforEPS == false)) {//bhare card hakam nu chhe and aapde pase hakam nathi
							if (KapatAaVerBheru) {
								SelectCard = PickMindiForHideUttar (EPS);
								if(SelectCard == null){
									SelectCard = PickSmallestHideCard(EPS);
								}
							} else {
								SelectCard = PickSmallestHideCard(EPS);
							}
						}else if(FindHakamforEPS){//aapdi pase hakam chhe
							
							if (KapatAevaVerHakam) {//enymy kape chhe

								SelectCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);
								if (SelectCard == null) {
									SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									// A smallest Hakam card tagged "9" is cleared here, so
									// PickSmallestHideCard plays instead.
									if (SelectCard.tag == "9") {
										SelectCard = null;
									}

								}
							} else {

								SelectCard = PickTheMindiFromTheUttar(ExampleGameSession.instance.Hakam[0],EPS);
								if (SelectCard == null) {
									SelectCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								}
							}

						} else if (KapatAaVerBheru) {
							SelectCard = PickMindiForHideUttar (EPS);
							if(SelectCard == null){
								SelectCard = PickSmallestHideCard(EPS);
							}
						}else{
							SelectCard = PickSmallestHideCard(EPS);
						}
					}
				}
			}

			// Fallback for the whole branch where suit c was not reported, covering every path
			// above that left SelectCard null.
			if (SelectCard == null) {
				SelectCard = PickSmallestHideCard (EPS);
			}
		}

		// Last resort when every earlier pick returned null: a random name from LocalPlayerDeck is
		// looked up with GameObject.Find. Random.Range(int, int) excludes its upper bound, so the
		// index runs from 0 to Count - 1; with an empty deck ElementAt(0) throws.
		if (SelectCard == null) {
			SelectCard = GameObject.Find(EPS.LocalPlayerDeck.ElementAt (Random.Range (0, (EPS.LocalPlayerDeck).Count)));
		}


		return SelectCard;

	}

	/// <summary>
	/// Chooses the fourth card of a trick. If suit c is reported it follows suit with the same
	/// mindi and TotalAekka count tests as the third-card method, but tested against HighestIndex
	/// 1, and falls back to the smallest card of c. Otherwise it sends CallCmdAllowToHakam and sets
	/// the Hakam before picking, in a way that depends on Gamemode.
	/// </summary>
	public GameObject PickTheForthCardBeforeHakam(char c, ExamplePlayerScript EPS,GameObject HighestCard){
		GameObject SelectCard = null;

		bool FindCardforHakamInDeck = CheckAnyPlayerContainsAnyCard(c,EPS);
		if (FindCardforHakamInDeck) {
			
			bool MindiOnRunningUttar = CheckMindiInRunningUttar (ExampleGameSession.instance.CardInRunningUtter);
			if (MindiOnRunningUttar) {
				if (ExampleGameSession.instance.HighestIndex == 1) {
					if (HighestCard.tag == "13") {
						int AekkaCount = 0;
						for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
							var AekkaName = ExampleGameSession.instance.TotalAekka [i];
							if (AekkaName [0] == c) {
								AekkaCount++;
							}
						}
						// With at most one TotalAekka entry for c the mindi is played; otherwise
						// SelectCard stays null and the smallest card of c is played at the end.
						if (AekkaCount <= 1) {
							SelectCard = PickTheMindiFromTheUttar (c, EPS);
						}

					} else {
						SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);
					}

				} else {
					// HighestIndex other than 1: threshold 13 is tried first; only if that yields
					// null does the TotalAekka count decide, 2 or more giving the mindi and fewer
					// a card above the winner's rank.
					SelectCard = PickTheHighestCardthanMindi (c, EPS, 13);

					if (SelectCard == null) {
						int AekkaCount = 0;
						for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
							var AekkaName = ExampleGameSession.instance.TotalAekka [i];
							if (AekkaName [0] == c) {
								AekkaCount++;
							}
						}
						if (AekkaCount >= 2) {
							SelectCard = PickTheMindiFromTheUttar (c, EPS);
						} else {
							SelectCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
						}
					}
					
				}

			} else {
				if (ExampleGameSession.instance.HighestIndex == 1 && HighestCard.tag == "13") {
					int AekkaCount = 0;
					for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
						var AekkaName = ExampleGameSession.instance.TotalAekka [i];
						if (AekkaName [0] == c) {
							AekkaCount++;
						}
					}
					// Counts 0 and 2 both play the mindi; 1, or 3 and up, try to beat
					// HighestCard's rank, which is 13 in this branch.
					if (AekkaCount == 0 || AekkaCount == 2) {
						SelectCard = PickTheMindiFromTheUttar (c, EPS);
					} else {
						SelectCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
					}

				} else {
					SelectCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
				}
			}
			// Fills any null from the branches above with the smallest card of suit c.
			if(SelectCard == null){
				SelectCard = PickTheSmallestCardFromAnyUttar (c, EPS);
			}

		} else {//aapda ma card nathi so cut karvana chhe
			
			// Sent before any Hakam is set, in both Gamemode branches.
			CallCmdAllowToHakam(EPS.gameObject);

			if (ExampleGameSession.instance.Gamemode == 0) {

				// Looks up the object whose name is stored in HideHakamPickcard; it is passed to
				// every CallCmdHideBackCardFromAllPlayer call in the loop.
				GameObject Backhideobj = GameObject.Find(HideHakamPickcard).gameObject;

				// Scans the first TotalPlayer lobby slots and, for each slot i whose player has
				// FirstUtterIndex equal to i, sends the hide-card command with c and
				// EPS.playerIndex.
				for(int i = 0 ; i < ExampleGameSession.instance.TotalPlayer ; i++){
					var AekkaName = networkManager.lobbySlots[i] as ExamplePlayerScript;
					if(i == AekkaName.FirstUtterIndex){
						
						print ("Hide Card Add to Deck 11111111111111......................................................................................................................................................");
						CallCmdHideBackCardFromAllPlayer(c,EPS.playerIndex,AekkaName.gameObject,Backhideobj);

					}
				}

				// In Gamemode 0, CallCmdSet_Hakam is sent before c is recorded and before
				// PickCardFromHakam chooses the card.
				CallCmdSet_Hakam(ExampleGameSession.instance.Hakam);

				// c is added to HakamUttar only when it differs from Hakam[0], so the Hakam suit
				// itself is not recorded here.
				if (c != ExampleGameSession.instance.Hakam [0]) {
					EPS.HakamUttar.Add (c.ToString());
				} 

				SelectCard = PickCardFromHakam (EPS);

			} else {

				// Here the card is chosen first because its name becomes NetworkHakam;
				// CallCmdSet_Hakam is sent last, after c is recorded.
				SelectCard = PickCardToSetKatteHakam (EPS);

				// In other modes the chosen card itself sets the trump, so SelectCard must be non-null
				// here or accessing name throws.
				ExampleGameSession.instance.NetworkHakam = SelectCard.name;

				if (c != ExampleGameSession.instance.Hakam [0]) {

					EPS.HakamUttar.Add (c.ToString());

				}

				CallCmdSet_Hakam (ExampleGameSession.instance.Hakam);

			}

		}

		// In both Hakam branches SelectCard is whatever the Hakam pick helper returned; no
		// fallback runs after them.
		return SelectCard;
	}

}
