// Stand-in for the engine's ad service (not rebuilt): always ready; Show answers at once with the
// one result held in Advertisement.result, Finished unless a test sets another.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady()
        {
            return true;
        }

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show()
        {
        }

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback(result);
        }
    }
}
