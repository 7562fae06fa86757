using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine;
using LitJson;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System;
using System.IO;
using UnityEngine.Advertisements;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public int Interstial_int;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    private bool rewardHandlersAdded;
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }
    static string outputMessage = string.Empty;
    public bool StartTimer = true;
    float deltaTime;
    public static GoogleMobileAdsDemoScript instance;

    public bool Join;


   
    ILeaderboard lb = PlayGamesPlatform.Instance.CreateLeaderboard();

    public bool BannerAds_flag,RewardedAds_flag;
    bool rewardedVideoOpened;

    public int date;
    public bool BonusAvailable;
    public int TotalSecound, PreviousSecound , RemainingTime;
    public bool SetFlag,SetData;
    public int RemainingSecound;
    public MainGameScript MGS;
    public CardShuffle CS;
    private int i;
    private int currentindex;
    public Image adImage;
    private ParseJsonData PJD = new ParseJsonData();
    private Coroutine apiCall, storeImages;
    public class ParseJsonData
    {
        public string Status;
        public List<string> full_thumb_image = new List<string>();
        public List<string> Applink = new List<string>();
        public List<Sprite> FullImage = new List<Sprite>();
        public List<string> Thumb_Image = new List<string>();
    }

    void OnApplicationFocus(bool pause)
    {
        if (pause)
        {
            print("Call the out application focus...............");
            if(PlayerPrefs.GetInt("TakeReward", 1) ==0 && IsAppInstalled(PlayerPrefs.GetString("CheckId",string.Empty)))
            {
                print("Got the Rewards.......");
                PlayerPrefs.SetInt("TakeReward", 1);
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 5000) + (1000 * 5));
                if (SceneManager.GetActiveScene().name == "MainCanvas")
                {
                    MainGameScript.instance.ShowCoinText.text = PlayerPrefs.GetInt("Coins", 5000).ToString();
                }
            }
          
        }
        else
        {
            print("Call the in application focus...............");
        }
       
    }
    
    public static bool IsAppInstalled(string bundleID)
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (System.Exception e)
        {
            Debug.Log("exception" + e.Message);
        }

        if (launchIntent == null)
            return false;
        else
            return true;
    }

    public void Awake()
    {
        print("Path :- "+Application.persistentDataPath);
		url = "https://apps.example/artwork_apps/api/AdvertiseNewApplications/15/" + Application.identifier;
        apiCall = StartCoroutine(APIcalling());

        if (instance != null) Destroy(gameObject);
        UniLocalNotification.Initialize();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
    }
    public string url;
    public IEnumerator APIcalling()
    {
        print("Call the API .............");
        WWW www = new WWW(url);

        yield return www;

        if (www.error == null)
        {
            Processjson(www.text);
        }
    }

    public void Processjson(string JsonString)
    {
        print("Process Json .................................................................");
        JsonData ImageDetail = JsonMapper.ToObject(JsonString);
        PJD.Status = ImageDetail["status"].ToString();

        PlayerPrefs.SetString("Status", PJD.Status);
        for (int i = 0; i < ImageDetail["data"].Count; i = i + 1)
        {
            PlayerPrefs.SetString("Applink" + i, ImageDetail["data"][i]["app_link"].ToString());
            string fullImageUrl = ImageDetail["data"][i]["full_thumb_image_landscape"].ToString();
			fullImageUrl = fullImageUrl.Replace(" ", "%20");
			string thumbImageUrl = ImageDetail["data"][i]["thumb_image"].ToString();
			thumbImageUrl = thumbImageUrl.Replace(" ", "%20");
            if (PJD.full_thumb_image.Count != ImageDetail["data"].Count)
            {
			    PJD.full_thumb_image.Add(fullImageUrl);
			    PJD.Thumb_Image.Add(thumbImageUrl);
            }
            PlayerPrefs.SetString("AppName" + i, ImageDetail["data"][i]["name"].ToString());
        }
        PlayerPrefs.SetInt("more_applinks_len" ,ImageDetail["more_apps"][0]["sub_category"].Count);
        for (int i = 0; i < ImageDetail["more_apps"][0]["sub_category"].Count; i++)
        {
            PlayerPrefs.SetString("MoreAppLink" + i, ImageDetail["more_apps"][0]["sub_category"][i]["app_link"].ToString());
        }
        storeImages = StartCoroutine(StoreImage(PJD.full_thumb_image,PJD.Thumb_Image));
    }
    public IEnumerator StoreImage(List<string> Urls, List<string> AppIcon)
    {
        print("Start to store the Icon..............");
        for (int i = 0; i < Urls.Count; i++)
        {
            if (Urls[i] != string.Empty)
            {
                Texture2D texture = new Texture2D(800, 480);

                WWW www = new WWW(Urls[i]);
                yield return www;
                if (www.error == null)
                {
                    www.LoadImageIntoTexture(texture);
                    PJD.FullImage.Add(Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0)));
                    string Path = Application.persistentDataPath + "/texture" + i;
                    File.WriteAllBytes(Path, texture.EncodeToJPG());
                    PlayerPrefs.SetInt("totalcount", PlayerPrefs.GetInt("totalcount") + 1);
                }

            }
            if (AppIcon[i] != string.Empty)
            {
                print("Download the Application icon");
                Texture2D texture = new Texture2D(100, 100);
                
                WWW www = new WWW(AppIcon[i]);
                yield return www;
                if (www.error == null)
                {
                    www.LoadImageIntoTexture(texture);
                    PJD.FullImage.Add(Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0)));
                    string Path = Application.persistentDataPath + "/Appicon" + i;
                    File.WriteAllBytes(Path, texture.EncodeToPNG());
                    PlayerPrefs.SetInt("totalcount", PlayerPrefs.GetInt("totalcount") + 1);
                    SetData = true;
                }
                else
                {
                    print("Loadind the data fail..................");
                    SetData = false;
                }
            }
        }
        
        print("Now its time to Show offline Ad");
        if (SceneManager.GetActiveScene().name == "MainCanvas")
        {
            if (PlayerPrefs.GetString("HaveAd", "0") == "0" && SetData == true)
            {
                print("Sucessfully call the Api");
                MainGameScript.instance.setApp();

                MainGameScript.instance.MoreGamesPannel.transform.GetChild(1).gameObject.SetActive(false);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(2).gameObject.SetActive(false);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(3).gameObject.SetActive(false);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(4).gameObject.SetActive(false);
            }else if(PlayerPrefs.GetString("HaveAd", "0") == "0")
            {
                print("API call Fail.......");
                MainGameScript.instance.StartCallApi = false;
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(1).gameObject.SetActive(false);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(2).gameObject.SetActive(false);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(3).gameObject.SetActive(true);
                MainGameScript.instance.MoreGamesPannel.transform.GetChild(4).gameObject.SetActive(true);
            }
        }
        if (SetData)
        {
            PlayerPrefs.SetString("HaveAd", "1");
        }
    }

    public void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
       
        string[] users = { Social.localUser.id };
        lb.id = "YOUR_LEADERBOARD_ID";
        lb.SetUserFilter(users);

        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
        GooglePlayGames.PlayGamesPlatform.Activate();
        AuthenticateToGameCenter();
        
        #region GoogleAds Test and run time ads code

        RequestBanner();
        RequestInterstitial();
        RequestRewardBasedVideo();

        #endregion

        if(PlayerPrefs.GetInt("IsFirstTime",0) == 0)
        {
            PlayerPrefs.SetInt("IsFirstTime", 1);
            date = System.DateTime.Now.Date.Day;
            PlayerPrefs.SetInt("date", date);
            BonusAvailable = false;
          
            SetDailyNotification();
        }
    }

   
    public void AuthenticateToGameCenter()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("Authentication successful");
                
                lb.LoadScores((bool RWResult) =>
                {
                    if (RWResult)
                    {
                       int localcoin = PlayerPrefs.GetInt("Coins", 5000);
                       
                        // A player with no leaderboard entry yet has no score: nothing to restore.
                        int playcoin  = lb.localUserScore == null ? 0 : (int) lb.localUserScore.value;

                        if (playcoin >= localcoin)
                        {
                            PlayerPrefs.SetInt("Coins",playcoin);
                        }
                    }
                    else
                    {
                        Debug.Log("Error retrieving leaderboard");
                    }
                });

                ReportScore(PlayerPrefs.GetInt("Coins", 5000), "YOUR_LEADERBOARD_ID");


               
            }
            else
            {
                Debug.Log("Authentication failed");
            }
        });
    }
   
    public void ReportScore(long score, string leaderboardID)
    {
        if (Social.localUser.authenticated)
        {
            
            Social.ReportScore(score, leaderboardID, success =>
            {
                if (success)
                {
                    Debug.Log("Reported score successfully");
                }
                else
                {
                    Debug.Log("Failed to report score");
                }
                Debug.Log(success ? "Reported score successfully" : "Failed to report score");
                Debug.Log("New Score:" + score);
                
               
            });
        }
    }

    public void SetDailyNotification()
    {
        CancelAll();
        DateTime now = DateTime.Now;
        DateTime tomorrow = now.AddDays(1);
        DateTime tomorrowAtNine = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Date.Day, 9, 0, 0);

        TimeSpan interval = (tomorrowAtNine - now);

        TotalSecound = (interval.Days * 86400) + (interval.Hours * 3600) + (interval.Minutes * 60) + interval.Seconds;

        
        print("Total wait time :- "+TotalSecound);


        Register(TotalSecound.ToString());
    }
    public void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        if (PlayerPrefs.GetInt("date", 0) != System.DateTime.Now.Date.Day)
        {
            print("Bonus is available now............................");
            BonusAvailable = true;
            PlayerPrefs.SetInt("date",System.DateTime.Now.Date.Day);
        }
    }

    public void Register(string timeDelay)
    {
        int time;
        if (Int32.TryParse(timeDelay, out time))
        {
            UniLocalNotification.Register(time, "Your bonus is ready please collect it.", "Mindi Offline");
        }
    }

    public void CancelAll()
    {
        UniLocalNotification.CancelAll();
    }

    public void CancelAllData()
    {
        CancelInvoke();
        if (storeImages != null) StopCoroutine(storeImages);
        if (apiCall != null) StopCoroutine(apiCall);
    }

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddTestDevice("A24ACB97247D448813F8616E37E3A9CE")
            .AddTestDevice("2E2AC15F45D99515BFD4E3677FF3AAF2")
            .AddTestDevice("7472D79DCB3FA89D6A7E81E8531804DA")
            .AddTestDevice("779EC4F3CB632D60951C1ABC18FFD264")
            .AddTestDevice("0D9AB84EFB9488EA9B734D7EB299C713")
            .AddTestDevice("9630FDF09F57C2FDA135A60465EB0462")
            .AddTestDevice("53AFC2F0E0A397087B0816738E2FF0A6")
            .AddTestDevice("8A9F02BC1EDB4C5EBE1D0C21ADC07C48")
            .AddTestDevice("73D65CA5FDC1BBF213A0888857C3BFDC")
            .AddTestDevice("352ED2EAD3D5CE9C4F268E60A6A03646")
            .AddTestDevice("663766D025507419DFE37130505DEFA4")
            .AddTestDevice("EC2076EE7F44D56594D251B96C936EB3")
            .AddTestDevice("0E964F5939CB83D7706E85C47551F120")
            .AddTestDevice("E1ADD4AC4286043DA8AE5ADD0BB97F91")
            .AddTestDevice("2D66CEF6187B5B1B0AFA72279ABA0CD1")
            .AddKeyword("Mindi")
            .Build();
    }

    //. ----------------------------------------Banner Ads---------------------------------------------------

    // Load 

    private void RequestBanner()
    {
        #if UNITY_EDITOR
            string adUnitId = "unused";
        #elif UNITY_ANDROID
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        #elif UNITY_IPHONE
            string adUnitId = "ca-app-pub-3940256099942544/2934735716";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        // Clean up banner before reusing

        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a smart banner at the bottom of the screen

        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        bannerView.Hide();
        // Load a banner ad.
        bannerView.LoadAd(CreateAdRequest());
    }

    public void ShowBannerAds()
    {
        bannerView.Show();
    }
    public void HideBannerAds()
    {
        bannerView.Hide();
    }

    // Event handlers for banner ads

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        BannerAds_flag = true;
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    //---------------------------------------------------------------------------------------------------------------

    // ---------------------------------------Interstial Video Ads ---------------------------------------------------

    //  Load

    public void RequestInterstitial()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        //  Mindi intermidiate ad
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";


#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-3940256099942544/4411468910";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Clean up interstitial before using it
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;


        // Load an interstitial ad
        interstitial.LoadAd(CreateAdRequest());
    }

    //---------------------------------------------------------------------------------------------------------------
    
    // -------------------------------------------------------------Native Ads------------------------------------

    public void RequestNativeExpressAdView()
    {
        string adUnitId = "ca-app-pub-3940256099942544/1072772517";
    }

    //---------------------------------------------------------------------------------------------------------------
    // -   -------------------------------------------------------Reward Based Video-----------------------------

    // Req

    public void RequestRewardBasedVideo()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-3940256099942544/1712485313";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        if (!rewardHandlersAdded)
        {
            rewardHandlersAdded = true;
            // Called when an ad request has successfully loaded.
            this.rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            // Called when an ad request failed to load.
            this.rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            // Called when an ad is shown.
            this.rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            this.rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            this.rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            this.rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            this.rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
        }

        this.rewardBasedVideo.LoadAd(CreateAdRequest(), adUnitId);
    }
    //--------------------------------------------------------------------------------------------------------------
    //

    public void ShowInterstitial(int i)
    {
        Interstial_int = i;
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            if(i == 1)
            {
                CS = GameObject.Find("Cards").GetComponent<CardShuffle>();
                CS.InforMationScreen.GetComponent<Animator>().enabled = true;
                CS.InforMationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
                CS.ExitPanel.GetComponent<Animator>().Play("PopScreenDisable",-1, 0f);
                CS.PopScreenDisable.gameObject.SetActive(false);
            }
            if(i == 4)
            {
                MGS = GameObject.Find("Canvas").GetComponent<MainGameScript>();
                MGS.InformationScreen.GetComponent<Animator>().enabled = true;
                MGS.InformationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
            }
            if(i == 5)
            {
                PlayerPrefs.SetString("From", "set");
                StartCoroutine(CardShuffle.instance.LoadALevel(1));
            }
            RequestInterstitial();
        }
    }
    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            RequestRewardBasedVideo();
        }

    }
    // Intermidate Ads handler
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        if (Interstial_int == 1)
        {
            if (BannerAds_flag)
            {
                ShowBannerAds();

            }
            CS = GameObject.Find("Cards").GetComponent<CardShuffle>();
            CS.InforMationScreen.GetComponent<Animator>().enabled = true;
            CS.InforMationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
            CS.ExitPanel.GetComponent<Animator>().Play("PopScreenDisable", -1, 0f);
            CS.PopScreenDisable.gameObject.SetActive(false);
        }
        if (Interstial_int == 4)
        {
            if (BannerAds_flag)
            {
                ShowBannerAds();

            }
            MGS = GameObject.Find("Canvas").GetComponent<MainGameScript>();
            MGS.InformationScreen.GetComponent<Animator>().enabled = true;
            MGS.InformationScreen.GetComponent<Animator>().Play("InfoScreenEnable", -1, 0f);
        }
        if (Interstial_int == 5)
        {
            PlayerPrefs.SetString("From", "set");
            StartCoroutine(CardShuffle.instance.LoadALevel(1));
        }
        RequestInterstitial();
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }
    /// ------------------------------------------------------------------------

    // Native Ads Handler

    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleNativeExpressAdFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdOpened event received");
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdClosed event received");
    }

    public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleNativeExpressAdAdLeftApplication event received");
    }

    //------------------------------------------------------------------------------

    // Reward Ads Handler
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        RewardedAds_flag = true;
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        RewardedAds_flag = false;
        rewardedVideoOpened = true;

        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        RewardedAds_flag = false;
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RewardedAds_flag = false;
        RequestRewardBasedVideo();
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        MGS = GameObject.Find("Canvas").GetComponent<MainGameScript>();
        if (rewardedVideoOpened)
        {
            int Coins = PlayerPrefs.GetInt("Coins", 5000);
            Coins = Coins + 1000;

            ReportScore(Coins, "YOUR_LEADERBOARD_ID");

            PlayerPrefs.SetInt("Coins", Coins);
            if (SceneManager.GetActiveScene().name == "MainCanvas")
            {
                MGS.ShowCoinText.text = Coins.ToString();
            }
            else if (CardShuffle.instance != null)
            {
                CardShuffle.instance.PlayerCoin = Coins;
                CardShuffle.instance.EnableTheTableButton();
            }
            rewardedVideoOpened = false;
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }
    //---------------------------------------------------------------------------------------------------------------
}
