// Stand-in for Unity's bridge to Android Java (the phone): an intent records what is put in it, and
// starting it writes one log line; the package manager knows only the packages the player's
// --installed setting lists (AndroidJavaObject.InstalledPackages) and answers the rest as not
// installed, the way Android does (getLaunchIntentForPackage gives null).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>The packages installed on this phone (the player's setting).</summary>
        public static HashSet<string> InstalledPackages { get; } = new HashSet<string>();

        readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        /// <summary>
        /// The args are ignored here; Unity passes them to the Java constructor.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args) => (T)Invoke(methodName, args);
        public void Call(string methodName, params object[] args) => Invoke(methodName, args);
        public T GetStatic<T>(string fieldName) => (T)Static(className, fieldName);
        /// <summary>
        /// Empty in this stub; Unity's Dispose releases the reference to the Java object.
        /// </summary>
        public void Dispose() { }

        object Invoke(string method, object[] args)
        {
            // Only these class.method pairs answer, with argument types unchecked; Unity reaches
            // any method the Java class has, so a call missing here throws though it would run on
            // Android.
            switch (className + "." + method)
            {
                case "android.content.Intent.setAction": fields["action"] = args[0]; return this;
                case "android.content.Intent.setType": fields["type"] = args[0]; return this;
                case "android.content.Intent.putExtra": fields[(string)args[0]] = args[1]; return this;
                case "android.app.Activity.startActivity":
                    var intent = (AndroidJavaObject)args[0];
                    Debug.Log("Android intent started: " + string.Join(", ", intent.fields.Select(f => f.Key + "=" + f.Value)));
                    return null;
                case "android.app.Activity.getPackageManager": return new AndroidJavaObject("android.content.pm.PackageManager");
                case "android.content.pm.PackageManager.getLaunchIntentForPackage":
                    return InstalledPackages.Contains((string)args[0]) ? new AndroidJavaObject("android.content.Intent") : null;
                default: throw new AndroidJavaException("java.lang.NoSuchMethodError: " + className + "." + method);
            }
        }

        internal static object Static(string className, string field)
        {
            switch (className + "." + field)
            {
                case "android.content.Intent.ACTION_SEND": return "android.intent.action.SEND";
                case "android.content.Intent.EXTRA_SUBJECT": return "android.intent.extra.SUBJECT";
                case "android.content.Intent.EXTRA_TEXT": return "android.intent.extra.TEXT";
                case "com.unity3d.player.UnityPlayer.currentActivity": return new AndroidJavaObject("android.app.Activity");
                default: throw new AndroidJavaException("java.lang.NoSuchFieldError: " + className + "." + field);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }
}
