// Stand-in for the Facebook Unity SDK (Facebook.Unity): Init completes at once; app events and
// purchases are logged to nowhere; no deferred app link is waiting.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string RawResult { get; }
    }

    public interface IAppLinkResult : IResult
    {
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp()
        {
        }

        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
        }

        public static class Mobile
        {
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback = null)
            {
                // This stub answers at once with an empty raw result, whereas the SDK asks
                // Facebook's servers for a deferred app link.
                callback?.Invoke(new AppLinkResult());
            }
        }

        class AppLinkResult : IAppLinkResult
        {
            public string RawResult => string.Empty;
        }
    }
}
