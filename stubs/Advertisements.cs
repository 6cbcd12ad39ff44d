// Stand-in for the Unity Ads service (not Unity's code): an ad is always ready, plays for one frame and ends Finished.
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
            Engine.NextFrame(() => showOptions?.resultCallback?.Invoke(ShowResult.Finished));
        }
    }
}
