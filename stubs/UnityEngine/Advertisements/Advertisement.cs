// Stand-in for Unity Ads (an ad service, not rebuilt): once initialised every placement is ready,
// and showing one plays it through: the callback gets Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool isInitialized;

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            Debug.Log("Unity Ads initialised: " + gameId);
        }

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads video shown: " + placementId);
            options?.resultCallback?.Invoke(isInitialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
