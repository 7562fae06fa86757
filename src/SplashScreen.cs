/*
 * Records "Splash" under the "From" preference, sets up OneSignal push notifications, then loads
 * the MainCanvas scene after 1.5 seconds; Start runs as a coroutine so that it can wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using UnityEngine.UI;


public class SplashScreen : MonoBehaviour
{

	IEnumerator Start()
	{
		PlayerPrefs.SetString("From", "Splash");

		// Keeps the game updating even when the app loses focus.
		Application.runInBackground = true;


		OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
								.HandleNotificationOpened(HandleNotificationOpened)
								.EndInit();

		// Show OneSignal notifications while the user is using the app.
		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;
		yield return new WaitForSeconds(1.5f);
		SceneManager.LoadScene("MainCanvas");
	}
	private static void HandleNotificationOpened(OSNotificationOpenedResult result)
	{
	}
	void Update()
	{
	}
}
