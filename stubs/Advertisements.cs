// Stand-in for Unity Ads (namespace UnityEngine.Advertisements): a shown video is reported to the host and
// always plays to the end (ShowResult.Finished).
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
        public static void Show(string placementId = null, ShowOptions options = null)
        {
            if (EngineHost.Report != null) EngineHost.Report("ad: video finished");
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
