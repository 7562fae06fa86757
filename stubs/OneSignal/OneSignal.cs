// Stand-in for the OneSignal push-notification SDK: it accepts the calls and logs the
// initialisation; no notification is ever opened here.
using System;

public class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    static OSInFocusDisplayOption displayType = OSInFocusDisplayOption.InAppAlert;
    public static OSInFocusDisplayOption inFocusDisplayType
    {
        get => displayType;
        set { displayType = value; UnityEngine.Debug.Log("OneSignal in-focus display: " + value); }
    }

    public static Builder StartInit(string appId) => new Builder(appId);

    public class Builder
    {
        readonly string appId;
        NotificationOpened opened;
        internal Builder(string appId) { this.appId = appId; }
        public Builder HandleNotificationOpened(NotificationOpened handler) { opened = handler; return this; }
        /// <summary>
        /// Only logs the app id here, where the real SDK's EndInit starts OneSignal itself.
        /// </summary>
        public void EndInit() => UnityEngine.Debug.Log("OneSignal initialised: app " + appId + (opened != null ? ", notification-opened handler set" : ""));
    }
}

public class OSNotificationOpenedResult { }
