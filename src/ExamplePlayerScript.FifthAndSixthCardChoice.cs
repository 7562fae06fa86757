/*
 * Picks the card GameObject to play for the player EPS from the led character c and the current
 * highest card, then returns it. Both methods read shared state on ExampleGameSession.instance
 * (Hakam, HighestIndex, TotalAekka, CardInRunningUtter) and pass c and EPS to helper pickers, each
 * of which returns a card or null. The fifth-card method branches on whether EPS holds a card
 * matching c, whether the running round reports a mindi, whether c equals Hakam[0] and whether
 * HighestIndex is 0 or 2. Nulls fall through to smaller picks and finally to a random card from
 * EPS.LocalPlayerDeck. The sixth-card method uses a shorter chain, and when EPS holds nothing
 * matching c it issues Cmd calls that set Hakam before choosing.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Linq;
using System;

public partial class ExamplePlayerScript : CaptainsMessPlayer 
{
	/// <summary>
	/// Each branch below leaves tempCard either set or null, and any null is filled later by the
	/// fallbacks: the smallest matching card, the smallest hidden card, or a random deck card. The
	/// first character of HighestCard.name is compared with Hakam[0], and its tag is parsed as an
	/// integer rank, so both must hold in that form.
	/// </summary>
	public GameObject PickTheFifthCardAfterHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
	{		
		GameObject tempCard = null;
		print ("Fifth Card After hakam..........................................................................................................................................................");
		print ("Highest card name..." + HighestCard.name);
		// Both flags are computed once before any branching, so every branch sees the same values
		// even though helpers run in between.
		bool ApdaCard = CheckAnyPlayerContainsAnyCard (c, EPS);
		bool MindiInRunningUttar = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
		if (ApdaCard == true) {
			print ("Apda ma card 6.....");
			if (MindiInRunningUttar == true) {
				print ("aa utter ma mindi 6.....");
				if (c == ExampleGameSession.instance.Hakam [0]) {
					print ("utter hakam ni 6....");
					// Here the 0 or 2 pair of HighestIndex picks one path and every other index
					// picks the other. The sixth-card method tests 1 or 3 instead.
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highest card aapdu 6....");
						if (HighestCard.tag == "13") {
							// Counts the TotalAekka entries whose first character equals c. Only
							// zero versus nonzero matters. For example, two matching entries give
							// 2, which takes the else path.
							int count_Aekka = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaNameArray [0] == c) {
									count_Aekka++;
								}
							}
							if (count_Aekka == 0) {
								tempCard = PickTheMindiFromTheUttar (c, EPS);
							} else {
								// First asks for a card above the fixed limit 13. If that returns
								// null, the highest Hakam card is tried instead and dropped unless
								// its tag is strictly above the highest card's. For example, tags
								// 11 against 11 give null, and the fallback after the branches
								// then runs.
								tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 13);
								if(tempCard==null)
								{	
									tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									if (int.Parse (tempCard.tag) <= int.Parse (HighestCard.tag)) {
										tempCard = null;
									}
								}
							}
						} else {
							tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 13);
							if(tempCard==null)
							{
								tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								if (int.Parse (tempCard.tag) <= int.Parse (HighestCard.tag)) {
									tempCard = null;
								}
							}
						}
					}
					else {
						print ("Highest card aapdu nathi....");
						// Tries the limit 13 first, then retries with the highest card's own tag
						// as the limit if nothing came back.
						tempCard = PickTheHighestCardthanMindi (c, EPS, 13);
						if(tempCard==null)
						{
							print ("Apda ma aekko nathi");
							tempCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
						}
					}
				} 
				else {
					print ("utter hakam ni nathi....");
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highest card aapdu 6....");
						if(HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
						{
							print ("HighestCard hakam 6...");
							// When FindEnymyKapatInUttar reports true, tempCard stays null here
							// and the smallest-card fallback after the branches supplies the card.
							bool EnymyKapto = FindEnymyKapatInUttar (EPS, 1, c);
							if(EnymyKapto == false)
							{
								print ("Aa utter ma enmy kapto nathi....");
								tempCard = PickTheMindiFromTheUttar (c, EPS);
							}
						}
						else
						{
							print ("HighestCard hakam nathi...");
							if(HighestCard.tag == "13")
							{
								print ("HighestCard aekko 6 ane aa utter na aekk == 0 66");
								int count_Aekka = 0;
								for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
									string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
									if (AekkaNameArray [0] == c) {
										count_Aekka++;
									}
								}
								if (count_Aekka == 0) {
									tempCard = PickTheMindiFromTheUttar (c, EPS);
								}
							}
							// Runs only if nothing was picked above and the highest tag is 11 or
							// lower. A highest card tagged 12 or 13 skips straight to the
							// smallest-card fallback.
							if(tempCard==null && int.Parse (HighestCard.tag) <= 11)
							{
								print ("card null and highest card no tag <= 11");
								tempCard = PickTheHighestCardFromAnyUttar (c, EPS);
								// Drops the pick when it does not beat the highest card or when
								// its tag is exactly "9". For example, a picked 9 over a highest 7
								// is still discarded.
								if(int.Parse(tempCard.tag) <= int.Parse (HighestCard.tag) || tempCard.tag == "9")
								{
									tempCard = null;
								}
							}
						}
					} 
					else {
						print ("Highest card aapdu nathi....");
						if(HighestCard.name[0] != ExampleGameSession.instance.Hakam[0])
						{
							print ("Highest card hakam nathi....");
							tempCard = PickTheHighestCardthanMindi (c, EPS, 13);
							if(tempCard==null)
							{
								print ("apdi aagal aekko nathi...");
								tempCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
							}
						}
					}
				}
			} 
			else {
				print ("aa utter ma mindi nathi.....");
				if (c == ExampleGameSession.instance.Hakam [0]) {
					print ("utter hakam ni 6.....");
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("highest card apdu 6.....");
						if(HighestCard.tag == "13")
						{
							print ("HighestCard aekko 6 ane aa utter na aekk == 0 66");
							int count_Aekka = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaNameArray [0] == c) {
									count_Aekka++;
								}
							}
							if (count_Aekka == 0) {
								tempCard = PickTheMindiFromTheUttar (c, EPS);
							}
						}
					}
					else{
						print ("highest card apdu nathi.....");
						tempCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
					}
				} 
				else {
					print ("utter hakam ni nathi.....");
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highest card aapdu 6....");
						if(HighestCard.name[0] == ExampleGameSession.instance.Hakam[0])
						{
							print ("Highest Card hakam 6......");
							bool EnymyKapto = FindEnymyKapatInUttar (EPS, 1, c);
							if(EnymyKapto == false)
							{
								print ("AA utter ma enmy kape 6......");
								tempCard = PickTheMindiFromTheUttar (c, EPS);
							}
						}
						else
						{
							// EnymyKapto is evaluated before the tag test, so the helper runs even
							// when the highest card is not tagged "13".
							bool EnymyKapto = FindEnymyKapatInUttar (EPS, 1, c);
							if(HighestCard.tag == "13" && EnymyKapto == false)
							{
								print ("HighestCard aekko 6 ane aa utter na aekka == 0 ane enmy kapto nathi...........");
								int count_Aekka = 0;
								for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
									string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
									if (AekkaNameArray [0] == c) {
										count_Aekka++;
									}
								}
								if (count_Aekka == 0) {
									tempCard = PickTheMindiFromTheUttar (c, EPS);
								} 
								else if (int.Parse (HighestCard.tag) < 9) {
									tempCard = PickTheHighestCardthanMindi (c, EPS, 10);
								}
							}
							else if (int.Parse (HighestCard.tag) < 9) {
								tempCard = PickTheHighestCardthanMindi (c, EPS, 10);
							}
						}
					}
					else{
						print ("Highest card aapdu nathi....");
						if(HighestCard.name[0] != ExampleGameSession.instance.Hakam[0])
						{
							print ("Highest Card hakam nathi......");
							tempCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
						}
					}
					// Runs after the HighestIndex branch and overwrites whatever that branch chose
					// whenever the highest card is below 10 and its first character is not
					// Hakam[0]. If the limit-10 pick is null, the smallest card matching c is used
					// instead.
					if(int.Parse (HighestCard.tag) < 10 && HighestCard.name[0] != ExampleGameSession.instance.Hakam[0])
					{
						tempCard = PickTheHighestCardthanMindi (c, EPS, 10);
						if(tempCard==null)
						{
							tempCard = PickTheSmallestCardFromAnyUttar (c, EPS);
						}
					}
				}
			}
			// This fallback covers only the branch where EPS holds a card matching c. It plays the
			// smallest such card.
			if(tempCard == null)
			{
				print ("Crad khali 6...");
				tempCard = PickTheSmallestCardFromAnyUttar (c, EPS);
			}
		} 
		else {
			print ("Apda ma card nathi.....");
			if (MindiInRunningUttar == true) {
				print ("Utter ma mind 6...");
				if (c == ExampleGameSession.instance.Hakam [0]) {
					print ("Utter hakam ni 6...");
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highest card aapdu 6...");
						if (HighestCard.tag == "13") {
							print ("Highest card aekko 6 ane aa utter na aekka ==  0 6...");
							int count_Aekka = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaNameArray [0] == c) {
									count_Aekka++;
								}
							}
							if (count_Aekka == 0) {
								// PickMindiForHideUttar takes only EPS, not c, so its choice does
								// not depend on the led character.
								tempCard = PickMindiForHideUttar (EPS);
							} 
							else {
								// When the count is nonzero, the card is played only if
								// CheckEnemyContainHakam reports false. Otherwise tempCard stays
								// null for the hidden-card fallback.
								bool EnymyContainHakam = CheckEnemyContainHakam (EPS, 1);
								if(EnymyContainHakam == false)
								{
									tempCard = PickMindiForHideUttar (EPS);
								}
							}
						}
						else
						{
							bool EnymyContainHakam = CheckEnemyContainHakam (EPS, 1);
							if(EnymyContainHakam == false)
							{
								tempCard = PickMindiForHideUttar (EPS);
							}
						}
					}
				} 
				else {
					print ("Utter hakam ni nathi...");
					// Both lookups run before the HighestIndex test, so the branches under either
					// index pair share them.
					bool ApdaHakam = CheckAnyPlayerContainsAnyCard (ExampleGameSession.instance.Hakam [0], EPS);
					bool EnmyKapto = FindEnymyKapatInUttar (EPS, 1, c);
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highest card aapdu 6...");
						if (HighestCard.name [0] == ExampleGameSession.instance.Hakam [0]) {
							print ("Highest card hakam 6...");
							if (EnmyKapto == false) {
								print ("enmy aa uttter ma kapto nathi...");
								tempCard = PickMindiForHideUttar (EPS);
							} 
							else {
								print ("Aa uttter ma enmy kape 6...");
								// Tries the highest Hakam card only when the highest card is not
								// tagged "13" and EPS holds a Hakam card.
								if (HighestCard.tag != "13" && ApdaHakam == true) {
									print ("AA uttern ma aekko nathi ane aapdi agal aekko 6...");
									tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									// The comparison here is strictly less than, so an equal tag
									// keeps the picked card. The same check higher up in this method uses less
									// than or equal.
									if (int.Parse (tempCard.tag) < int.Parse (HighestCard.tag)) {
										tempCard = null;
									}
								}
							}
						} 
						else {
							print ("Highest card hakam nathi...");
							if (HighestCard.tag == "13" && EnmyKapto == false) {
								print ("highest card aekko 6 ane enmy kapto nathi ane aa utter na aekka == 0 666");
								int count_Aekka = 0;
								for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
									string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
									if (AekkaNameArray [0] == c) {
										count_Aekka++;
									}
								}
								if (count_Aekka == 0) {
									tempCard = PickMindiForHideUttar (EPS);
								} 
								else if (ApdaHakam == true) {
									print ("apdi agal hakam 6.....");
									if (EnmyKapto == false) {
										print ("aa utter ma enmy kapto nathi.....");
										// The limit 9 here is fixed and does not follow the
										// highest card's tag. The same call appears in the branch below.
										tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 9);
									} 
									else {
										print ("aa utter ma enmy kapto 6.....");
										tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									}
								}
							} 
							else {
								print ("come and check condition.........");
								if (ApdaHakam == true) {
									print ("apdi agal hakam 6.....");
									if (EnmyKapto == false) {
										print ("aa utter ma enmy kapto nathi.....");
										tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 9);
									} 
									else {
										print ("aa utter ma enmy kapto 6.....");
										tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									}
								}
							}
						}
					} 
					else {
						// Index other than 0 or 2. The highest card's first character decides
						// whether to try to beat it within Hakam or to play the smallest Hakam
						// card.
						if (HighestCard.name [0] == ExampleGameSession.instance.Hakam [0]) {
							if (ApdaHakam == true) {
								if (EnmyKapto == false) {
									// With no enemy result, the pick is limited by the highest
									// card's tag. Otherwise the highest Hakam card is taken and
									// discarded only if its tag is strictly lower.
									tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, int.Parse (HighestCard.tag));
								} 
								else {
									tempCard = PickTheHighestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
									if (int.Parse (tempCard.tag) < int.Parse (HighestCard.tag)) {
										tempCard = null;
									}
								}
							}
						} 
						else {
							if (ApdaHakam == true) {
								tempCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
							}
						}
					}
				} 
			} 
			else {
				print ("Utter ma mind Nathi...");
				if (c == ExampleGameSession.instance.Hakam [0]) {
					print ("Utter hakam ni 6....");
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highesr card aapdu 6....");
						if (HighestCard.tag == "13") {
							print ("highest card apdu 6 ane aa utter na aekka == 0 6");
							int count_Aekka = 0;
							for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
								string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
								if (AekkaNameArray [0] == c) {
									count_Aekka++;
								}
							}
							if (count_Aekka == 0) {
								tempCard = PickMindiForHideUttar (EPS);
							}
						}
					}
				} 
				else {
					print ("Utter hakam ni nathi....");
					bool ApdaHakam = CheckAnyPlayerContainsAnyCard (ExampleGameSession.instance.Hakam [0], EPS);
					bool EnmyKapto = FindEnymyKapatInUttar (EPS, 1, c);
					if (ExampleGameSession.instance.HighestIndex == 0 || ExampleGameSession.instance.HighestIndex == 2) {
						print ("Highesr card aapdu 6....");
						if (HighestCard.name [0] == ExampleGameSession.instance.Hakam [0]) {
							print ("Highesr card hakam 6....");
							if (EnmyKapto == false) {
								print ("AA utter ma enmy kapto nathi....");
								tempCard = PickMindiForHideUttar (EPS);
							} 
							else {
								print ("Apdi agal mindi nathi..");
								if (HighestCard.tag != "13" && ApdaHakam == true) {
									print ("Highest card aekko nathi ane apdi agal hakam 6");
									// Asks for a Hakam card above the fixed limit 13 rather than
									// above the highest card's tag.
									tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 13);
								} 
							}
						} 
						else {
							print ("Highesr card hakam nathi....");
							if (HighestCard.tag == "13" && EnmyKapto == false) {
								print ("Highest card aekko 6 ane enmy kapto nathi ane aa utter aekka == 0 66");
								int count_Aekka = 0;
								for (int i = 0; i < ExampleGameSession.instance.TotalAekka.Count; i++) {
									string AekkaNameArray = ExampleGameSession.instance.TotalAekka [i];
									if (AekkaNameArray [0] == c) {
										count_Aekka++;
									}
								}
								if (count_Aekka == 0) {
									tempCard = PickMindiForHideUttar (EPS);
								}
							}
						}
					} 
					else {
						print ("Highesr card aapdu nathi....");
						if (ApdaHakam == true) {
							print ("apdi agal hakam 6....");
							if (HighestCard.name [0] == ExampleGameSession.instance.Hakam [0]) {
								print ("highest card hakam 6....");
								// Splits on a highest tag under 10. For example, tag 8 with no
								// enemy result first tries the mindi of Hakam and then a card
								// above 8, while tag 12 goes straight to a card above 12.
								if (int.Parse (HighestCard.tag) < 10) {
									print ("highest card no tag < 10 6....");
									if (EnmyKapto == false) {
										print ("enmy kapto nathi....");
										tempCard = PickTheMindiFromTheUttar (ExampleGameSession.instance.Hakam [0], EPS);
										if (tempCard == null) {
											tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS,int.Parse (HighestCard.tag));
										}
									} 
									else {
										print ("enmy kapto 6....");
										tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);
									}
								} 
								else {
									print ("highest card no tag > 10 6....");
									tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS,int.Parse (HighestCard.tag));
								}
							} 
							else {
								print ("highest card hakam nathi....");
								if (EnmyKapto == false) {
									print ("enmy kapto nathi....");
									tempCard = PickTheMindiFromTheUttar (ExampleGameSession.instance.Hakam [0], EPS);
								} 
								else {
									print ("enmy kapto 6....");
									tempCard = PickTheHighestCardthanMindi (ExampleGameSession.instance.Hakam [0], EPS, 10);
								}
								// Unlike the other branches in this half, this one falls back to
								// the smallest Hakam card before the hidden-card fallback.
								if (tempCard == null) {
									print ("Card khali 6......");
									tempCard = PickTheSmallestCardFromAnyUttar (ExampleGameSession.instance.Hakam [0], EPS);
								}
							}
						} 
					}
				}
			}
			// Despite the indentation, this check sits inside the branch where EPS holds no card
			// matching c, and it closes that branch.
			if (tempCard == null) {
				print ("card khali 6.......");
				tempCard = PickSmallestHideCard (EPS);
		}
	} 
	// The last fallback for both branches. Random.Range with integer bounds excludes the upper
	// bound, so the index runs from 0 to Count minus 1. The chosen deck entry is a name resolved
	// through GameObject.Find.
	if (tempCard == null) {
		print ("card khali 6.......");
		tempCard = GameObject.Find (EPS.LocalPlayerDeck.ElementAt (UnityEngine.Random.Range (0, EPS.LocalPlayerDeck.Count)));
	}
	return tempCard;
}	

	/// <summary>
	/// Chooses the card for the method named for the sixth card. If EPS holds a card matching c, it
	/// plays the mindi or a higher card depending on HighestIndex and the highest tag, falling back
	/// to the smallest such card. Otherwise it triggers the Hakam-setting Cmd calls and picks a
	/// card according to Gamemode.
	/// </summary>
	public GameObject PickTheSixthCardBeforeHakam(char c, ExamplePlayerScript EPS, GameObject HighestCard)
	{
		GameObject tempCard = null;
		print("Sixth Card before hakam..........................................................................................................................................................");
		print("Highest card name..." + HighestCard.name);
		bool ApdaCard = CheckAnyPlayerContainsAnyCard (c, EPS);
		if (ApdaCard == true) {
			// Unlike the fifth-card method, this check runs only when EPS holds a card matching c.
			bool MindiInRunningUttar = CheckMindiInRunningUttar(ExampleGameSession.instance.CardInRunningUtter);
			if (MindiInRunningUttar == true) {
				print ("Utter ma mindi 6....");
				// HighestIndex 1 or 3 takes the mindi directly, with no tag test.
				if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3) {
					print ("Apdu card highest 6.....");
					tempCard = PickTheMindiFromTheUttar (c, EPS);
				} else {
					print ("Apdu card highest nathi.....");
					// The mindi is tried only when the highest tag is 9 or less. For example, a
					// highest card tagged 10 leaves tempCard null, so the higher-card pick below
					// runs.
					if (int.Parse (HighestCard.tag) <= 9) {
						print ("highest no tag <= 9 666 .....");
						tempCard = PickTheMindiFromTheUttar (c, EPS);
					}
					if (tempCard == null) {
						print ("Apdi agal mindi nathi...");
						// The retry uses the highest card's tag as the limit. In the branch
						// without a mindi there is no such retry, and a null goes straight to the
						// smallest card.
						tempCard = PickTheHighestCardthanMindi (c, EPS, int.Parse (HighestCard.tag));
					}
				}
			} else {
				if (ExampleGameSession.instance.HighestIndex == 1 || ExampleGameSession.instance.HighestIndex == 3) {
					print ("Apdu card highest 6.....");
					tempCard = PickTheMindiFromTheUttar (c, EPS);
				} else {
					print ("Apdu card highest nathi.....");
					if (int.Parse (HighestCard.tag) <= 9) {
						print ("highest no tag <= 9 666 .....");
						tempCard = PickTheMindiFromTheUttar (c, EPS);
					}
				}
			}
			// Shared fallback for both mindi cases: the smallest card matching c.
			if (tempCard == null) {
				print ("Apdi agal mindi nathi...");
				tempCard = PickTheSmallestCardFromAnyUttar (c, EPS);
			}					
		}
		else
		{
			print ("Apdam ma card nathi....");
			// CallCmdAllowToHakam runs first in both Gamemode paths, before any Hakam value is
			// sent or read below.
			CallCmdAllowToHakam(EPS.gameObject);
			if (ExampleGameSession.instance.Gamemode == 0) {
				// Finds the object named by HideHakamPickcard, then walks the lobby slots up to
				// TotalPlayer. The hide call is sent only for a slot whose position equals that
				// slot's own FirstUtterIndex.
				GameObject PickCard = GameObject.Find (HideHakamPickcard).gameObject;
				for (int i = 0; i < ExampleGameSession.instance.TotalPlayer; i++) {
					ExamplePlayerScript Play = networkManager.lobbySlots [i] as ExamplePlayerScript;
					if (i == Play.FirstUtterIndex) {
						print ("Hide Card Add to Deck 11111111111111......................................................................................................................................................");
						CallCmdHideBackCardFromAllPlayer (c, EPS.playerIndex, Play.gameObject, PickCard);		
					}				
				}
				// In Gamemode 0, Hakam is sent before c is recorded in HakamUttar and before
				// PickCardFromHakam chooses the card.
				CallCmdSet_Hakam (ExampleGameSession.instance.Hakam);
				if (c != ExampleGameSession.instance.Hakam [0]) {	
					EPS.HakamUttar.Add (c.ToString ());
				}
				tempCard = PickCardFromHakam (EPS);
			}
			else {
				// In other modes, the card comes first, NetworkHakam takes its name, and only then
				// is Hakam[0] compared and CallCmdSet_Hakam called. This is the reverse of the
				// Gamemode 0 order.
				tempCard = PickCardToSetKatteHakam(EPS);
				ExampleGameSession.instance.NetworkHakam = tempCard.name;
				if (c != ExampleGameSession.instance.Hakam [0]) {
					EPS.HakamUttar.Add (c.ToString ());
				}
				CallCmdSet_Hakam (ExampleGameSession.instance.Hakam);
			}
		}
		// Unlike the fifth-card method, there is no random fallback, so a null from the pickers is
		// returned as is.
		return tempCard;
	}
}
