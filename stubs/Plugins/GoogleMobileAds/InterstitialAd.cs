// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): an interstitial loads at once and plays and
// finishes as soon as it is shown.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = request != null;
        }

        public void Show()
        {
            // The ad plays to its end at once; it must be loaded again for the next show.
            UnityEngine.Debug.Log("InterstitialAd: shown" + (loaded ? "" : " (not loaded)"));
            loaded = false;
        }
    }
}
