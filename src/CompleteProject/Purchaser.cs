using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace CompleteProject
{
	/// <summary>
	/// Unity Purchasing calls back into this class through IStoreListener: OnInitialized or
	/// OnInitializeFailed once setup ends, and ProcessPurchase or OnPurchaseFailed for each
	/// purchase.
	/// </summary>
	public class Purchaser : MonoBehaviour, IStoreListener
	{
		public static string kProductIDConsumable = "com.mindi5000";
		public static string kProductIDConsumable1 = "com.mindi10000";
		public static string kProductIDConsumable2 = "com.mindi20000";
		public static string kProductIDConsumable3 = "com.mindi50000";
		public static string kProductIDConsumable4 = "com.mindi100000";
		public static string kProductIDNonConsumable = "com.mindiremoveadd";

		public Text _5000Coin;
		public Text _10000Coin;
		public Text _20000Coin;
		public Text _50000Coin;
		public Text _100000Coin;
		public Text RemoveAds;
		public Text ShowCoinText;
		public static Purchaser instance;

		private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
		private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";
		public void Awake()
		{
			// instance is only set in Start, so this removes a copy whose Awake runs after an
			// earlier copy's Start, for example when the scene is loaded again.
			if(instance != null)
            {
				Destroy(this.gameObject);
			}
		}
		void Start ()
		{

			instance = this;
			DontDestroyOnLoad (this.gameObject);


			// These show the last localized prices saved by BuyProductID, or the fixed defaults
			// until the store has answered once. Keys price1 to price6 follow the product order.
			_5000Coin.text = PlayerPrefs.GetString ("price1", "INR. 80/-");
			_10000Coin.text = PlayerPrefs.GetString ("price2", "INR. 140/-");
			_20000Coin.text = PlayerPrefs.GetString ("price3", "INR. 200/-");
			_50000Coin.text = PlayerPrefs.GetString ("price4", "INR. 250/-");
			_100000Coin.text = PlayerPrefs.GetString ("price5", "INR. 300/-");
			RemoveAds.text = PlayerPrefs.GetString ("price6", "INR. 250/-");
			// The controller is static and outlives scene loads, so the store is set up only once
			// per run.
			if (m_StoreController == null)
			{
				// Invoke finds the method by its name, so renaming InitializePurchasing stops
				// setup without any compile error.
				Invoke ("InitializePurchasing", 0.1f);
			}

		}


		/// <summary>
		/// Both are set together in OnInitialized and are never cleared.
		/// </summary>
		private static IStoreController m_StoreController;          // The Unity Purchasing system.
		private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

		/// <summary>
		/// These stay null until BuyProductID fills them after OnInitialized.
		/// </summary>
		public Product product;
		public Product product1;
		public Product product2;
		public Product product3;
		public Product product4;
		public Product product5;
		public AudioSource ButtonClick;
		public void InitializePurchasing()
		{
			
			print("Jaychhe in purchase...........................................................");
			// If we have already connected to Purchasing ...
			if (IsInitialized())
			{
				// ... we are done here.
				print("Jaychhe in purchase......222222222222.....................................................");
				return;
			}

			// Create a builder, first passing in a suite of Unity provided stores.
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

			// Add a product to sell / restore by way of its identifier, associating the general identifier
			// with its store-specific identifiers.
			builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable1, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable2, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable3, ProductType.Consumable);
			builder.AddProduct(kProductIDConsumable4, ProductType.Consumable);
			builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);

			// Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
			// and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
			UnityPurchasing.Initialize(this, builder);
		}


		private bool IsInitialized()
		{
			// Only say we are initialized if both the Purchasing references are set.
			return m_StoreController != null && m_StoreExtensionProvider != null;
		}
		/// <summary>
		/// Ads is 0 until the no-ads product is processed; after that a tap only plays the click.
		/// </summary>
		public void BuyNonConsumable()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			if (PlayerPrefs.GetInt ("Ads", 0) == 0) {
				StartCoroutine (checkInternetConnection(product5));

			}else
            {
				
			}
	

		}

		/// <summary>
		/// BuyConsumable to BuyConsumable4 map product to product4, which are the 5000 to 100000
		/// coin packs.
		/// </summary>
		public void BuyConsumable()
		{
			print ("BuyConsumable.....................................1");
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			StartCoroutine (checkInternetConnection(product));

		}
		public void BuyConsumable1()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			StartCoroutine (checkInternetConnection(product1));

		}
		public void BuyConsumable2()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			StartCoroutine (checkInternetConnection(product2));

		}
		public void BuyConsumable3()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			StartCoroutine (checkInternetConnection(product3));

		}
		public void BuyConsumable4()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			StartCoroutine (checkInternetConnection(product4));

		}
		/// <summary>
		/// This buys nothing. It resolves the six Product references and saves each localized price
		/// so the next Start can show it before the store connects. Products not available to
		/// purchase keep their old label.
		/// </summary>
		private void BuyProductID()
		{
			// If Purchasing has been initialized ...




			if (IsInitialized())
			{
				// ... look up the Product reference with the general product identifier and the Purchasing 
				// system's products collection.
				product = m_StoreController.products.WithID(kProductIDConsumable);
				product1 = m_StoreController.products.WithID(kProductIDConsumable1);
				product2 = m_StoreController.products.WithID(kProductIDConsumable2);
				product3 = m_StoreController.products.WithID(kProductIDConsumable3);
				product4 = m_StoreController.products.WithID(kProductIDConsumable4);
				product5 = m_StoreController.products.WithID(kProductIDNonConsumable);




				if (product != null && product.availableToPurchase)
				{
					PlayerPrefs.SetString ("price1", product.metadata.localizedPriceString);
					_5000Coin.text = PlayerPrefs.GetString ("price1", "INR. 80/-");

				}
				if (product1 != null && product1.availableToPurchase)
				{
					PlayerPrefs.SetString ("price2", product1.metadata.localizedPriceString);
					_10000Coin.text = PlayerPrefs.GetString ("price2", "INR. 140/-");

				}
				if (product2 != null && product2.availableToPurchase)
				{
					PlayerPrefs.SetString ("price3", product2.metadata.localizedPriceString);
					_20000Coin.text = PlayerPrefs.GetString ("price3", "INR. 200/-");

				}
				if (product3 != null && product3.availableToPurchase)
				{
					PlayerPrefs.SetString ("price4", product3.metadata.localizedPriceString);
					_50000Coin.text = PlayerPrefs.GetString ("price4", "INR. 250/-");

				}
				if (product4 != null && product4.availableToPurchase)
				{
					PlayerPrefs.SetString ("price5", product4.metadata.localizedPriceString);
					_100000Coin.text = PlayerPrefs.GetString ("price5", "INR. 300/-");

				}
				if (product5 != null && product5.availableToPurchase)
				{
					PlayerPrefs.SetString ("price6", product5.metadata.localizedPriceString);
					RemoveAds.text = PlayerPrefs.GetString ("price6", "INR. 250/-");

				}
			}
			else
			{
				// ... report the product look-up failure situation  
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
		/// <summary>
		/// This blocks the calling thread until the request ends, and it treats any exception as no
		/// connection.
		/// </summary>
		public bool HasConnection()
		{

			try
			{
				using (System.Net.WebClient wc = new System.Net.WebClient())
				using (wc.OpenRead("http://www.google.com"))
				{
					return true;
				}
			}

			catch
			{
				return false;
			}
		}
		public void RestorePurchases()
		{
			if (PlayerPrefs.GetInt ("Sound", 1) == 1) {
				ButtonClick.Play ();
			}
			// If Purchasing has not yet been set up ...
			if (!IsInitialized())
			{
				// The panels live on MainGameScript when it exists; otherwise CardShuffle.instance
				// must exist.
				if(MainGameScript.instance != null)
                {
					MainGameScript.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					MainGameScript.instance.Message.text = "you don't have any purchase to restore.";
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

				}
                else
                {
					CardShuffle.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					CardShuffle.instance.Message.text = "you don't have any purchase to restore.";
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
				}
				
				Debug.Log("RestorePurchases FAIL. Not initialized.");
				// ... we are done here.
				return;
			}

			// If we are running on an Apple device ... 
			if (Application.platform == RuntimePlatform.IPhonePlayer || 
				Application.platform == RuntimePlatform.OSXPlayer)
			{
				// ... begin restoring purchases
				Debug.Log("RestorePurchases started ...");

				// Fetch the Apple store-specific subsystem.
				var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
				// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
				// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
				apple.RestoreTransactions((result) => {
					// The first phase of restoration. If no more responses are received on ProcessPurchase then 
					// no purchases are available to be restored.
					Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
				});
			}
			else
			{
				// Off Apple platforms this only checks connectivity. On success it just hides the
				// HUD, and nothing is restored.
				StartCoroutine(checkInternetConnection_restore_product());
				// We are not running on an Apple device.
				Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
			}
		}

		public void close_restore_faild_panel()
        {
			if (MainGameScript.instance != null){
				MainGameScript.instance.DisableRestore_failed_btn.gameObject.SetActive(false);
				MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
            }
            else
            {
				CardShuffle.instance.DisableRestore_failed_btn.gameObject.SetActive(false);
				CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelDisable", -1, 0f);
			}
		}
		/// <summary>
		/// The HUD stays up while the request runs and is hidden in both outcomes. Any request
		/// error counts as offline and reuses the restore-failed panel for the message.
		/// </summary>
		private IEnumerator checkInternetConnection(Product obj)
		{
			WWW www = new WWW("http://www.google.com");
			if(MainGameScript.instance != null)
            {
				MainGameScript.instance.HUD_panel.gameObject.SetActive(true);

			}
            else
            {
				CardShuffle.instance.HUD_panel.gameObject.SetActive(true);

			}

			// This resumes once the request has finished, whether it succeeded or failed.
			yield return www;
			if (www.error != null)
			{
				if (MainGameScript.instance != null)
				{
					MainGameScript.instance.HUD_panel.gameObject.SetActive(false);

					MainGameScript.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					MainGameScript.instance.Message.text = "Check your internet connection and try again.";
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

				}
				else
				{
					CardShuffle.instance.HUD_panel.gameObject.SetActive(false);

					CardShuffle.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					CardShuffle.instance.Message.text = "Check your internet connection and try again.";
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
				}
			}
			else
			{
				if (MainGameScript.instance != null)
				{
					MainGameScript.instance.HUD_panel.gameObject.SetActive(false);
				}
				else
				{
					CardShuffle.instance.HUD_panel.gameObject.SetActive(false);
				}
				// This needs the store to be initialized and obj to be resolved. The result
				// arrives later in ProcessPurchase or OnPurchaseFailed.
				m_StoreController.InitiatePurchase(obj);
			}
		}
		private IEnumerator checkInternetConnection_restore_product()
		{
			WWW www = new WWW("http://www.google.com");
			if (MainGameScript.instance != null)
			{
				MainGameScript.instance.HUD_panel.gameObject.SetActive(true);

			}
			else
			{
				CardShuffle.instance.HUD_panel.gameObject.SetActive(true);

			}

			yield return www;
			if (www.error != null)
			{
				if (MainGameScript.instance != null)
				{
					MainGameScript.instance.HUD_panel.gameObject.SetActive(false);

					MainGameScript.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					MainGameScript.instance.Message.text = "Check your internet connection and try again.";
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					MainGameScript.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);

				}
				else
				{
					CardShuffle.instance.HUD_panel.gameObject.SetActive(false);

					CardShuffle.instance.DisableRestore_failed_btn.gameObject.SetActive(true);
					CardShuffle.instance.Message.text = "Check your internet connection and try again.";
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().enabled = true;
					CardShuffle.instance.Restore_failed_panel.GetComponent<Animator>().Play("SettingPannelEnable", -1, 0f);
				}
			}
			else
			{
				if (MainGameScript.instance != null)
				{
					MainGameScript.instance.HUD_panel.gameObject.SetActive(false);
				}
				else
				{
					CardShuffle.instance.HUD_panel.gameObject.SetActive(false);
				}
			}
		}
		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			// Purchasing has succeeded initializing. Collect our Purchasing references.

			// Overall Purchasing system, configured with products for this application.
			m_StoreController = controller;
			// Store specific subsystem, for accessing device-specific store features.
			m_StoreExtensionProvider = extensions;
			// The price labels refresh as soon as the store is ready.
			BuyProductID();
		}


		public void OnInitializeFailed(InitializationFailureReason error)
		{
			// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
			Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
		}


		/// <summary>
		/// Each coin pack reads Coins, which defaults to 5000 when unset, then adds the pack size,
		/// reports the new total as a score, updates the label if one is assigned, and saves it.
		/// For example, the 10000 pack on a fresh install gives 5000 + 10000 = 15000.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
			// A consumable product has been purchased by this user.
			if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				// The consumable item has been successfully purchased, add 5000 coins to the player's balance.
				int currentCredits = PlayerPrefs.GetInt("Coins", 5000);
				currentCredits +=5000;
				// The score reported is the new coin total, not the amount bought.
				GoogleMobileAdsDemoScript.instance.ReportScore(currentCredits, "YOUR_LEADERBOARD_ID");
				if (ShowCoinText != null)
				{
					ShowCoinText.text = currentCredits.ToString ();
				}
				PlayerPrefs.SetInt("Coins", currentCredits);
			}
			// Or ... a consumable product has been purchased by this user.
			else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable1, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				int currentCredits1 = PlayerPrefs.GetInt("Coins", 5000);
				currentCredits1 += 10000;
				GoogleMobileAdsDemoScript.instance.ReportScore(currentCredits1, "YOUR_LEADERBOARD_ID");
				if (ShowCoinText != null)
				{
					ShowCoinText.text = currentCredits1.ToString ();
				}
				PlayerPrefs.SetInt("Coins", currentCredits1);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable2, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				// The consumable item has been successfully purchased, add 20000 coins to the player's balance.
				int currentCredits2  = PlayerPrefs.GetInt("Coins", 5000);
				currentCredits2 += 20000;
				GoogleMobileAdsDemoScript.instance.ReportScore(currentCredits2, "YOUR_LEADERBOARD_ID");
				if (ShowCoinText != null)
				{
					ShowCoinText.text = currentCredits2.ToString ();
				}
				PlayerPrefs.SetInt("Coins", currentCredits2);

			}
			// Or ... a consumable product has been purchased by this user.
			else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable3, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				int currentCredits3 = PlayerPrefs.GetInt("Coins", 5000);
				currentCredits3 += 50000;
				GoogleMobileAdsDemoScript.instance.ReportScore(currentCredits3, "YOUR_LEADERBOARD_ID");
				if (ShowCoinText != null)
				{
					ShowCoinText.text = currentCredits3.ToString ();
				}
				PlayerPrefs.SetInt("Coins", currentCredits3);
			}
			else if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable4, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				// The consumable item has been successfully purchased, add 100000 coins to the player's balance.
				int currentCredits4  = PlayerPrefs.GetInt("Coins", 5000);
				currentCredits4 += 100000;
				GoogleMobileAdsDemoScript.instance.ReportScore(currentCredits4, "YOUR_LEADERBOARD_ID");
				if (ShowCoinText != null)
				{
					ShowCoinText.text = currentCredits4.ToString ();
				}
				PlayerPrefs.SetInt("Coins", currentCredits4);

			}
			// Or ... a non-consumable product has been purchased by this user.
			else if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
			{
				Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
				// BuyNonConsumable checks this flag. On Apple, restored purchases of this product
				// also arrive here.
				PlayerPrefs.SetInt ("Ads", 1);
			}

			// Every product ID is marked Complete, including IDs that match no branch and grant
			// nothing.
			return PurchaseProcessingResult.Complete;
		}


		/// <summary>
		/// This only logs; checkInternetConnection has already hidden the HUD.
		/// </summary>
		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
			// this reason with the user to guide their troubleshooting actions.
			Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
		}

	}
}
