/*
 * Runs the local-network lobby screen where a player hosts or joins a card table. Start reads
 * saved coins, table price, sound and vibration settings from PlayerPrefs, shows a one-time help
 * tour, and then either starts searching for a host at once or waits for the host to pick a deck
 * count, game mode and table price. One string field, BackBtnEvent, records which panel is open:
 * most handlers set it, and Update maps the Escape key onto the matching close action, so a new
 * panel needs both a value here and a branch in Update. Hosting and joining go through CM_Network
 * and the CaptainMess object. Leaving cancels them, deactivates them and destroys the manager
 * found by name before scene 1 loads. The screen also handles coin checks, adding computer
 * players, a rewarded video offer behind a connectivity check, and share and rate links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using Random = UnityEngine.Random;

/// <summary>
/// Start stores this component in the static instance field, so other code can reach it only after
/// Start has run.
/// </summary>
public class WIFIMUltiplayerHandle : MonoBehaviour {
	public GameObject PatnerSelectPanel;
	public GameObject DisablePatnerSelectAlertPanelBtn;
	public GameObject FillFullLobbyAlertPanel;
	public GameObject DisableFillFullLobbyAlertPanelBtn;
	public GameObject MaxAIplayerAddedPanel;
	public GameObject DisableMaxAIplayerAddedPanelBtn;
	/// <summary>
	/// Upper bound on the computer players that ClickOnAddAIPlayer will seat. The dock handlers set
	/// it to 2 for one or two decks and to 4 for three decks.
	/// </summary>
	public int maxAIplayerCapacity;
	public GameObject OnePlayerNotEnoughCoinPanel;
	public GameObject DisableOnePlayerNotEnoughCoinPanel;
	public GameObject ConnectionLostPanel;
	public GameObject DisableConnectionLostPanel;
	public GameObject NotEnoughCoinPanel;
	public GameObject DisableNotEnoughCoinPanelBtn;

	private int single_i;
	public GameObject InforMationScreen;
	public Sprite Soundon, Soundof;
	public Button SoundButton;
	public Image[] Star;
	/// <summary>
	/// Index of the star that blinked last. PickRandomAndPlayAnimaton draws again until it gets a
	/// different index, so no star blinks twice in a row. Starts at 0.
	/// </summary>
	private int previousno;
	public GameObject WatchRewardedAdsBtn;
	public Button DisableRewardedVideoAdsBtn;
	private GoogleMobileAdsDemoScript Ads;
	/// <summary>
	/// Set by Escape while checkInternetConnection is still waiting for its request. When the
	/// request finishes, that coroutine skips the rewarded panel and clears the flag.
	/// </summary>
	public bool rewardedPanel_Flag;

	public GameObject HUD_panel;
	public GameObject RewardedVideoAdsPanel;
	public Text RewardeVideoAvailableText;
	public GameObject RateBtn, ShareBtn, SoundOnOffBtn;
	public GameObject TableInformationPannel;
	public GameObject HostNameText;
	public Text HostName;
	public Text TablePrice,TotalDeck,GameModeText,TotalPlayerText;
	public Button TableInformationPannelDissable;

	public Text ShowTablwPricetext;     //send....wifi
	string shareText = "Mindi is a fun trick taking card game hailing from India, where it is quite popular. It is a mind blowing Indian card game. Card games are very popular everywhere. Download, Play, Enjoy and give us a review\n"+"https://play.google.com/store/apps/details?id=com.mindi.card.games.multiplayer.solitaire.freecell";
	string url = "https://play.google.com/store/apps/details?id=com.mindi.card.games.multiplayer.solitaire.freecell";

	public static WIFIMUltiplayerHandle instance;
	public GameObject WifiHelpPannel;
	public Button PreviousButton;
	public Button NextButton;
	/// <summary>
	/// Help tour page, which also indexes MassageImage. Pages run 0 to 4, and once scrolling
	/// settles the Content strip sits at x = 1770 - 590 * CurrentPage; for example, page 2 is at
	/// 590.
	/// </summary>
	public int CurrentPage;
	public List<Sprite> MassageImage = new List<Sprite>();
	public GameObject Content;
	public Image PopUpMassage;
	public Image Girl;
	public Sprite Skip,Done;
	public Button SkipButton;
	public GameObject JoinPanel;
	public Sprite SwitchOn;
	public Sprite SwitchOff;
	public AudioSource ButtonClick;
	public Image SoundSwitch;
	public Image VibrationSwitch;
	public GameObject ExitPanel;
	public GameObject PopScreenDisable,Title,BackBtn,GetChips,HelpBtn;
	AsyncOperation async;
	public CaptainsMess CM_Network;
	public GameObject Loading_Screen,Listner;


	/// <summary>
	/// Name of the opening state last played on GameModePannel. The close handlers act only while
	/// its animator is in this state.
	/// </summary>
	public string CurrentAnimation;
	public GameObject GameModePannel;
	public Button PannelDissableButton;
	public Button Dock1, Dock2, Dock3, KatteMode,HideMode,JoinBtn;
	public GameObject PlayerTablePanel;

	/// <summary>
	/// The dock handlers set SelectDeck and TotalPlayer together as 1/4, 2/4 or 3/6. GameMode is 1
	/// for katte and 0 for hide. Click is 1, 2 or 3 for the chosen dock and selects the matching
	/// close animations.
	/// </summary>
	public int SelectDeck, TotalPlayer, GameMode, Click;

    public Button SelectTableButton;
    public GameObject SelectTablePannel;
    public Button TablePannelDisable;
    /// <summary>
    /// Cleared while NextScroll or PreviousScroll moves the help strip and set again when the strip
    /// arrives. Page clicks during a scroll are therefore ignored, which keeps CurrentPage in step
    /// with the strip position.
    /// </summary>
    public bool AllowtoClick = true;
    /// <summary>
    /// Shared index into tablePrice and tablePriceButton, saved under SelectedTablePrice.
    /// </summary>
    public int tableIndex;
    public Button[] tablePriceButton;
    /// <summary>
    /// Price of the chosen table. The dock handlers compare it with PlayerCoin before opening the
    /// game mode panel.
    /// </summary>
    public int SelectedTable;
    /// <summary>
    /// Walked with the same index as tablePriceButton, so both arrays must have the same length.
    /// </summary>
    public int[] tablePrice;
    public int PlayerCoin;  //send....wifi
	public List<string> ALL_link = new List<string>();

    private int playerCount = 0;
	public GameObject CaptainMess;
	/// <summary>
	/// True while the first-time tour for hosting or joining is open. They decide which pages end
	/// the tour in the Next and Previous handlers.
	/// </summary>
	public bool CreateOnce,JoinOnce;
	/// <summary>
	/// While true, each star blink schedules the next one. ClickOnCreateTable clears it, which ends
	/// the chain after the current wait.
	/// </summary>
	public bool StarAnimation_Flaf;
	/// <summary>
	/// Names the panel that Escape should close. At GoToMainScreenOpen, Escape leaves to scene 1.
	/// </summary>
	public string BackBtnEvent="GoToMainScreenOpen";
	public string Player_img_string = string.Empty;
	/// <summary>
	/// Position in the rotating list of saved more-app links, persisted under Moreappsindex.
	/// </summary>
	public int currentmoreapps=0;

	void Start(){
		currentmoreapps =PlayerPrefs.GetInt ("Moreappsindex",0);
		instance = this;
		single_i = PlayerPrefs.GetInt("current", 0);
		HostName.text = "host name : "+PlayerPrefs.GetString("PlayerName", "Guest");
		// Needs an object named Ads carrying GoogleMobileAdsDemoScript. GameObject.Find returns
		// null if there is none, and this line then throws.
		Ads = GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>();

		// Defaults to 5000 coins when nothing is saved.
		PlayerCoin = PlayerPrefs.GetInt("Coins", 5000); //send....wifi
		tableIndex =PlayerPrefs.GetInt("SelectedTablePrice",0);
		PreviousButton.gameObject.SetActive(false);
		// Must run after PlayerCoin is read, because it compares table prices with the coin count.
		SetTheTablePannel();
		StartCoroutine(PickRandomAndPlayAnimaton(Star));
		// Sound defaults to on (1), so the off icon shows only after the player has turned sound
		// off.
		if (PlayerPrefs.GetInt("Sound", 1) == 0) {
			SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundof;
		} else {
			SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundon;
		}
		SetTheSwitch();
		// The Join flag on the ads object tells whether the scene was entered to join or to host.
		// Each kind shows the tour once, because its pref is set as soon as the tour opens and
		// later visits fail this check.
		if (!GoogleMobileAdsDemoScript.instance.Join && PlayerPrefs.GetInt("CreateOnce",0)==0) {
			PlayerPrefs.SetInt("CreateOnce",1);
			BackBtnEvent="WifiInfoScreenOpen";
			CreateOnce = true;
			// Zero offsets stretch the help panel over its whole parent.
			WifiHelpPannel.GetComponent<RectTransform> ().offsetMax = Vector2.zero;
			WifiHelpPannel.GetComponent<RectTransform> ().offsetMin = Vector2.zero;
			Girl.GetComponent<Animator> ().enabled = true;
			Girl.GetComponent<Animator>().Play("ShowGirlAnimation", -1, 0);

			PopUpMassage.GetComponent<Animator> ().enabled = true;
			PopUpMassage.GetComponent<Animator> ().Play ("SettingPannelEnable", -1, 0);
			CurrentPage = 0;
			// The create tour starts at page 0 and, per ClickonNextButton, ends at page 1.
			PopUpMassage.transform.GetChild (0).GetComponent<Image> ().sprite = MassageImage [CurrentPage];
			StarAnimation_Flaf = true;
		} else if (GoogleMobileAdsDemoScript.instance.Join &&PlayerPrefs.GetInt("JoinOnce",0)==0) {
			PlayerPrefs.SetInt("JoinOnce",1);
			BackBtnEvent="WifiInfoScreenOpen";
			JoinOnce = true;
			WifiHelpPannel.GetComponent<RectTransform> ().offsetMax = Vector2.zero;
			WifiHelpPannel.GetComponent<RectTransform> ().offsetMin = Vector2.zero;
			Girl.GetComponent<Animator> ().enabled = true;
			Girl.GetComponent<Animator>().Play("ShowGirlAnimation", -1, 0);

			PopUpMassage.GetComponent<Animator> ().enabled = true;
			PopUpMassage.GetComponent<Animator> ().Play ("SettingPannelEnable", -1, 0);
			// The join tour covers pages 2 to 4, so it starts at page 2 with the strip at x = 590,
			// which is 1770 - 2 * 590.
			CurrentPage = 2;
			PopUpMassage.transform.GetChild (0).GetComponent<Image> ().sprite = MassageImage [CurrentPage];
			Content.GetComponent<RectTransform> ().anchoredPosition= new Vector2(590,Content.GetComponent<RectTransform> ().anchoredPosition.y);

		}
		// A joining player goes straight into search: the network objects are enabled and Delay
		// calls StartJoining after 0.3 s. The tour check above runs first, so BackBtnEvent stays
		// WifiInfoScreenOpen while the tour is showing.
		if (GoogleMobileAdsDemoScript.instance.Join) {
			if(BackBtnEvent!="WifiInfoScreenOpen")
			{
				BackBtnEvent="JoinPanelOpen";
			}
			CaptainMess.gameObject.SetActive(true);
			Listner.gameObject.SetActive(true);
			StartCoroutine ("Delay");
		} else {
			// Only the host keeps the star chain going; it stops later in ClickOnCreateTable.
			StarAnimation_Flaf = true;
			if(BackBtnEvent!="WifiInfoScreenOpen")
			{
				BackBtnEvent="GoToMainScreenOpen";
			}
		}
	}

	public void MoreGame_single(){
		// Opens the next saved app link, but only after a test request succeeds.
		StartCoroutine (checkInternetConnection_moregame ());
	}

	/// <summary>
	/// Plays the rewarded video through the ads object and closes the offer panel and its backdrop
	/// button at the same time.
	/// </summary>
	public void WatchRewardedAds()
    {
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		Ads.ShowRewardBasedVideo();
		DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
		RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);

	}


	IEnumerator checkInternetConnection_moregame(){
		WWW www = new WWW("http://www.google.com");
		yield return www;
		// On a failed request nothing happens and the index is left unchanged.
		if (www.error != null) {
		} else {
				// Both saved flags must equal "1" before any link opens.
				if(PlayerPrefs.GetString("MoreGames","0")=="1" && PlayerPrefs.GetString("Status","0")=="1"){
					Application.OpenURL(PlayerPrefs.GetString("MoreAppLink"+currentmoreapps));
					// Example: with more_applinks_len 3 and index 2, link 2 opens and the index
					// goes to 3, then wraps to 0. It is saved, so the next visit opens the
					// following link.
					currentmoreapps++;
					if(currentmoreapps == PlayerPrefs.GetInt("more_applinks_len",1)){
						currentmoreapps=0;
					}
					PlayerPrefs.SetInt ("Moreappsindex",currentmoreapps);

				}
		}
	}

	// Update is called once per frame
	void Update () {
		// Escape, the Android back key, is routed by BackBtnEvent. Each branch closes the panel
		// that value names and in most cases resets the value to GoToMainScreenOpen.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			BtnSound();
			print("BackBtnEvent....................."+BackBtnEvent);
			if (BackBtnEvent == "GoToMainScreenOpen")
			{
				// If networking is running it is cancelled, both network objects are deactivated
				// and the manager object is destroyed before the menu scene loads.
				if(CaptainMess.activeSelf)
				{
					CaptainMess.GetComponent<CaptainsMess> ().Cancel ();
					CaptainMess.SetActive(false);
					Listner.SetActive(false);
					Destroy(GameObject.Find("CaptainsMessNetworkManager"));
				}
				Loading_Screen.gameObject.SetActive(true);
				// The From pref is set to "set" on every path back to scene 1.
				PlayerPrefs.SetString("From", "set");
				StartCoroutine(LoadALevel(1)); //Main Menu
			}
			else if (BackBtnEvent == "3")
			{
				// Values 1 to 3 come from the dock handlers. These branches play the same close
				// animations as ClickOnPannelDissableButton, but without its animator state check.
				BackBtnEvent = "GoToMainScreenOpen";
				PannelDissableButton.gameObject.SetActive(false);
				GameModePannel.GetComponent<Animator>().Play("RightPannelDissable", -1, 0);
				Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
			}
			else if (BackBtnEvent == "2")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				PannelDissableButton.gameObject.SetActive(false);
				GameModePannel.GetComponent<Animator>().Play("CentePannelDissable", -1, 0);
				Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition", -1, 0);
				Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
				Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
			}
			else if (BackBtnEvent == "1")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				PannelDissableButton.gameObject.SetActive(false);
				GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);

			}
			else if (BackBtnEvent == "SettingPanelOpen")
			{
				print("Last time par patar thoki....................");
				// SettingPanelOpen and SettingPanelClose alternate: the first opens the exit
				// pop-up on top of everything, and the second hides it again.
				BackBtnEvent = "SettingPanelClose";
				PopScreenDisable.gameObject.SetActive(true);
				// The backdrop is moved last first and then the panel, so the panel draws above
				// the backdrop and the rest of the canvas.
				PopScreenDisable.transform.SetAsLastSibling();
				ExitPanel.transform.SetAsLastSibling();
				ExitPanel.GetComponent<Animator>().enabled = true;
				ExitPanel.GetComponent<Animator>().Play("PopExitScreen", -1, 0);
			}
			else if (BackBtnEvent == "SettingPanelClose")
			{
				BackBtnEvent = "SettingPanelOpen";
				PopScreenDisable.gameObject.SetActive(false);
				ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0);
			}
			else if (BackBtnEvent == "WifiInfoScreenOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				// Clearing both tour flags keeps a later tour opened from the help button from
				// using the first-time end pages.
				JoinOnce = false;
				CreateOnce = false;
				WifiHelpPannel.GetComponent<Animator>().enabled = true;
				WifiHelpPannel.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0);
			}
			else if (BackBtnEvent == "TableInfoPanelOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				TableInformationPannelDissable.gameObject.SetActive(false);
				TableInformationPannel.GetComponent<Animator>().enabled = true;
				TableInformationPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
			else if (BackBtnEvent == "PlayerLobbyOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				if(CaptainMess.activeSelf)
				{
					// Cancels networking but keeps the objects active, unlike the branches that
					// leave the scene.
					CaptainMess.GetComponent<CaptainsMess> ().Cancel ();
				}

				// Player rows sit four levels down in PlayerTablePanel and are destroyed so the
				// next lobby starts empty. Destroy takes effect after the frame, so the loop still
				// visits every child.
				GameObject DiableGameobj = PlayerTablePanel.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).gameObject;
				foreach(Transform items in DiableGameobj.transform){
					Destroy(items.gameObject);
				}
				PlayerTablePanel.SetActive(false);
			}
			else if (BackBtnEvent == "JoinPanelOpen")
			{
				if(CaptainMess.activeSelf)
				{
					CaptainMess.GetComponent<CaptainsMess> ().Cancel ();
				}
				CaptainMess.SetActive(false);
				Listner.SetActive(false);
				Destroy (GameObject.Find ("CaptainsMessNetworkManager"));
				PlayerPrefs.SetString("From", "set");
				Loading_Screen.gameObject.SetActive(true);
				StartCoroutine(LoadALevel(1)); //Main Menu
			}
			else if (BackBtnEvent == "InterNetLoadingScreenOpen")
			{
				// The connectivity coroutine is still waiting. This flag makes it drop its result
				// instead of opening the rewarded panel.
				rewardedPanel_Flag = true;
				BackBtnEvent = "GoToMainScreenOpen";
				HUD_panel.gameObject.SetActive(false);
			}
			else if (BackBtnEvent == "RewardedVideoAdsPanelOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
				RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
			else if (BackBtnEvent == "TablePriceOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				TablePannelDisable.gameObject.SetActive(false);
				SelectTablePannel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0);
			}
			else if (BackBtnEvent == "HelpScreenOpen")
			{
				BackBtnEvent = "SettingPanelOpen";
				InforMationScreen.GetComponent<Animator>().enabled = true;
				InforMationScreen.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0);
			}
			else if (BackBtnEvent == "WinningScreenOpen")
			{
				// Leaves to scene 1 without cancelling networking or resetting BackBtnEvent.
				Loading_Screen.gameObject.SetActive(true);
				PlayerPrefs.SetString("From", "set");
				StartCoroutine(LoadALevel(1)); //Main Menu
			}
			else if (BackBtnEvent == "NotEnoughCoinOpen")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				DisableNotEnoughCoinPanelBtn.gameObject.SetActive(false);
				NotEnoughCoinPanel.gameObject.GetComponent<Animator>().enabled = true;
				NotEnoughCoinPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
			else if(BackBtnEvent == "MaxAiPlayerAddPanel")
			{
				// Writes through the static instance, which Start sets to this same object.
				instance.BackBtnEvent = "GoToMainScreenOpen";
				DisableMaxAIplayerAddedPanelBtn.gameObject.SetActive(false);
				MaxAIplayerAddedPanel.gameObject.GetComponent<Animator>().enabled = true;
				MaxAIplayerAddedPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
			else if(BackBtnEvent == "FillFullLobbyAlert")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				DisableFillFullLobbyAlertPanelBtn.gameObject.SetActive(false);
				FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().enabled = true;
				FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
			else if(BackBtnEvent == "SelectPatnerPanel")
			{
				BackBtnEvent = "GoToMainScreenOpen";
				DisablePatnerSelectAlertPanelBtn.gameObject.SetActive(false);
				PatnerSelectPanel.gameObject.GetComponent<Animator>().enabled = true;
				PatnerSelectPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
			}
		}
	}

	/// <summary>
	/// Opens the game mode panel for a one-deck, four-player table if the player can afford the
	/// selected table. Otherwise it shows the not-enough-coin alert. Example: with 400 coins and
	/// SelectedTable 500, only the alert opens.
	/// </summary>
	public void clickonFirstDock() {
		BtnSound();
		if (PlayerCoin >= SelectedTable) {
			Click = 1;
			// BackBtnEvent becomes the text of Click, here "1", so Escape picks the matching close
			// branch in Update.
			BackBtnEvent = "" + Click;
			maxAIplayerCapacity=2;
			GameModePannel.GetComponent<Animator> ().enabled = true;
			GameModePannel.GetComponent<Animator> ().Play ("ClickOnFirstDeck", -1, 0);
			Dock2.GetComponent<Animator> ().Play ("DoubleRightShiftAnimation", -1, 0);
			Dock3.GetComponent<Animator> ().Play ("DoubleRightShiftAnimation", -1, 0);
				CurrentAnimation = "ClickOnFirstDeck";
				PannelDissableButton.gameObject.SetActive (true);
			// CurrentAnimation above must match the state just played on GameModePannel, because
			// the close handlers test for it.
			StopCoroutine (PickRandomAndPlayAnimaton (Star));
			// Sets the minimum and maximum both to the table size.
			CM_Network.maxPlayers = 4;
			CM_Network.minPlayers = 4;
			SelectDeck = 1; TotalPlayer = 4;  TotalDeck.text = "number of deck = 1";
		} else {
			BackBtnEvent = "NotEnoughCoinOpen";
			DisableNotEnoughCoinPanelBtn.gameObject.SetActive(true);
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().enabled = true;
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
		}
	}

	/// <summary>
	/// Same flow as clickonFirstDock for two decks: four players and at most 2 computer players,
	/// with the side docks shifting around the middle one.
	/// </summary>
	public void clickonSecoundDock() {
		BtnSound();
		if (PlayerCoin >= SelectedTable) {
			Click = 2;
			maxAIplayerCapacity=2;
			BackBtnEvent = "" + Click;
			GameModePannel.GetComponent<Animator> ().enabled = true;
			GameModePannel.GetComponent<Animator> ().Play ("Clickon2nDeckAnimation", -1, 0);
			Dock1.GetComponent<Animator> ().Play ("LeftShiftAnimation", -1, 0);
			Dock2.GetComponent<Animator> ().Play ("LeftShiftAnimation", -1, 0);
			Dock3.GetComponent<Animator> ().Play ("RightShiftAnimation", -1, 0);
			PannelDissableButton.gameObject.SetActive (true);
				CurrentAnimation = "Clickon2nDeckAnimation";
			CM_Network.maxPlayers = 4;
			CM_Network.minPlayers = 4;
			SelectDeck = 2; TotalPlayer = 4; TotalDeck.text = "number of deck = 2";
		} else {
			BackBtnEvent = "NotEnoughCoinOpen";
			DisableNotEnoughCoinPanelBtn.gameObject.SetActive(true);
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().enabled = true;
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
		}
	}
	
	/// <summary>
	/// Same flow for three decks: six players and at most 4 computer players.
	/// </summary>
	public void clickonThirdDock() {
		BtnSound();
		if (PlayerCoin >= SelectedTable) {
			Click = 3;
			maxAIplayerCapacity=4;
			BackBtnEvent = "" + Click;
			GameModePannel.GetComponent<Animator> ().enabled = true;
			GameModePannel.GetComponent<Animator> ().Play ("ClickOnThireDeckAnimation", -1, 0);
			Dock1.GetComponent<Animator> ().Play ("DoubleLeftShiftAimation", -1, 0);
			Dock2.GetComponent<Animator> ().Play ("DoubleLeftShiftAimation", -1, 0);
			Dock3.GetComponent<Animator> ().Play ("DoubleLeftShiftAimation", -1, 0);
			PannelDissableButton.gameObject.SetActive (true);
				CurrentAnimation = "ClickOnThireDeckAnimation";
			CM_Network.maxPlayers = 6;
			CM_Network.minPlayers = 6;
			SelectDeck = 3; TotalPlayer = 6; TotalDeck.text = "number of deck = 3";
		} else {
			BackBtnEvent = "NotEnoughCoinOpen";
			DisableNotEnoughCoinPanelBtn.gameObject.SetActive(true);
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().enabled = true;
			NotEnoughCoinPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
		}
	}

	public void ClickOnPannelDissableButton()
    {
		BtnSound();
		// Acts only while the panel's animator is in the opening state named by CurrentAnimation;
		// any other time the click does nothing.
		if (GameModePannel.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(CurrentAnimation))
		{
			PannelDissableButton.gameObject.SetActive(false);
			// Click 3 and 2 have their own animations. Click 1, or 0 before any dock was chosen,
			// takes the last branch.
			if (Click == 3)
			{
				GameModePannel.GetComponent<Animator>().Play("RightPannelDissable", -1, 0);
				Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
			}
			else if (Click == 2)
			{
				GameModePannel.GetComponent<Animator>().Play("CentePannelDissable", -1, 0);
				Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition", -1, 0);
				Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
				Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
			}
			else
			{
				GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
			}
			// Starts the dock shine sequence again after the panel closes.
			StartCoroutine(StartButtonAnimation());
		}
	}
    /// <summary>
    /// After the docks return, each one shines in turn unless the backdrop button was shown again
    /// in the meantime. The first wait is 0.2 to 0.5 s. Random.Range(1, 2) uses the integer
    /// overload, whose maximum is exclusive, so the later waits are always 1 s.
    /// </summary>
    private IEnumerator StartButtonAnimation()
    {
        yield return new WaitForSeconds(Random.Range(.2f, .5f));
        if (!PannelDissableButton.gameObject.activeSelf)
        {
            Dock1.GetComponent<Animator>().Play("CardShineAnimation", -1, 0);
        }
        yield return new WaitForSeconds(Random.Range(1, 2));
        if (!PannelDissableButton.gameObject.activeSelf)
        {
            Dock2.GetComponent<Animator>().Play("CardShineAnimation", -1, 0);
        }
        yield return new WaitForSeconds(Random.Range(1, 2));
        if (!PannelDissableButton.gameObject.activeSelf)
        {
            Dock3.GetComponent<Animator>().Play("CardShineAnimation", -1, 0);
        }
    }

	/// <summary>
	/// Chooses katte mode, shows the table summary for confirmation and closes the game mode panel
	/// the same way ClickOnPannelDissableButton does. ClickOnCreateTable then starts hosting.
	/// </summary>
	public void ClickonKatteMode(){
		BtnSound();
		TableInformationPannelDissable.gameObject.SetActive(true);
		GameModeText.text = "game mode = katte";
		// TotalPlayer comes from the dock handler that opened the panel.
		TotalPlayerText.text = "total allow player = " + TotalPlayer;
		TableInformationPannel.GetComponent<Animator>().enabled = true;
		TableInformationPannel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
		BackBtnEvent = "TableInfoPanelOpen";
		GameMode = 1;
		if (GameModePannel.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(CurrentAnimation))
		{
			PannelDissableButton.gameObject.SetActive(false);
			if (Click == 3)
			{
				GameModePannel.GetComponent<Animator>().Play("RightPannelDissable", -1, 0);
				Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
			}
			else if (Click == 2)
			{
				GameModePannel.GetComponent<Animator>().Play("CentePannelDissable", -1, 0);
				Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition", -1, 0);
				Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
				Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
			}
			else
			{
				GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
			}
			StartCoroutine(StartButtonAnimation());
		}
	}

	/// <summary>
	/// Confirms the summary and starts hosting. The star chain stops, the summary closes and the
	/// network objects are enabled before hosting starts.
	/// </summary>
	public void ClickOnCreateTable()
	{
		BtnSound();
		StarAnimation_Flaf = false;
		BackBtnEvent = "GoToMainScreenOpen";
		TableInformationPannelDissable.gameObject.SetActive(false);
		TableInformationPannel.GetComponent<Animator>().enabled = true;
		TableInformationPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
		CaptainMess.gameObject.SetActive(true);
		Listner.gameObject.SetActive(true);
		// Clears the discovery client's searching flag and sets the player limit both through
		// SetMaxPlayers and directly on the field before StartHosting.
		CM_Network.networkManager.discoveryClient.AllowToSearching = false;
		CM_Network.networkManager.SetMaxPlayers(TotalPlayer);
		CM_Network.networkManager.maxPlayers = TotalPlayer;
		CM_Network.StartHosting();
	}

	/// <summary>
	/// The host's add-computer-player button. Below maxAIplayerCapacity it seats a computer player in
	/// the next free lobby slot with a portrait and name not yet used, as
	/// ExampleGameSession.DestroyThis seats one; at capacity, or with no free slot, it says so.
	/// </summary>
	public void ClickOnAddAIPlayer()
	{
		BtnSound();
		// Array.IndexOf returns -1 when no slot is null, and the check below treats that the same
		// as reaching the capacity.
		int index = Array.IndexOf(CM_Network.networkManager.lobbySlots, null);
		if (CM_Network.SelectedPLayerNum.Count >= maxAIplayerCapacity || index < 0) {
			BackBtnEvent = "MaxAiPlayerAddPanel";
			DisableMaxAIplayerAddedPanelBtn.gameObject.SetActive(true);
			MaxAIplayerAddedPanel.gameObject.GetComponent<Animator>().enabled = true;
			MaxAIplayerAddedPanel.gameObject.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
			return;
		}
		int Randomnum;
		// Draws numbers from 0 to 19 until it finds an unused one, so each computer player gets
		// its own portrait and name; AIPlayerImage and AIPlayerName need at least 20 entries. With
		// a capacity of 2 or 4, the guard above lets at most 3 numbers be taken at this point, so
		// the loop ends.
		do {
			Randomnum = Random.Range(0, 20);
		} while (CM_Network.SelectedPLayerNum.Contains(Randomnum));
		CM_Network.SelectedPLayerNum.Add(Randomnum);
		CaptainsMessPlayer captainsMessPlayer = Instantiate(CM_Network.AIPlayerPrefab.gameObject).GetComponent<CaptainsMessPlayer>();
		// The portrait travels as Base64 text of a JPG encoding, so it must be encoded from a
		// readable texture.
		captainsMessPlayer.NetworkPlayer_img_string = Convert.ToBase64String(CM_Network.AIPlayerImage[Randomnum].texture.EncodeToJPG());
		captainsMessPlayer.NetworkPlayerName = CM_Network.AIPlayerName[Randomnum];
		// Marked ready, with its slot and index set to the free slot found above, before the
		// player is stored in lobbySlots.
		captainsMessPlayer.Networkready = true;
		captainsMessPlayer.Networkslot = (byte)index;
		captainsMessPlayer.NetworkplayerIndex = index;
		captainsMessPlayer.Networkversion = 1;
		CM_Network.networkManager.lobbySlots[index] = captainsMessPlayer;
		// NetworkServer.Spawn copies the object to connected clients and needs an active server,
		// so this button works for the host.
		NetworkServer.Spawn(captainsMessPlayer.gameObject);
	}

	/// <summary>
	/// Same as ClickonKatteMode, but it records hide mode as GameMode 0.
	/// </summary>
	public void ClickonHideMode(){
		BtnSound();
		TableInformationPannelDissable.gameObject.SetActive(true);
		GameModeText.text = "game mode = hide";
		TotalPlayerText.text = "total allow player = " + TotalPlayer;
		TableInformationPannel.GetComponent<Animator>().enabled = true;
		TableInformationPannel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
		BackBtnEvent = "TableInfoPanelOpen";
		GameMode = 0;
		if (GameModePannel.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(CurrentAnimation))
		{
			PannelDissableButton.gameObject.SetActive(false);
			if (Click == 3)
			{
				GameModePannel.GetComponent<Animator>().Play("RightPannelDissable", -1, 0);
				Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation", -1, 0);
			}
			else if (Click == 2)
			{
				GameModePannel.GetComponent<Animator>().Play("CentePannelDissable", -1, 0);
				Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition", -1, 0);
				Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
				Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition", -1, 0);
			}
			else
			{
				GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation", -1, 0);
				Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
				Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation", -1, 0);
			}
			StartCoroutine(StartButtonAnimation());
		}
	}

	/// <summary>
	/// Closes the table summary without hosting. The deck and mode choices stay in their fields.
	/// </summary>
	public void ClickOnTableInfoDissable()
	{
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		TableInformationPannelDissable.gameObject.SetActive(false);
		TableInformationPannel.GetComponent<Animator>().enabled = true;
		TableInformationPannel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
	}
	/// <summary>
	/// Enables the network objects and starts searching for a host after the 0.3 s wait in Delay.
	/// </summary>
	public void JoinTable(){
		BtnSound();
		CaptainMess.gameObject.SetActive(true);
		Listner.gameObject.SetActive(true);
		StartCoroutine ("Delay");
	}


	public void ClickOnBackToLobby()
    {
		BtnSound();
		Loading_Screen.gameObject.SetActive(true);
        PlayerPrefs.SetString("From", "set");
        StartCoroutine(LoadALevel(1)); //Main Menu
    }

    /// <summary>
    /// Loads the scene with the given build index asynchronously, and every caller passes 1. The
    /// async field keeps the running operation.
    /// </summary>
    private IEnumerator LoadALevel(int levelName)
    {
        async = Application.LoadLevelAsync(levelName);
        yield return async;
    }

	/// <summary>
	/// StartJoining runs 0.3 s after the network objects are enabled, not in the same frame.
	/// </summary>
	IEnumerator Delay(){
		yield return new WaitForSeconds (0.3f);
		CM_Network.StartJoining();
	}


    /// <summary>
    /// Restores the saved table, stepping down while its price is above PlayerCoin. Example: prices
    /// {100, 500, 1000}, 600 coins and saved index 2: 1000 &gt; 600, so the method recurses with
    /// index 1, and 500 fits. Both calls then save index 1 and TableValue 500. At index 0 it keeps
    /// the price even if the player cannot afford it.
    /// </summary>
    public void SetTheTablePannel()
    {
        // Child 2 of a table button marks the selection, so it is hidden on the old index before
        // the index can change.
        tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(false);
        SelectedTable = tablePrice[tableIndex];
		TablePrice.text = "table price = " + SelectedTable;
        ShowTablwPricetext.text = SelectedTable.ToString();
        if (SelectedTable > PlayerCoin)
        {
            if (tableIndex != 0)
            {
                tableIndex--;
                // The inner call finishes the whole job for the lower index; this call then
                // repeats the final marker, save and button steps for that same index.
                SetTheTablePannel();
            }
            else
            {
                SelectedTable = tablePrice[tableIndex];
            }
        }
        tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(true);
        PlayerPrefs.SetInt("SelectedTablePrice", tableIndex);
        PlayerPrefs.SetInt("TableValue",SelectedTable);
        EnableTheTableButton();
    }

    /// <summary>
    /// Enables each table button the player can afford and shows its child 3 on the rest. Example:
    /// with 600 coins and prices {100, 500, 1000}, only the last button is disabled.
    /// </summary>
    public void EnableTheTableButton()
    {
        for (int i = 0; i < tablePrice.Length; i++)
        {
            if (tablePrice[i] <= PlayerCoin)
            {
                tablePriceButton[i].enabled = true;
                tablePriceButton[i].transform.GetChild(3).gameObject.SetActive(false);
            }
            else
            {
                tablePriceButton[i].enabled = false;
                tablePriceButton[i].transform.GetChild(3).gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Called by a table button with its own index. No coin check is made here, because
    /// EnableTheTableButton disables the buttons the player cannot afford.
    /// </summary>
    public void SelectTable(int i)
    {
		BtnSound();
        tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(false);
        PlayerPrefs.SetInt("SelectedTablePrice", i);
        SelectedTable = tablePrice[i];
        TablePrice.text = "table price = " + SelectedTable;
        ShowTablwPricetext.text = SelectedTable.ToString();
        PlayerPrefs.SetInt("TableValue", SelectedTable);
        // tableIndex changes only after the old marker is hidden above, so exactly one marker
        // stays visible.
        tableIndex = i;
        tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(true);
    }

    public void ClickonSelectTableButton()
    {
		BtnSound();
		// While the price pop-up is open, Escape closes it through the TablePriceOpen branch.
		BackBtnEvent = "TablePriceOpen";
        TablePannelDisable.gameObject.SetActive(true);
        SelectTablePannel.GetComponent<Animator>().enabled = true;
        SelectTablePannel.GetComponent<Animator>().Play("PopExitScreen", -1, 0);
    }

    public void Close_TablePricePannel()
    {
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
        TablePannelDisable.gameObject.SetActive(false);
        SelectTablePannel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0);
    }

    /// <summary>
    /// Legacy network callback. playerCount is post-incremented, so the first connection logs as
    /// player 0.
    /// </summary>
    void OnPlayerConnected(NetworkPlayer player)
    {
        Debug.Log("Player " + playerCount++ + " connected from " + player.ipAddress + ":" + player.port);
    }


	/// <summary>
	/// Leaves the lobby through LoadScene, which tears networking down in stages before loading
	/// scene 1.
	/// </summary>
	public void ClickOnDisablePlayerTable(){
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		Loading_Screen.SetActive(true);
		StartCoroutine(LoadScene());
	}

	/// <summary>
	/// Leaves the join search at once: cancel, deactivate, destroy the manager, then load scene 1.
	/// </summary>
	public void ClickOnDisableJoinPanel()
	{
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		if(CaptainMess.activeSelf)
		{
			CaptainMess.GetComponent<CaptainsMess> ().Cancel ();
		}
		CaptainMess.SetActive(false);
		Listner.SetActive(false);
		Destroy (GameObject.Find ("CaptainsMessNetworkManager"));
		Loading_Screen.SetActive(true);
		PlayerPrefs.SetString("From", "set");
		StartCoroutine(LoadALevel(1)); //Main Menu

	}
	/// <summary>
	/// Same as the SettingPanelOpen branch in Update: it opens the exit pop-up above the rest of
	/// the canvas.
	/// </summary>
	public void ClickOnBackBtn()
	{
		BtnSound();
		BackBtnEvent = "SettingPanelClose";
		PopScreenDisable.gameObject.SetActive(true);
		PopScreenDisable.transform.SetAsLastSibling();
		ExitPanel.transform.SetAsLastSibling();
		ExitPanel.GetComponent<Animator>().enabled = true;
		ExitPanel.GetComponent<Animator>().Play("PopExitScreen", -1, 0);
	}

	public void ClickOnExitLobby()
	{
		BtnSound();
		Loading_Screen.transform.SetAsLastSibling();
		Loading_Screen.SetActive(true);
		StartCoroutine(LoadScene());

	}
	/// <summary>
	/// Waits 0.3 s, cancels networking, waits another 0.2 s, then deactivates the network objects
	/// and destroys the manager by name before loading scene 1. Cancel therefore always runs while
	/// the objects are still active.
	/// </summary>
	private IEnumerator LoadScene()
	{
		yield return new WaitForSeconds(.3f);
		if(CaptainMess.activeSelf)
		{
			CaptainMess.GetComponent<CaptainsMess> ().Cancel ();
		}
		yield return new WaitForSeconds(.2f);
		CaptainMess.SetActive(false);
		Listner.SetActive(false);
		Destroy (GameObject.Find ("CaptainsMessNetworkManager"));
		PlayerPrefs.SetString("From", "set");
        StartCoroutine(LoadALevel(1)); //Main Menu

	}

	//======================================
	// Setting
	public void ClickOnSoundOnOff()
	{
        // Turning sound off plays no click. Turning it on plays a click after the pref is saved,
        // because BtnSound reads that pref.
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SoundSwitchOff",-1,0);
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundSwitch.GetComponent<Animator>().Play("SoundSwitchOn",-1,0);
            PlayerPrefs.SetInt("Sound", 1);
            BtnSound();
        }
    }
	
	public void ClickOnVibrationOnOff()
	{
		// The click follows the sound setting, not the vibration setting.
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			BtnSound();
		}
        // Vibration defaults to on. The switch animation and the saved pref change together.
        if (PlayerPrefs.GetInt("Vibrate", 1) == 1)
        {
            VibrationSwitch.GetComponent<Animator>().enabled = true;
            VibrationSwitch.GetComponent<Animator>().Play("SwitchOff", -1, 0);
            PlayerPrefs.SetInt("Vibrate", 0);
        }
        else
        {
            VibrationSwitch.GetComponent<Animator>().enabled = true;
            VibrationSwitch.GetComponent<Animator>().Play("SwitchOn", -1, 0);
            PlayerPrefs.SetInt("Vibrate", 1);
        }
	}

	public void ClickOnHelpBtn()
	{
		// Opens the information screen and closes the exit pop-up, so Escape on the help screen
		// returns to SettingPanelOpen.
		BackBtnEvent = "HelpScreenOpen";
		InforMationScreen.transform.SetAsLastSibling();
		InforMationScreen.GetComponent<Animator>().enabled = true;
		InforMationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0);
		ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0);
		PopScreenDisable.gameObject.SetActive(false);
	}

	public void ClickOnDisableHelpScree()
	{
		// Returns to SettingPanelOpen, so the next Escape reopens the exit pop-up.
		BackBtnEvent = "SettingPanelOpen";
		InforMationScreen.GetComponent<Animator>().enabled = true;
		InforMationScreen.GetComponent<Animator>().Play("InfoScreenDisable", -1, 0);
	}

	public void ClickOnDisableExitPanel()
	{
		BtnSound();
		// Closes the exit pop-up and its backdrop.
		BackBtnEvent = "SettingPanelOpen";
		PopScreenDisable.gameObject.SetActive(false);
		ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0);
	}

	public void SetTheSwitch()
	{
        // Shows both switches in their saved state without animation. Each animator is disabled so
        // it cannot override the knob, which is anchored to the right edge at x -9 for on and to
        // the left edge at x 0 for off.
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = SwitchOn;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9, 6.6f); ;
        }
        else
        {
            SoundSwitch.GetComponent<Animator>().enabled = false;
            SoundSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0, .5f);
            SoundSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6.6f);
        }

        if (PlayerPrefs.GetInt("Vibrate", 1) == 1)
        {
            VibrationSwitch.GetComponent<Animator>().enabled = false;
            VibrationSwitch.transform.GetComponent<Image>().sprite = SwitchOn;
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(1, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(1, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(1, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(-9, 6.6f); ;
        }
        else
        {
            VibrationSwitch.GetComponent<Animator>().enabled = false;
            VibrationSwitch.transform.GetComponent<Image>().sprite = SwitchOff;
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMax = new Vector2(0, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchorMin = new Vector2(0, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().pivot = new Vector2(0, .5f);
            VibrationSwitch.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 6.6f);
        }

	}

	//==========================================
	// Help Commision
	public void ClickOnpreviousButton()
	{
		BtnSound();
		// Page changes are ignored while a scroll is still running.
		if (AllowtoClick) {
			CurrentPage--;
			SkipButton.GetComponent<Image> ().sprite = Skip;
			PopUpMassage.transform.GetChild (0).GetComponent<Image> ().sprite = MassageImage [CurrentPage];
			NextButton.gameObject.SetActive (true);
			// Page 0 hides Previous for every tour, and page 2 also hides it for the join tour,
			// which starts there.
			if (CurrentPage == 0) {
				PreviousButton.gameObject.SetActive (false);
			}
			if (JoinOnce && CurrentPage == 2) {
				PreviousButton.gameObject.SetActive (false);
			} else if (CreateOnce && CurrentPage == 0) {
				PreviousButton.gameObject.SetActive (false);
			} 
			// Starting the coroutine by its name lets it be stopped by that name as well.
			StartCoroutine ("PreviousScroll");
		}
	}
	public void ClickonNextButton()
	{
		BtnSound();

		if (AllowtoClick) {
			// MassageImage needs an entry for each page up to 4.
			CurrentPage++;
			PopUpMassage.transform.GetChild (0).GetComponent<Image> ().sprite = MassageImage [CurrentPage];
			PreviousButton.gameObject.SetActive (true);
			// Page 4 ends the full and join tours, and page 1 ends the create tour. At the end
			// Skip becomes Done and Next is hidden.
			if (CurrentPage == 4) {
				SkipButton.GetComponent<Image> ().sprite = Done;
				NextButton.gameObject.SetActive (false);
			} 
			if (JoinOnce && CurrentPage == 4) {
				SkipButton.GetComponent<Image> ().sprite = Done;
				NextButton.gameObject.SetActive (false);
			} else if (CreateOnce && CurrentPage == 1) {
				SkipButton.GetComponent<Image> ().sprite = Done;
				NextButton.gameObject.SetActive (false);
			} 
			StartCoroutine ("NextScroll");
		}
	}

	/// <summary>
	/// Moves the strip 590 units left at 2000 units per second, so a page takes about 0.3 s. The
	/// target is fixed from the starting position, and AllowtoClick keeps another scroll from
	/// starting before this one arrives.
	/// </summary>
	private IEnumerator NextScroll()
	{
		AllowtoClick = false;
		float tmp_x = Content.GetComponent<RectTransform> ().anchoredPosition.x - 590;
		Vector2 DestinationPosition =  new Vector2(tmp_x, Content.GetComponent<RectTransform> ().anchoredPosition.y);
		while (true) {
			// A 0.001 s wait resumes on the next frame, so the strip steps once per frame.
			yield return new WaitForSeconds (.001f);
			Content.GetComponent<RectTransform> ().anchoredPosition = Vector2.MoveTowards(Content.GetComponent<RectTransform> ().anchoredPosition, DestinationPosition, 2000 * Time.deltaTime);
			// MoveTowards lands exactly on the target once the target is within one step, and
			// Vector2 equality is approximate, so the loop ends.
			if (Content.GetComponent<RectTransform> ().anchoredPosition == DestinationPosition) {
				AllowtoClick = true;
				break;
			}
		}
	}
	/// <summary>
	/// Mirror of NextScroll: moves the strip 590 units right, at the same speed and with the same
	/// click lock.
	/// </summary>
	private IEnumerator PreviousScroll()
	{
		AllowtoClick = false;
		float tmp_x = Content.GetComponent<RectTransform> ().anchoredPosition.x + 590;
		Vector2 DestinationPosition =  new Vector2(tmp_x, Content.GetComponent<RectTransform> ().anchoredPosition.y);
		while (true) {
			yield return new WaitForSeconds (.001f);
			Content.GetComponent<RectTransform> ().anchoredPosition = Vector3.MoveTowards(Content.GetComponent<RectTransform> ().anchoredPosition, DestinationPosition, 2000 * Time.deltaTime);
			if (Content.GetComponent<RectTransform> ().anchoredPosition == DestinationPosition) {
				AllowtoClick = true;
				break;
			}
		}
	}
	/// <summary>
	/// Closes the tour from any page and clears both first-time flags.
	/// </summary>
	public void ClickonSkipButton()
	{
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		JoinOnce = false;
		CreateOnce = false;
		WifiHelpPannel.GetComponent<Animator> ().enabled = true;
		WifiHelpPannel.GetComponent<Animator> ().Play ("InfoScreenDisable",-1,0);
	}
	/// <summary>
	/// Reopens the full tour at page 0, with the strip at x 1770 and the buttons set as for a first
	/// page.
	/// </summary>
	public void ClickonShowHelpButton()
	{
		BtnSound();
		BackBtnEvent = "WifiInfoScreenOpen";
		WifiHelpPannel.GetComponent<Animator> ().enabled = true;
		WifiHelpPannel.GetComponent<Animator> ().Play ("InfoScreenEnable",-1,0);
		Content.GetComponent<RectTransform> ().anchoredPosition = new Vector2(1770,Content.GetComponent<RectTransform> ().anchoredPosition.y);
		CurrentPage = 0;
		PopUpMassage.transform.GetChild (0).GetComponent<Image> ().sprite = MassageImage [CurrentPage];
		PreviousButton.gameObject.SetActive (false);
		NextButton.gameObject.SetActive (true);
		SkipButton.GetComponent<Image> ().sprite = Skip;
	}

	/// <summary>
	/// Leaves through the staged teardown in LoadScene.
	/// </summary>
	public void ClickOnConnectionOkay()
	{
		BtnSound();
		Loading_Screen.transform.SetAsLastSibling();
		Loading_Screen.SetActive(true);
		StartCoroutine(LoadScene());

	}

	public void ClickOnGetChips()
	{
		BtnSound();
		// Marks the loading state, so Escape during the check hides the loading HUD and the result
		// is dropped.
		BackBtnEvent = "InterNetLoadingScreenOpen";
		StartCoroutine(checkInternetConnection());

	}

	public void BtnSound(){
		// Every click sound depends on the Sound pref, which defaults to on.
		if (PlayerPrefs.GetInt("Sound", 1) == 1) {
			ButtonClick.Play();	
		}
	}

	/// <summary>
	/// Shows the loading HUD while a test request runs, then opens the rewarded offer in one of
	/// three forms: no connection, video ready, or waiting for a video.
	/// </summary>
	IEnumerator checkInternetConnection(){
		WWW www = new WWW("http://www.google.com");
		HUD_panel.gameObject.SetActive(true);
		yield return www;
		// Escape during the wait sets rewardedPanel_Flag. The result is then ignored and the flag
		// is cleared for the next attempt.
		if (!rewardedPanel_Flag)
		{
			if (www.error != null)
			{
				BackBtnEvent = "RewardedVideoAdsPanelOpen";
				HUD_panel.gameObject.SetActive(false);
				DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
				RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
				RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
				RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
				RewardeVideoAvailableText.text = "Check your internet connection and try again.";
				WatchRewardedAdsBtn.gameObject.SetActive(false);
			} else {
				BackBtnEvent = "RewardedVideoAdsPanelOpen";
				HUD_panel.gameObject.SetActive(false);
				DisableRewardedVideoAdsBtn.gameObject.SetActive(true);
				RewardedVideoAdsPanel.GetComponent<Animator>().enabled = true;
				RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0);
				// RewardedAds_flag on the ads object tells whether a video is loaded. If none is,
				// a new request is made and WaitForVideo polls until it loads.
				if (Ads.RewardedAds_flag)
				{
					RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
					RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
					RewardeVideoAvailableText.text = "Watch full Video to get 1000 chips.";
					WatchRewardedAdsBtn.gameObject.SetActive(true);
				}
				else
				{
					RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
					RewardeVideoAvailableText.text = "No Video Ads available right now!\n";
					Ads.RequestRewardBasedVideo();
					WatchRewardedAdsBtn.gameObject.SetActive(false);
				    StartCoroutine(WaitForVideo());
				}
			}
		} else {
			rewardedPanel_Flag = false;
		}

	}

	/// <summary>
	/// Polls the ads flag about every 1.5 s, cycling one to three dots in the child text. When a
	/// video loads, it switches the panel to the watch offer and stops. It does not stop when the
	/// panel closes.
	/// </summary>
	private IEnumerator WaitForVideo()
	{
		while (true)
		{
			if (Ads.RewardedAds_flag)
			{
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
				RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.UpperCenter;
				RewardeVideoAvailableText.text = "Watch Video for 1000 Chips.";
				WatchRewardedAdsBtn.gameObject.SetActive(true);
				break;
			}
			else
			{

				RewardeVideoAvailableText.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait.";
				yield return new WaitForSeconds(.5f);
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait..";
				yield return new WaitForSeconds(.5f);
				RewardeVideoAvailableText.gameObject.transform.GetChild(0).GetComponent<Text>().text = "please wait...";
				yield return new WaitForSeconds(.5f);
			}
		}
	}

	/// <summary>
	/// Closes the offer panel and its backdrop button.
	/// </summary>
	public void CloseRewardedVideoPanel()
	{
		BtnSound();
		BackBtnEvent = "GoToMainScreenOpen";
		DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
		RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
	}

	public void ClickonCreate()
	{
	}

	/// <summary>
	/// Blinks one star chosen at random, waits 0.5 to 1 s, and starts itself again while
	/// StarAnimation_Flaf is true. The redraw loop needs at least two stars, or it cannot find an
	/// index different from previousno.
	/// </summary>
	public IEnumerator PickRandomAndPlayAnimaton(Image [] Stars)
    {
        int r = Random.Range(0, Stars.Length);
        while (r == previousno)
        {
            r = Random.Range(0, Stars.Length);
        }
        // The index is drawn over Stars but applied to Star; Start passes Star, so the two arrays
        // are the same.
        Star[r].GetComponent<Animator>().enabled = true;
        Star[r].GetComponent<Animator>().Play("StarBlinkAnimation",-1,0);
        previousno = r;
		yield return new WaitForSeconds(Random.Range(0.5f, 1.0f));
		if (StarAnimation_Flaf) {
			StartCoroutine(PickRandomAndPlayAnimaton(Star));
		}
    }

    /// <summary>
    /// Toggles sound from the screen's sound button, updating that button's icon and animating the
    /// settings switch to match.
    /// </summary>
    public void ClickOnSound()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundof;
			SoundSwitch.GetComponent<Animator>().enabled = true;
			SoundSwitch.GetComponent<Animator>().Play("SettingSoundOff", -1, 0);
			PlayerPrefs.SetInt("Sound", 0);
		}
        else
        {
            // The click plays before the pref is set back to 1, so BtnSound still reads 0 and
            // stays silent.
            BtnSound();
            SoundSwitch.GetComponent<Animator>().enabled = true;
            SoundButton.transform.GetChild(0).GetComponent<Image>().sprite = Soundon;
            SoundSwitch.GetComponent<Animator>().Play("SettingSoundOn", -1, 0);
			PlayerPrefs.SetInt("Sound", 1);
		}
    }

	public void ClickOnShare()
	{
		BtnSound();
		// The share sheet opens after a delay of 0.104 s.
		StartCoroutine(DelayShare (shareText));
	}

	private IEnumerator DelayShare(string shareT){
			yield return new WaitForSeconds(.104f);
			Share( shareT, string.Empty, url, "Mindi Offline\n");
	}

	/// <summary>
	/// Builds an Android send intent for plain text, with a fixed subject and shareText as the
	/// body, and starts it from Unity's current activity. The Java calls need the Android player.
	/// </summary>
	public void Share(
		string shareText,
		string imagePath,
		string url,
		string subject = ""
	) {

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Mindi - The Multiplayer Offline Mendi");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText);

		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}

	public void ClickOnRateUs()
	{
		BtnSound();
		// Opens this app's store page through the market URI scheme after the same 0.104 s delay.
		StartCoroutine(DelayMethod("market://details?id=" + Application.identifier));
	}

	private IEnumerator DelayMethod(string s){
		yield return new WaitForSeconds(.104f);
		Application.OpenURL(s);
	}

	/// <summary>
	/// This and the two handlers below close the alert panels that Update also closes on Escape,
	/// resetting BackBtnEvent to its base value. They play no click sound.
	/// </summary>
	public void ClickOnDisableNotEnoughCoinPanel()
	{
		BackBtnEvent = "GoToMainScreenOpen";
		DisableNotEnoughCoinPanelBtn.gameObject.SetActive(false);
		NotEnoughCoinPanel.gameObject.GetComponent<Animator>().enabled = true;
		NotEnoughCoinPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
	}

	public void ClickOnDisableFullLobbyAlert()
	{
		BackBtnEvent = "GoToMainScreenOpen";
		DisableFillFullLobbyAlertPanelBtn.gameObject.SetActive(false);
		FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().enabled = true;
		FillFullLobbyAlertPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
	}

	public void ClickOnDisableSelectPatnerAlert()
	{
		BackBtnEvent = "GoToMainScreenOpen";
		DisablePatnerSelectAlertPanelBtn.gameObject.SetActive(false);
		PatnerSelectPanel.gameObject.GetComponent<Animator>().enabled = true;
		PatnerSelectPanel.gameObject.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0);
	}
}
