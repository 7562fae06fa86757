/*
 * Sets up and drives the menu side of a card-table scene. Start restores saved coins, statistics,
 * sound, vibration and table choice from PlayerPrefs, hands the price labels and buy buttons to a
 * Purchaser object found in the scene, and builds the profile sprite. Update turns the Android
 * back key into a step of a small state machine held in the string BackBtnEvent: each state closes
 * one panel and sets the next state. The table-price methods keep the chosen table affordable,
 * mark it on its button and subtract its price from the coin balance when play starts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.Networking;
using UnityEngine.Events;
public partial class CardShuffle : MonoBehaviour
{
	
	public GameObject CloseBtn_PurChasePanel;
	public GameObject CloseBtn_Restore_Failed_PurChasePanel;
	public GameObject Restore_failed_panel;
	public GameObject DisableRestore_failed_btn;
	
	public Text Message;
	/// <summary>
	/// Set in Start, so it stays null for any script that reads it before this component's Start
	/// has run.
	/// </summary>
	public static CardShuffle instance;
	public GameObject _5000CoinBtn;
	public GameObject _10000CoinBtn;
	public GameObject _20000CoinBtn;
	public GameObject _50000CoinBtn;
	public GameObject _100000CoinBtn;
	public GameObject RemoveAdsBtn;
	/// <summary>
	/// These labels are handed to the Purchaser in Start, which then writes the stored price
	/// strings into them.
	/// </summary>
	public Text _5000Coin;
	
	public Text _10000Coin;
	public Text _20000Coin;
	public Text _50000Coin;
	public Text _100000Coin;
	public Text RemoveAds;
	
	
	public GameObject GetChipsBtn;
	public GameObject OfferBtn;
	public GameObject SoundOnOffBtn;
	public GameObject RateUsBtn;
	public GameObject ShareBtn;
	public GameObject Store;
	public Sprite Soundon;
	public Sprite Soundof;
	public Button SoundButton;
	public Image[] Star;
	public bool StarAnimation_Flaf=true;
	
	private string shareText = "Mindi is a fun trick taking card game hailing from India, where it is quite popular. It is a mind blowing Indian card game. Card games are very popular everywhere. Download, Play, Enjoy and give us a review\nhttps://play.google.com/store/apps/details?id=YOUR_APP_ID";
	private string url = "https://play.google.com/store/apps/details?id=YOUR_APP_ID";
	int previousno;
	public List<string> ALL_link = new List<string>();
	
	//////////////////////for rewarded Video\\\\\\\\\\\\\\
	public GameObject WatchRewardedAdsBtn;
	 public Button DisableRewardedVideoAdsBtn;
	
	/// <summary>
	/// Set to true only when the back key closes the internet loading screen.
	/// </summary>
	public bool rewardedPanel_Flag;
	public GameObject HUD_panel;
	public GameObject RewardedVideoAdsPanel;
	public Text RewardeVideoAvailableText;
	
	



	/////////////////Check Your Coin To Play\\\\\\\\\\\\\\
	public Text  TotalCoinText_tablePrice;
	public GameObject tablePricePannel;
	public GameObject tablePricePannelDisable_btn;
	public int  single_i;
	public GameObject Not_enough_coins_panel;
	public GameObject Not_enough_coins_panel_disable;
	

	
	////////////Ads\\\\\\\\\\\\\\
	private GoogleMobileAdsDemoScript Ads;
	/// <summary>
	/// Read from the "Ads" pref in Start; Update reads that pref again directly instead of using
	/// this field, and 0 there means the banner is hidden on leaving.
	/// </summary>
	public int show_ads;
	public GameObject Loading_Screen;
	private AsyncOperation async;
	public AdCallBackDelegate AdCallBack;
	public List<string> AdId = new List<string>();
	///////////Card Shuffel Script///////////////
	public int Katte_Hakam_player_id;
	public GameObject[] Dock1Cards;
	public GameObject[] Dock2Cards;
	public GameObject[] Dock3Cards;
	
	/// <summary>
	/// Start replaces all six lists with new empty lists, so anything assigned in the Inspector is
	/// dropped.
	/// </summary>
	public List<GameObject> PLayear1Cards;
	public List<GameObject> PLayear2Cards;
	public List<GameObject> PLayear3Cards;
	public List<GameObject> PLayear4Cards;
	public List<GameObject> PLayear5Cards;
	public List<GameObject> PLayear6Cards;
	public string[] CardAnimation4;
	public string[] CardAnimation6;
	public GameObject BackCard;
	[HideInInspector]
	public int checkShuffle;
	public  AllColors[] All;
	[HideInInspector]
	public int Check;
	[HideInInspector]
	public int Click;
	[HideInInspector]
	int n;
	public Button KatteMode;
	public Button HideMode;
	public Button Dock1;
	public Button Dock2;
	public Button Dock3;
	public int totalPlayear;
	public int GameMode;
	public GameObject Compair;
	[HideInInspector]
	public GameObject Hakam;
	public bool TimeForHakam;
	[HideInInspector]
	public int Touch;
	[HideInInspector]
	public bool AllowToTouchCard;
	public GameObject LastBackCard;
	
	public int RunningPlayearId;
	
	public List<GameObject> CardsInRunningUttar;
	
	public Dictionary<char, List<GameObject>> TotalAekka = new Dictionary<char, List<GameObject>>();
	public Dictionary<char, List<GameObject>> TotalMindi = new Dictionary<char, List<GameObject>>();
	
	[HideInInspector]
	public float x = -6f;
	[HideInInspector]
	public float y = -3.5f;
	public int count = 0;
	public int UttarCount = 1;
	[HideInInspector]
	public int ZIndex = 3;
	[HideInInspector]
	public int TotalUttar = 1;
	
	public Vector3[] PositionOfAIPlayearCard4;
	public Vector3[] PositionOfAIPlayearCard6;

	public Vector3[] AllPLayearPosition;
	public Vector3[] AllPLayearPosition6;
	public GameObject[] Back;
	public string[] HideCardAnimation;
	public string[] HideCardAnimation4;
	[HideInInspector]
	public GameObject RunningFirstCard;
	[HideInInspector]
	public bool HakamPadi;
	public GameObject[] SetThe6Player;
	public char c;
	public Image[] Players6;
	public Image[] Players4;
	
	public Player[] Playears;
	
	[HideInInspector]
	public List<GameObject> MindiInCurrentUttar= new List<GameObject>();
	public Team[] team=new Team[2];
	
	
	[HideInInspector]
	public int TotalRunningCards;
	[HideInInspector]
	public int HighestIndex;
	/// <summary>
	/// Loaded from the "Coins" pref with 5000 as the first-run default; it is compared against
	/// tablePrice and lowered by Close_TablePricePannel, which saves it back.
	/// </summary>
	public int PlayerCoin;
	
	public Image[] Coins6= new Image[6];
	public Image[] Coins4= new Image[4];
	public Vector3[] PositionOfCards;
	
	public GameObject GameModePannel;
	public Button PannelDissableButton;
	public Button BacktolobbyButon;
	public Image PlayOfflineText;
	public string CurrentAnimation;
	
	public Image PlayerSocket;
	public Image EnemySocket;
	public Image ChipBet;
	
	public Text TimerText;
	public Text MindiText;
	
	public GameObject WinningScreen;
	public Sprite MySprite;
	public bool rotate;
	public string[] HakamOpenAnimation4;
	public string[] HakamOpenAnimation6;
	public string[] Coin4Animation;
	public string[] Coin6Animation;
	public string[] TimeforHukam6;
	public string[] TimeforHukam4;
	public GameObject TimeForHukam;
	public Text CoinText;
	public int totalcoin;
	public bool AllowRotate;
	
	public Button BackButton;
	public GameObject ExitPanel;
	public Button PopScreenDisable;
	
	public int OurSocketCount;
	public string[] OurSocketCardAnimation;
	
	public int EnemySocketCount;
	public string[] EnemySocketCardAnimation;
	

	public Text OurHandText;
	public Text EnemyHandText;
	
	
	public GameObject ShowResultPannel;
	public GameObject InforMationScreen;

	public Image SoundSwitch;
	public Image VibrationSwitch;
	/// <summary>
	/// Every sound call checks Sound==1, so 0 or any other value leaves the game silent.
	/// </summary>
	public int Sound=1;
	public int Vibrate=1;
	
	public Image HakamPopup;
	public Sprite[] HakamSymbol;
	public bool HakamRotate;
	
	public string[] Name;
	public Sprite[] AIPlayerImage;
	public TableName[] T_Name;
	
	public GameObject Tableinfo;
	public GameObject MyTurn;

	
	public bool AllowToRotateWinningPlayer;

	public Text WinningTamText;
	public Text LosingTamText;
	
	public int TotalGamePlayed;
	public int TotalGameWon;
	
	public List<int> CheckPlayerPosition = new List<int>();
	
	
	
	/////////////Audio/////////////
	public AudioSource ShuffleCard;
	public AudioSource ButtonClick;
	public AudioSource Pickmindi;
	public AudioSource GetMindi;
	public AudioSource EnymyGetMindi;
	public Sprite SwitchOn;
	public Sprite SwitchOff;
	public AudioSource WinningSound;
	public AudioSource CoinSound;
	public AudioSource HakamSound;
	
	
	
	/////////////////ForTablePrice/////////////
	public GameObject TablePricePannel;
	
	/// <summary>
	/// Parallel to tablePriceButton by index; each button needs at least four children, because
	/// child 2 marks the selected table and child 3 covers tables the player can't afford.
	/// </summary>
	public int[] tablePrice;
	public Button[] tablePriceButton;
	/// <summary>
	/// SelectedTable holds a price taken from tablePrice, while tableIndex holds that price's
	/// position in the array.
	/// </summary>
	public int SelectedTable;
	public int tableIndex;
	public Button TablePrice;
	public GameObject TablePannel;
	public Button TablePannelDissable;

	///////Test/////////
	public int HideIndex;
	public Image MyTaj;
	public Sprite BackCardSprite;
	public Image ResultText;
	public Sprite YouWon;
	public Sprite YouLose;
	public Image Coat;
	public bool HideHakamPadi;
	
	/////////For 6 Players /////////////

	public Vector3[] Positionof6Players;
	public Vector3[] Positionof6PlayersMitab;

	
	public bool MYtern;
	
	
	
	////////////////////////in apps purchase\\\\\\\\\\\\\\\\\\\\\\
	
	private CompleteProject.Purchaser Pur_Obj;
	
	
	/////////////IMP\\\\\\\\\\\\
	
	
	public int currentmoreapps;
	
	
/////////// Start of Game\\\\\\
///////////////\\\\\\\\\\\\\\\
	void Start ()
	{
		
		currentmoreapps  = PlayerPrefs.GetInt("Moreappsindex",0);
		instance = this;
		// Needs a GameObject named "Purchase" with a Purchaser component in the scene; if it is
		// missing, this line throws and the rest of Start never runs.
		Pur_Obj = GameObject.Find("Purchase").GetComponent<CompleteProject.Purchaser>();
		Pur_Obj._5000Coin = _5000Coin;
		
		Pur_Obj._10000Coin = _10000Coin;
		Pur_Obj._20000Coin = _20000Coin;
		Pur_Obj._50000Coin = _50000Coin;
		Pur_Obj._100000Coin = _100000Coin;
		Pur_Obj.RemoveAds = RemoveAds;
		// Each label shows the last price string stored under its key, or a fixed default when
		// nothing has been stored yet.
		Pur_Obj._5000Coin.text = PlayerPrefs.GetString("price1","INR. 80/-");
		Pur_Obj._10000Coin.text = PlayerPrefs.GetString("price2","INR. 140/-");
		Pur_Obj._20000Coin.text = PlayerPrefs.GetString("price3","INR. 200/-");
		Pur_Obj._50000Coin.text = PlayerPrefs.GetString("price4","INR. 250/-");
		Pur_Obj._100000Coin.text = PlayerPrefs.GetString("price5","INR. 300/-");
		Pur_Obj.RemoveAds.text = PlayerPrefs.GetString("price6","INR. 250/-");

		// Each coin button calls its own Purchaser buy method, and the remove-ads button calls the
		// non-consumable purchase.
		_5000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable);
		_10000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable1);
		_20000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable2);
		_50000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable3);
		_100000CoinBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyConsumable4);
		RemoveAdsBtn.GetComponent<Button>().onClick.AddListener(Pur_Obj.BuyNonConsumable);
		
		///////////////////Play Buttons\\\\\\\\\\\
		CloseBtn_PurChasePanel.GetComponent<Button>().onClick.AddListener(() => PurchasePannelDissable());
		// Both the close button and the disable button close the same restore-failed panel through
		// the Purchaser.
		CloseBtn_Restore_Failed_PurChasePanel.GetComponent<Button>().onClick.AddListener(() => Pur_Obj.close_restore_faild_panel());
		DisableRestore_failed_btn.GetComponent<Button>().onClick.AddListener(() => Pur_Obj.close_restore_faild_panel());
		///////////////\\\\\\\\\\\\\\\\\\
		
		
		
		
		BackBtnEvent	= "GoToMainScreenOpen";

		// The star animation runs as a coroutine next to the rest of the scene and does not block
		// Start.
		StartCoroutine(PickRandomAndPlayAnimaton(Star));
		
		single_i = PlayerPrefs.GetInt("current", 0);
		
		
		
		Sound=PlayerPrefs.GetInt("Sound",1);
		Vibrate=PlayerPrefs.GetInt("Vibrate",1);
		
		
		/////////////Ads\\\\\\\\\\\\\\\\

		Ads = GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>();
		show_ads = PlayerPrefs.GetInt("Ads",0);
		
		
		//////////////\\\\\\\\\\\\\\\\\\\\\\\\

		TotalGamePlayed= PlayerPrefs.GetInt("TotalGamePlayed",0);
		TotalGameWon= PlayerPrefs.GetInt("TotalGameWon",0);
		
		// Must be loaded before SetTheTablePannel at the end of Start, because that method
		// compares prices against PlayerCoin.
		PlayerCoin=PlayerPrefs.GetInt("Coins",5000);
		
		PLayear1Cards= new List<GameObject>();
		PLayear2Cards= new List<GameObject>();
		PLayear3Cards= new List<GameObject>();
		PLayear4Cards= new List<GameObject>();
		PLayear5Cards= new List<GameObject>();
		PLayear6Cards= new List<GameObject>();

		
		
		
		// Both teams begin with all four First flags set to true.
		team[0].FirstChatti=true;
		team[0].FirstFali=true;
		team[0].FirstKali=true;
		team[0].FirstLali=true;
		
		team[1].FirstChatti=true;
		team[1].FirstFali=true;
		team[1].FirstKali=true;
		team[1].FirstLali=true;
		
		// n is taken from Dock1Cards, so that array must be assigned in the Inspector before Start
		// runs.
		n=Dock1Cards.Length;
		
		
		// The icon on the sound button's first child is set to match the saved Sound value.
		if(Sound==0)
		{
			
			SoundButton.transform.GetChild(0).GetComponent<Image>().sprite=Soundof;	
		}
		else
		{
			
			SoundButton.transform.GetChild(0).GetComponent<Image>().sprite=Soundon;	
		}
		
		SetMySprite();
		
		SetTheSwitch();
		
		

		// Restored after PlayerCoin because SetTheTablePannel uses both values to choose and mark
		// an affordable table.
		tableIndex=PlayerPrefs.GetInt("SelectedTablePrice",0);
		
				
		
		/////////////Set The TablePrice\\\\\\\\\\\
		
		SetTheTablePannel();
		
		
		
		/////////////\\\\\\\\\\\\\?
		
	}
	
	
/////////////////DissablePanel\\\\\\\\\\\\
//////////////////////\\\\\\\\\\\\\\\\\\
	public string BackBtnEvent = "GoToMainScreenOpen";

	
	// Update is called once per frame
	void Update ()
	{
			/////////PhoneAndroidBackButton////////\\\\\\\\\\
		if (name == "Cards")
		{
			// Escape is the Android back key; the branch below is picked by the state that the
			// last opened panel wrote into BackBtnEvent.
			if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				if(Sound==1)
				{
					ButtonClick.Play();
				}
				
				/////////\\\\\\\\\\\\\\\\
				Debug.Log("BackBtnEvent....................."+BackBtnEvent);
				// From the main state, the back key hides the banner when ads are on and one is
				// showing, then loads scene 1 behind the loading screen.
				if (BackBtnEvent	== "GoToMainScreenOpen")
				{
					if(PlayerPrefs.GetInt("Ads",0)==0)
					{
					  if(Ads.BannerAds_flag)
					   Ads.HideBannerAds();
					}
					Loading_Screen.gameObject.SetActive(true);
					PlayerPrefs.SetString("From","set");
					StartCoroutine (LoadALevel(1));

				} 
				
				
				else if (BackBtnEvent	== "3") 
				{
					// States "3", "2" and "1" all close the game-mode panel and return to the main
					// state, but each plays its own set of panel and dock animations.
					BackBtnEvent	= "GoToMainScreenOpen";
					
					PannelDissableButton.gameObject.SetActive(false);
					
					GameModePannel.GetComponent<Animator>().Play("RightPannelDissable",-1,0f);
				
					Dock1.GetComponent<Animator>().Play("DubleLeftBackAnimation",-1,0f);
					Dock2.GetComponent<Animator>().Play("DubleLeftBackAnimation",-1,0f);
					Dock3.GetComponent<Animator>().Play("DubleLeftBackAnimation",-1,0f);
				
				} 
				else if (BackBtnEvent	== "2")
				{
					BackBtnEvent	= "GoToMainScreenOpen";
					
					PannelDissableButton.gameObject.SetActive(false);
					GameModePannel.GetComponent<Animator>().Play("CentePannelDissable",-1,0f);
				
					Dock3.GetComponent<Animator>().Play("RightBackOriganalPosition",-1,0f);
				
					Dock2.GetComponent<Animator>().Play("LeftBackOriganalPosition",-1,0f);
					Dock1.GetComponent<Animator>().Play("LeftBackOriganalPosition",-1,0f);
				}
			
				else if (BackBtnEvent	== "1")
				{
					BackBtnEvent	= "GoToMainScreenOpen";
					
					PannelDissableButton.gameObject.SetActive(false);
					GameModePannel.GetComponent<Animator>().Play("PanelDissableAnimation",-1,0f);
					
					Dock2.GetComponent<Animator>().Play("DoubleRightBackAnimation",-1,0f);
					Dock3.GetComponent<Animator>().Play("DoubleRightBackAnimation",-1,0f);
					
				}
					
				else if (BackBtnEvent	== "SettingPanelOpen")
				{
					// The settings states toggle: a press in "SettingPanelOpen" shows the exit
					// panel and moves to "SettingPanelClose", and the next press hides it and
					// moves back.
					BackBtnEvent	= "SettingPanelClose";
					PopScreenDisable.gameObject.SetActive(true);
					
					ExitPanel.GetComponent<Animator>().enabled=true;
					ExitPanel.GetComponent<Animator>().Play("PopExitScreen",-1,0f);
					
				} 
				else if (BackBtnEvent	== "SettingPanelClose")
				{
					BackBtnEvent	= "SettingPanelOpen";
					PopScreenDisable.gameObject.SetActive(false);
					ExitPanel.GetComponent<Animator>().Play("PopScreenDisable",-1,0f);
				} 
				else if (BackBtnEvent	== "HelpScreenOpen")
				{
					// Leaving help returns to "SettingPanelOpen" rather than to the main state, so
					// the next back press opens the exit panel.
					BackBtnEvent	= "SettingPanelOpen";
					
					
					if(PlayerPrefs.GetInt("Ads",0)==0)
					{
					  if(Ads.BannerAds_flag)
					   Ads.HideBannerAds();
					}
					InforMationScreen.GetComponent<Animator>().enabled=true;
					InforMationScreen.GetComponent<Animator>().Play("InfoScreenDisable",-1,0f);
				}
				
				
				else if (BackBtnEvent	== "TablePriceOpen")
				{
					BackBtnEvent	= "GoToMainScreenOpen";
					TablePannelDissable.gameObject.SetActive(false);
					TablePannel.GetComponent<Animator>().Play("PopScreenDisable",-1,0f);
				}
				
				else if (BackBtnEvent	== "WinningScreenOpen")
				{
					// This state leaves BackBtnEvent unchanged and loads scene 1 just as the main
					// state does.
					Loading_Screen.gameObject.SetActive(true);
					PlayerPrefs.SetString("From","set");
					StartCoroutine (LoadALevel(1));

				}
				
				else if (BackBtnEvent	== "NotEnoughCoinOpen")
				{
					BackBtnEvent	= "GoToMainScreenOpen";
					
					Not_enough_coins_panel_disable.gameObject.SetActive(false);
					Not_enough_coins_panel.GetComponent<Animator>().Play("SettingPannelDisable",-1,0f);
				}
				
				
				
				else if (BackBtnEvent	== "InterNetLoadingScreenOpen")
				{
					// Closing the internet loading screen with the back key sets
					// rewardedPanel_Flag and hides the HUD panel.
					rewardedPanel_Flag=true;
					
					BackBtnEvent	= "GoToMainScreenOpen";
						
						HUD_panel.gameObject.SetActive(false);
				}
				
				
				
				else if (BackBtnEvent	== "RewardedVideoAdsPanelOpen")
				{
					BackBtnEvent	= "GoToMainScreenOpen";
					
					
					DisableRewardedVideoAdsBtn.gameObject.SetActive(false);
					RewardedVideoAdsPanel.GetComponent<Animator>().Play("SettingPannelDisable",-1,0f);
				}
				
				
				else if (BackBtnEvent	== "PurchaseScreenOpen")
				{

					BackBtnEvent	= "GoToMainScreenOpen";
					Store.GetComponent<Animator>().Play("PurchasePannelDissableAnimation",-1,0f);	

				}
				
			}
		}
	}
	

	/// <summary>
	/// After 0.15 s, maps the state s to the state that should follow it, using the same moves as
	/// Update; a value not listed leaves BackBtnEvent unchanged.
	/// </summary>
	IEnumerator delayForChangeText(string s)
	{
		
		yield return new WaitForSeconds(0.15f);

		if(s=="3")
			{ 
				BackBtnEvent	= "GoToMainScreenOpen";
			} 
			else if(s=="2")
			{
				BackBtnEvent	= "GoToMainScreenOpen";
				
			} 
			else if(s=="1")
			{				
				BackBtnEvent	= "GoToMainScreenOpen";
				
			} 
			else if(s=="SettingPanelOpen")
			{
				
				BackBtnEvent	= "SettingPanelClose";
				
			} 
			else if(s=="SettingPanelClose")
			{
				
				BackBtnEvent	= "SettingPanelOpen";
				
			} 
			else if(s=="HelpScreenOpen")
			{
			
			BackBtnEvent	= "SettingPanelOpen";
			
			}	else if(s=="TablePriceOpen")
			{
			
			BackBtnEvent	= "GoToMainScreenOpen";
			
			}
			else if(s=="NotEnoughCoinOpen")
			{
			
			BackBtnEvent	= "GoToMainScreenOpen";
			
			}
			
			
			
		
	}
	
	





	/// <summary>
	/// Screen size in pixels divided by dpi gives inches. For example, 1080×1920 at 480 dpi gives
	/// 2.25 and 4, and √(5.0625+16) is about 4.59 in. If Screen.dpi reports 0, the float division
	/// gives infinity.
	/// </summary>
	public static float DeviceDiagonalSizeInInches()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;
        float diagonalInches = Mathf.Sqrt (Mathf.Pow (screenWidth, 2) + Mathf.Pow (screenHeight, 2));

        return diagonalInches;
}
	
	/// <summary>
	/// Only moves PlayerSocket to a fixed anchored position of (10, 120).
	/// </summary>
	public void SetTheMiTabDesign()
	{
		PlayerSocket.GetComponent<RectTransform>().anchoredPosition=new Vector3(10f,120f,0f);
	}
	
	
/////////////////Table Price\\\\\\\\\\\\\?
	
	
	public void SetTheTablePannel()
	{
		// Clears the old mark, then steps the index down one table at a time until the price fits
		// PlayerCoin or index 0 is reached. For example, with prices {500,1000,5000}, 1200 coins
		// and saved index 2, 5000 is too high, so index 1 (1000) is marked. Because tableIndex is
		// a field, each outer call resumes after the recursion and repeats the marking and button
		// refresh with the lowered index.
		tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(false);
		SelectedTable=tablePrice[tableIndex];
		
		if(SelectedTable>PlayerCoin)
		{
			if(tableIndex != 0)
			{
				tableIndex--;	
				SetTheTablePannel();
			}
			else
			{
				// At index 0, the first table's price is kept even if the player can't afford it.
				SelectedTable=tablePrice[tableIndex];	
			}
			
		}
		
		tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(true);
		PlayerPrefs.GetInt("SelectedTablePrice",tableIndex);
		// Refreshes which table buttons can be pressed for the current balance.
		EnableTheTableButton();
	}
	
	public void EnableTheTableButton()
	{
		
		// A price equal to PlayerCoin counts as affordable. An unaffordable button is disabled, so
		// it ignores clicks, and its child 3 overlay is shown.
		for(int i=0;i<tablePrice.Length;i++)
		{
			
			if(tablePrice[i]<=PlayerCoin)
			{
				tablePriceButton[i].enabled=true;
				tablePriceButton[i].transform.GetChild(3).gameObject.SetActive(false);
			}
			else
			{
				tablePriceButton[i].enabled=false;
				tablePriceButton[i].transform.GetChild(3).gameObject.SetActive(true);
			}
				
		}
		
	}
	
	
	/// <summary>
	/// Doesn't check i against the balance; it depends on EnableTheTableButton having disabled the
	/// buttons for unaffordable tables.
	/// </summary>
	public void SelectTable(int i)
	{
		
		if(Sound==1)
		{
			ButtonClick.Play();
		}
		
		// The mark on the old table must be cleared before tableIndex changes, or it would stay
		// visible.
		tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(false);
		// The choice is saved at once, so Start restores it on the next launch.
		PlayerPrefs.SetInt("SelectedTablePrice",i);
		SelectedTable=tablePrice[i];
		
		tableIndex=i;
		
		tablePriceButton[tableIndex].transform.GetChild(2).gameObject.SetActive(true);
		
	}
	
	public void Close_TablePricePannel()
	{
		
		
		// Takes the chosen table price from the balance and saves it before the panel closes.
		PlayerCoin=PlayerCoin-SelectedTable;
		PlayerPrefs.SetInt("Coins",PlayerCoin);
		
		tablePricePannelDisable_btn.gameObject.SetActive(false);
		tablePricePannel.GetComponent<Animator>().Play("PopScreenDisable",-1,0f);
		
		// The 0.2 s delay in delayCoinAnimation lets the panel's close animation start before
		// CoinAnimation runs.
		StartCoroutine(delayCoinAnimation());
		
	}
	
	IEnumerator delayCoinAnimation()
	{
		yield return new WaitForSeconds(0.2f);
		CoinAnimation();
	}
	
	public void ClickOnTablePrice()
	{
		
		if(Sound==1)
		{
			ButtonClick.Play();
		}
		
		// Sets the back-key state first, so a back press while the table panel is open closes it.
		BackBtnEvent	= "TablePriceOpen";
		TablePannelDissable.gameObject.SetActive(true);
		// The Animator is enabled before Play so that the pop-in animation can run.
		TablePannel.GetComponent<Animator>().enabled=true;
		TablePannel.GetComponent<Animator>().Play("PopExitScreen",-1,0f);
		
	}
	
	
	public void ClickOnDissableTablePannel()
	{
		if(Sound==1)
		{
			ButtonClick.Play();
		}
		
		// Does the same as the back key's "TablePriceOpen" branch, but also plays the click sound.
		BackBtnEvent	= "GoToMainScreenOpen";
		TablePannelDissable.gameObject.SetActive(false);
		TablePannel.GetComponent<Animator>().Play("PopScreenDisable",-1,0f);
	}
	
	
	
	
/////////////////Card Shuffel\\\\\\\\\\\\\\\
	
	
	public void CardShuffleSound()
	{
		
		// Plays the shuffle sound only when sound is on.
		if(Sound==1)
		{
			ShuffleCard.Play();
		}
		
	}
	

	
	// for get my Image in PLayerMitabSocket
	public void SetMySprite()
	{
		
		// Reads the saved "ProfileTexture" file from persistentDataPath; if there is no file,
		// MySprite keeps its current value.
		Texture2D Texture=null;
		
		if (File.Exists(Application.persistentDataPath+"/ProfileTexture"))
		{
			
			byte[] fileData = File.ReadAllBytes(Application.persistentDataPath+"/ProfileTexture");
			 // The 2×2 size is only a starting size, because LoadImage resizes the texture to the
			 // decoded image.
			 Texture = new Texture2D(2, 2);
			Texture.LoadImage(fileData);
			
			// Cuts a centred square the length of the shorter side. For example, an 800×600 image
			// gives x = 400−300 = 100 and a rect of (100, 0, 600, 600).
			if(Texture.width > Texture.height)
			{
				
				MySprite = Sprite.Create(Texture, new Rect((Texture.width/2-Texture.height/2),0,Texture.height,Texture.height), new Vector2(0.5f, 0.5f));
			}
			else if(Texture.width < Texture.height)
			{
				
				// A portrait image is centred vertically in the same way, with the offset on the y
				// axis.
				MySprite = Sprite.Create(Texture, new Rect(0,(Texture.height/2-Texture.width/2),Texture.width,Texture.width), new Vector2(0.5f, 0.5f));
			}
			else
			{
				
				// A square image is used whole.
				MySprite = Sprite.Create(Texture, new Rect(0,0,Texture.width,Texture.height), new Vector2(0.5f, 0.5f));
			}
		}
			
		
		
		
	}
		
	
	
}
