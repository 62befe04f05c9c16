// Stand-in for the Google Mobile Ads SDK's rewarded video. There is no ad network here, so loading
// a request for an ad unit makes an ad available at once.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        internal string loadedAdUnitId;

        public void LoadAd(AdRequest request, string adUnitId) => loadedAdUnitId = adUnitId;
        public bool IsLoaded() => loadedAdUnitId != null;
    }
}
