// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which isn't rebuilt here: a
// placement is ready while the network is, and Show shows nothing, logs, and reports Finished.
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
        public static bool IsReady(string placementId) => Application.internetReachability != NetworkReachability.NotReachable;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Debug.Log("Advertisement: " + placementId + " shown");
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
