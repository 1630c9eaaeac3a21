// Stand-in for Unity Ads, not the ad service: an ad shown after Initialize counts as a test-mode
// ad watched to its end. Nothing is fetched or shown.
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
        internal static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions showOptions) =>
            showOptions?.resultCallback?.Invoke(initialized ? ShowResult.Finished : ShowResult.Failed);
    }
}
