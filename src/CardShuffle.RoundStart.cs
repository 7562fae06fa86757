/*
 * Restarts and starts rounds of a card game in a Unity scene, and handles the navigation and ad
 * buttons around them. The continue button takes the table stake from the saved coins and clears
 * each player's and each team's round state. It also resets the sockets, card docks and popups,
 * then calls CoinAnimation after one second. The two mode buttons also take the stake, set up the
 * opponents and the table name, and call CoinAnimation at once. CoinAnimation plays the stake
 * coins, and CoinDissableAnimation hides them one by one while HideCoins adds each stake to the
 * pot. CheckForStartPlayear is then called to begin play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class CardShuffle : MonoBehaviour
{
	#region Reset Game

	// HandleTheContinueButtonClick CoinNotenoughPanel...
	public void HundleTheContinueButtonClick()
	{
		// Sound == 1 means sound is on, and the click is played only in that case; every button
		// handler below follows this pattern.
		if (Sound == 1)
		{
			ButtonClick.Play();
		}

		// A new round starts only when the coins cover the stake. For example, 500 coins at a 100
		// table leaves 400, while 80 coins opens the not-enough-coins panel instead.
		if (PlayerCoin >= SelectedTable)
		{
			// To Open The Setting Pannel
			BackBtnEvent = "SettingPanelOpen";
			// To Tuan Off Winning Screen
			WinningScreen.GetComponent<Animator>().Play("WinningScreenDisableAnimation", -1, 0f);
			PlayerCoin = PlayerCoin - SelectedTable;
			// The reduced balance is written to the "Coins" PlayerPrefs key right away, so the
			// charge is kept even if the round is left early.
			PlayerPrefs.SetInt("Coins", PlayerCoin);
			// The pot text is cleared here and rebuilt by HideCoins from totalcoin, which is set
			// back to 0 further down.
			CoinText.text = string.Empty;
			// The loop runs over totalPlayear entries, so Playears must hold at least that many.
			for (int x = 0; x < totalPlayear; x++)
			{ // To Reset Previous Uttar...
				Playears[x].Chatti.Clear();
				Playears[x].Fali.Clear();
				Playears[x].Kali.Clear();
				Playears[x].Lali.Clear();
				Playears[x].TotalCards.Clear();
				Playears[x].KapatUttar = ' ';
				Playears[x].HakamUttar.Clear();
				Playears[x].Kapat = true;
			}

			// New collections are allocated instead of cleared, so any other code still holding
			// the old lists keeps their old contents.
			TotalAekka = new Dictionary<char, List<GameObject>>();
			TotalMindi = new Dictionary<char, List<GameObject>>();
			PLayear1Cards = new List<GameObject>();
			PLayear2Cards = new List<GameObject>();
			PLayear3Cards = new List<GameObject>();
			PLayear4Cards = new List<GameObject>();
			PLayear5Cards = new List<GameObject>();
			PLayear6Cards = new List<GameObject>();
			LastBackCard.gameObject.SetActive(true);
			BackCard.gameObject.SetActive(true);
			BackCard.gameObject.GetComponent<Animator>().enabled = false;
			// Both back-card stacks go back to the origin in x and y but keep their own z, which
			// preserves their draw order.
			BackCard.transform.position = new Vector3(0f, 0f, BackCard.transform.position.z);
			LastBackCard.transform.position = new Vector3(0f, 0f, LastBackCard.transform.position.z);

			// To Count The Element Of Both Card Data Base... 
			count = 0;

			// To Getting The Card Shuffle Status...
			checkShuffle = 0;
			// TotalUttar restarts at 1, while count and checkShuffle restart at 0.
			TotalUttar = 1;
			OurHandText.text = string.Empty;
			EnemyHandText.text = string.Empty;
			Compair = null;
			Hakam = null;
			TimeForHakam = false;
			Touch = 0;
			AllowToTouchCard = false;
			RunningPlayearId = 0;
			CardsInRunningUttar = new List<GameObject>();
			RunningFirstCard = null;
			HakamPadi = false;
			// The Animator is disabled first so that its animation does not drive the
			// RectTransform values written below.
			PlayerSocket.GetComponent<Animator>().enabled = false;
			// The player socket is anchored bottom-left with a (10,10) offset, and the enemy
			// socket mirrors it top-right with (-10,-10); both are 40 by 60.
			PlayerSocket.GetComponent<RectTransform>().pivot = new Vector2(0f, 0f);
			PlayerSocket.GetComponent<RectTransform>().anchorMax = Vector2.zero;
			PlayerSocket.GetComponent<RectTransform>().anchorMin = Vector2.zero;
			// On an iPhone whose diagonal is over 7.5 inches, SetTheMiTabDesign supplies the
			// socket layout instead of the fixed offset.
			if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f)
			{
				SetTheMiTabDesign();
			}
			else
			{
				PlayerSocket.GetComponent<RectTransform>().anchoredPosition = new Vector2(10f, 10f);
			}
			PlayerSocket.GetComponent<RectTransform>().sizeDelta = new Vector2(40f, 60f);
			// The texts of children 0 to 4 are reset to "0", but only children 0 to 3 get their
			// Animator disabled and their position zeroed.
			PlayerSocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			PlayerSocket.transform.GetChild(0).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(1).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(2).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(3).GetComponent<Animator>().enabled = false;
			PlayerSocket.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			PlayerSocket.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			PlayerSocket.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			PlayerSocket.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			EnemySocket.GetComponent<Animator>().enabled = false;
			EnemySocket.GetComponent<RectTransform>().pivot = new Vector2(1f, 1f);
			EnemySocket.GetComponent<RectTransform>().anchorMax = new Vector2(1f, 1f);
			EnemySocket.GetComponent<RectTransform>().anchorMin = new Vector2(1f, 1f);
			EnemySocket.GetComponent<RectTransform>().anchoredPosition = new Vector2(-10f, -10f);
			EnemySocket.GetComponent<RectTransform>().sizeDelta = new Vector2(40f, 60f);
			EnemySocket.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnemySocket.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnemySocket.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnemySocket.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnemySocket.transform.GetChild(4).GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
			EnemySocket.transform.GetChild(0).GetComponent<Animator>().enabled = false;
			EnemySocket.transform.GetChild(1).GetComponent<Animator>().enabled = false;
			EnemySocket.transform.GetChild(2).GetComponent<Animator>().enabled = false;
			EnemySocket.transform.GetChild(3).GetComponent<Animator>().enabled = false;
			EnemySocket.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			EnemySocket.transform.GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			EnemySocket.transform.GetChild(2).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			EnemySocket.transform.GetChild(3).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
			ShowResultPannel.SetActive(false);
			MindiInCurrentUttar = new List<GameObject>();
			// The team state is replaced by a fresh two-entry array, and both teams then get all
			// four First flags set to true.
			team = new Team[2];
			team[0].FirstChatti = true;
			team[0].FirstFali = true;
			team[0].FirstKali = true;
			team[0].FirstLali = true;
			team[1].FirstChatti = true;
			team[1].FirstFali = true;
			team[1].FirstKali = true;
			team[1].FirstLali = true;
			totalcoin = 0;
			OurSocketCount = 0;
			EnemySocketCount = 0;
			HakamRotate = false;
			HakamPopup.GetComponent<Animator>().enabled = false;
			// The Hakam popup is hidden by scaling it to zero rather than by deactivating it.
			HakamPopup.GetComponent<RectTransform>().localScale = Vector2.zero;
			HakamPopup.GetComponent<RectTransform>().position = Vector2.zero;
			// We Are Repositioning All Cards In The Dock1 
			if (Click == 1)
			{
				// Click chooses the deck: 1 uses Dock1Cards, 2 uses Dock2Cards, and any other
				// value uses Dock3Cards. Each card is parked at (0,10,0), unrotated and opaque
				// white, with its collider off so it cannot be tapped.
				for (int y = 0; y < Dock1Cards.Length; y++)
				{
					// To Active The Dock1 Caards
					Dock1Cards[y].SetActive(true);
					// To Disable Animattor Caompanent
					Dock1Cards[y].GetComponent<Animator>().enabled = false;
					Dock1Cards[y].transform.position = new Vector3(0f, 10f, 0f);
					// To Set The Rotation Quaternion ...
					Dock1Cards[y].transform.rotation = (Quaternion.Euler(0f, 0f, 0f));
					Dock1Cards[y].GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
					Dock1Cards[y].GetComponent<BoxCollider2D>().enabled = false;
				}
			}
			// We Are Repositioning All Cards In The Dock2 
			else if (Click == 2)
			{
				for (int i = 0; i < Dock2Cards.Length; i++)
				{
					Dock2Cards[i].SetActive(true);
					Dock2Cards[i].GetComponent<Animator>().enabled = false;
					Dock2Cards[i].transform.position = new Vector3(0f, 10f, 0f);
					Dock2Cards[i].transform.rotation = (Quaternion.Euler(0f, 0f, 0f));
					Dock2Cards[i].GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
					Dock2Cards[i].GetComponent<BoxCollider2D>().enabled = false;
				}
			}
			else
			{
				for (int z = 0; z < Dock3Cards.Length; z++)
				{
					Dock3Cards[z].SetActive(true);
					Dock3Cards[z].GetComponent<Animator>().enabled = false;
					Dock3Cards[z].transform.position = new Vector3(0f, 10f, 0f);
					Dock3Cards[z].transform.rotation = (Quaternion.Euler(0f, 0f, 0f));
					Dock3Cards[z].GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
					Dock3Cards[z].GetComponent<BoxCollider2D>().enabled = false;
				}
			}
			// The back cards are reset the same way and are also given BackCardSprite, so they
			// show face down again.
			for (int zi = 0; zi < Back.Length; zi++)
			{
				Back[zi].SetActive(true);
				Back[zi].GetComponent<Animator>().enabled = false;
				Back[zi].transform.position = new Vector3(0f, 10f, 0f);
				Back[zi].transform.rotation = (Quaternion.Euler(0f, 0f, 0f));
				Back[zi].GetComponent<BoxCollider2D>().enabled = false;
				Back[zi].GetComponent<SpriteRenderer>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				Back[zi].GetComponent<SpriteRenderer>().sprite = BackCardSprite;
			}
			ResultText.GetComponent<Animator>().enabled = false;
			ResultText.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, 70f, 0f);
			AllowToRotateWinningPlayer = false;
			Coat.GetComponent<Animator>().enabled = false;
			Coat.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
			// Invoke calls CoinAnimation by its string name after 1 second, so renaming that
			// method breaks this call without a compile error.
			Invoke("CoinAnimation", 1f);
		}
		else
		{
			// To Show The Other Pannel...
			BackBtnEvent = "NotEnoughCoinOpen";
			// Without enough coins, BackBtnEvent and the not-enough-coins panel are set up, and no
			// round state is touched.
			Not_enough_coins_panel_disable.gameObject.SetActive(true);
			Not_enough_coins_panel.GetComponent<Animator>().enabled = true;
			Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
		}
	}
	#endregion

	#region Close Buttons Events

	public void ClickOnHomeBtn()
	{
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		Loading_Screen.gameObject.SetActive(true);
		// "From" is stored as "set" before scene 1 is loaded.
		PlayerPrefs.SetString("From", "set");
		StartCoroutine(LoadALevel(1));
	}

	public IEnumerator LoadALevel(int levelName)
	{
		// The scene is loaded by build index, and the coroutine yields until the async operation,
		// also kept in the async field, finishes.
		async = Application.LoadLevelAsync(levelName);
		yield return async;
	}

	// Open Not Eneough Coin Pannel
	public void Close_Not_enough_coins_panel()
	{
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		BackBtnEvent = "GoToMainScreenOpen";
		Not_enough_coins_panel_disable.gameObject.SetActive(false);
		Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
	}

	public void ClickOnExitButton()
	{
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		// AdCallBack is assigned before AdsShow starts, so HundleClickOnExitButton is the callback
		// that AdsShow can invoke.
		AdCallBack = HundleClickOnExitButton;
		HUD_panel.gameObject.SetActive(true);
		StartCoroutine(AdsShow());
	}

	public void HundleClickOnExitButton()
	{
		Loading_Screen.gameObject.SetActive(true);
		StartCoroutine(LoadALevel(2));
	}

	#endregion

	#region Handle Start Button

	/// <summary>
	/// Plays the shine animation on the three docks one after another, skipping each dock while
	/// PannelDissableButton is active. The first wait is a random float between 0.2 and 0.5
	/// seconds. Random.Range with int arguments excludes its maximum, so Range(1, 2) always returns
	/// 1 and the later waits are exactly one second.
	/// </summary>
	private IEnumerator StartButtonAnimation()
	{
		// To Start The First Button ...
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.2f, 0.5f));{
			if (!PannelDissableButton.gameObject.activeSelf)
			{
				Dock1.GetComponent<Animator>().Play("CardShineAnimation", -1, 0f);
			}
		}
		yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));{
			if (!PannelDissableButton.gameObject.activeSelf)
			{
				Dock2.GetComponent<Animator>().Play("CardShineAnimation", -1, 0f);
			}
		}
		yield return new WaitForSeconds(UnityEngine.Random.Range(1, 2));{
			if (!PannelDissableButton.gameObject.activeSelf)
			{
				Dock3.GetComponent<Animator>().Play("CardShineAnimation", -1, 0f);
			}
		}
	}
	#endregion

	#region Handle Event When User CLick On CarShuffle Button

	// Back To Lobby Event.....
	public void ClickOnBackToLobby()
	{
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		StartCoroutine(ShowAd());
	}

	private IEnumerator ShowAd()
	{
		// The coroutine waits for the length of the click clip before the loading screen is shown.
		yield return new WaitForSeconds(ButtonClick.clip.length);
		Loading_Screen.gameObject.SetActive(true);
		// An Ads value of 0 hands control to Ads.ShowInterstitial(5); any other value loads scene
		// 1 directly.
		if (PlayerPrefs.GetInt("Ads", 0) == 0)
		{
			Ads.ShowInterstitial(5);
		}
		else
		{
			PlayerPrefs.SetString("From", "set");
			StartCoroutine(LoadALevel(1));
		}
	}

	/// <summary>
	/// Starts a round in GameMode 1. It differs from ClickonHideMode only in the interstitial index
	/// (2 instead of 3), in hiding the banner when it is shown, and in the GameMode value.
	/// </summary>
	public void ClickonKatteMode()
	{
		StarAnimation_Flaf = false;
		PlayerCoin = PlayerCoin - SelectedTable;
		PlayerPrefs.SetInt("Coins", PlayerCoin);
		if (PlayerPrefs.GetInt("Ads", 0) == 0)
		{
			if (Ads.BannerAds_flag)
			{
				Ads.HideBannerAds();
			}
			Ads.ShowInterstitial(2);
		}
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		// GameMode must be set before SetTheTableName, which uses it as an index.
		GameMode = 1;
		// To Open Setting Pannel Event...
		BackBtnEvent = "SettingPanelOpen";
		Dock1.gameObject.SetActive(false);
		Dock2.gameObject.SetActive(false);
		Dock3.gameObject.SetActive(false);
		RateUsBtn.SetActive(false);
		OfferBtn.SetActive(false);
		SoundOnOffBtn.SetActive(false);
		ShareBtn.SetActive(false);
		GetChipsBtn.SetActive(false);
		GameModePannel.gameObject.SetActive(false);
		PlayOfflineText.gameObject.SetActive(false);
		BacktolobbyButon.gameObject.SetActive(false);
		PannelDissableButton.gameObject.SetActive(false);
		PlayerSocket.gameObject.SetActive(true);
		EnemySocket.gameObject.SetActive(true);
		ChipBet.gameObject.SetActive(true);
		BackCard.SetActive(true);
		LastBackCard.SetActive(true);
		BackButton.gameObject.SetActive(true);
		TablePrice.gameObject.SetActive(false);
		if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f)
		{
			SetTheMiTabDesign();
		}
		// Exactly four players uses the Players4 images; any other count uses Players6.
		if (totalPlayear == 4)
		{
			SetAllPlayers(Players4);
		}
		else
		{
			SetAllPlayers(Players6);
		}
		SetTheTableName();
		// CoinAnimation is called immediately here, whereas the continue path delays it by one
		// second.
		CoinAnimation();
	}

	public void ClickonHideMode()
	{
		StarAnimation_Flaf = false;
		PlayerCoin = PlayerCoin - SelectedTable;
		PlayerPrefs.SetInt("Coins", PlayerCoin);
		if (PlayerPrefs.GetInt("Ads", 0) == 0)
		{
			Ads.ShowInterstitial(3);
		}
		if (Sound == 1)
		{
			ButtonClick.Play();
		}
		BackBtnEvent = "SettingPanelOpen";
		// GameMode 0 also makes SetHakamPopupAnimation wait 2 seconds before showing the popup.
		GameMode = 0;
		Dock1.gameObject.SetActive(false);
		Dock2.gameObject.SetActive(false);
		Dock3.gameObject.SetActive(false);
		RateUsBtn.SetActive(false);
		OfferBtn.SetActive(false);
		SoundOnOffBtn.SetActive(false);
		ShareBtn.SetActive(false);
		GetChipsBtn.SetActive(false);
		GameModePannel.gameObject.SetActive(false);
		PlayOfflineText.gameObject.SetActive(false);
		BacktolobbyButon.gameObject.SetActive(false);
		PannelDissableButton.gameObject.SetActive(false);
		BackCard.SetActive(true);
		LastBackCard.SetActive(true);
		PlayerSocket.gameObject.SetActive(true);
		EnemySocket.gameObject.SetActive(true);
		ChipBet.gameObject.SetActive(true);
		BackButton.gameObject.SetActive(true);
		TablePrice.gameObject.SetActive(false);
		if (Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f)
		{
			SetTheMiTabDesign();
		}
		if (totalPlayear == 4)
		{
			SetAllPlayers(Players4);
		}
		else
		{
			SetAllPlayers(Players6);
		}
		SetTheTableName();
		CoinAnimation();
	}

	public void SetTheTableName()
	{
		Tableinfo.gameObject.SetActive(true);
		// Click is used one-based and GameMode zero-based. For example, Click 2 with GameMode 0
		// shows T_Name[1].Table_Name[0].
		Tableinfo.GetComponent<SpriteRenderer>().sprite = T_Name[Click - 1].Table_Name[GameMode];
	}

	public void CoinAnimation()
	{
		// The games-played counter goes up and is saved every time a round's coin animation
		// starts.
		TotalGamePlayed++;
		PlayerPrefs.SetInt("TotalGamePlayed", TotalGamePlayed);
		if (Sound == 1)
		{
			CoinSound.Play();
		}
		if (totalPlayear == 4)
		{
			// Each coin plays the animation name at the same index, so Coin4Animation and
			// Coin6Animation must match the coin arrays in length.
			for (int i = 0; i < 4; i++)
			{
				Coins4[i].gameObject.SetActive(true);
				Coins4[i].GetComponent<Animator>().enabled = true;
				Coins4[i].GetComponent<Animator>().Play(Coin4Animation[i], -1, 0f);
			}
			StartCoroutine(CoinDissableAnimation(Coins4));
		}
		else
		{
			for (int j = 0; j < 6; j++)
			{
				Coins6[j].gameObject.SetActive(true);
				Coins6[j].GetComponent<Animator>().enabled = true;
				Coins6[j].GetComponent<Animator>().Play(Coin6Animation[j], -1, 0f);
			}
			StartCoroutine(CoinDissableAnimation(Coins6));
		}
	}

	/// <summary>
	/// Waits 1 second, then fades the coins 0.1 seconds apart, each handed to HideCoins. After a
	/// further 0.5 seconds it calls CheckForStartPlayear with the player count.
	/// </summary>
	private IEnumerator CoinDissableAnimation(Image[] Coins)
	{
		yield return new WaitForSeconds(1f);{
			for (int i = 0; i < Coins.Length; i++)
			{
				Coins[i].GetComponent<Animator>().Play("CoinDisable", -1, 0f);
				StartCoroutine(HideCoins(Coins[i]));
				yield return new WaitForSeconds(0.1f);
			}
		}
		yield return new WaitForSeconds(0.5f);
		CheckForStartPlayear(totalPlayear);
	}

	// To Hide The Face Of The Coins...
	public IEnumerator HideCoins(Image Coin)
	{
		// Each hidden coin adds one stake to the pot at once. For example, four coins at a 100
		// table end with the text showing 400. The coin object itself is deactivated 0.2 seconds
		// later.
		totalcoin += SelectedTable;
		CoinText.text = totalcoin.ToString();
		yield return new WaitForSeconds(0.2f);
		Coin.gameObject.SetActive(false);
	}
	public void SetAllPlayers(Image[] Players)
	{
		// Getter starts at a random int from 0 to 19 and wraps at 20, so the players get
		// consecutive avatars and names. Starting at 18 with five players gives 18, 19, 0, 1, 2,
		// so AIPlayerImage and Name need 20 entries.
		int Getter = UnityEngine.Random.Range(0, 20);
		for (int i = 0; i < Players.Length; i++)
		{
			Players[i].gameObject.SetActive(true);
			Players[i].GetComponent<Image>().sprite = AIPlayerImage[Getter];
			Players[i].GetComponent<Image>().sprite = AIPlayerImage[Getter];
			Players[i].transform.GetChild(1).GetComponent<Text>().text = Name[Getter];
			Getter++;
			if (Getter >= 20)
			{
				Getter = 0;
			}
		}
		// Only a five-image array is repositioned, using Positionof6PlayersMitab on large iPhones
		// and Positionof6Players otherwise; the Players4 images keep their existing positions.
		if (Players.Length == 5 && Application.platform == RuntimePlatform.IPhonePlayer && DeviceDiagonalSizeInInches() > 7.5f)
		{
			for (int j = 0; j < Players.Length; j++)
			{
				Players[j].GetComponent<RectTransform>().anchoredPosition = (Positionof6PlayersMitab[j]);
			}
		}
		else if (Players.Length == 5)
		{
			for (int k = 0; k < Players.Length; k++)
			{
				Players[k].GetComponent<RectTransform>().anchoredPosition = (Positionof6Players[k]);
			}
		}
	}
	// To Set Hakam Position.....
	public IEnumerator SetHakamPopupAnimation(int c)
	{
		if (GameMode == 0)
		{
			yield return new WaitForSeconds(2f);
		}
		if (Sound == 1)
		{
			HakamSound.Play();
		}
		// HakamRotate being true keeps the StartRotateHakamSymbol loop alive; the round reset sets
		// it back to false.
		HakamRotate = true;
		// c indexes HakamSymbol directly, so it must be a valid index into that array.
		this.HakamPopup.transform.GetChild(0).GetComponent<Image>().sprite = this.HakamSymbol[c];
		this.HakamPopup.GetComponent<Animator>().enabled = true;
		this.HakamPopup.GetComponent<Animator>().Play("HakamPopupAnimation", -1, 0f);
		StartCoroutine(StartRotateHakamSymbol());
	}

	private IEnumerator StartRotateHakamSymbol()
	{
		// Rotation begins 2 seconds after the popup starts. Each step turns the symbol by -50
		// times deltaTime around the y axis, giving roughly 50 degrees per second until
		// HakamRotate is cleared.
		yield return new WaitForSeconds(2f);
		while (HakamRotate)
		{
			yield return new WaitForSeconds(0.01f);
			HakamPopup.transform.GetChild(0).GetComponent<Image>().transform.Rotate(0f, -50f * Time.deltaTime, 0f);
		}
	}
	public void ActiveTheBackCardAfterAnimation(int CardNo)
	{
		// To Active Other Back Card After 3 Sec...
		if (!SetThe6Player[CardNo].activeSelf)
		{
			SetThe6Player[CardNo].SetActive(true);
		}
	}
	#endregion
}
