// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad service can be reached here,
// so it says what it would show, and no video is ever watched to its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        /// <summary>What every video ends in: Failed, as none can be watched here. Only a test's own
        /// call may set another.</summary>
        public static ShowResult result = ShowResult.Failed;

        public static bool isSupported => true;
        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady() => initialized;
        public static bool IsReady(string placementId) => initialized;
        public static void Show() => Console.WriteLine("Ad: a video would show here");

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Ad: a " + placementId + " would show here");
            options.resultCallback?.Invoke(result);
        }
    }
}
