// Stand-in for the Unity Ads service (not Unity's code): an ad is always ready and ends Finished.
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
        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
