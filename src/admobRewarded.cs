using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The shop's rewarded video. MarketPrefabs asks for an ad at Start and shows its video button
/// while one is loaded.
/// </summary>
public class admobRewarded : MonoBehaviour {

	public RewardBasedVideoAd rewardBasedVideo;
	// Google's published test unit for rewarded video.
	string adUnitId = "ca-app-pub-3940256099942544/5224354917";

	/// <summary>
	/// Sets rewardBasedVideo before loading, so it is there when MarketPrefabs first reads it.
	/// </summary>
	public void RequestRewardBasedVideo () {
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		rewardBasedVideo.LoadAd (new AdRequest.Builder ().Build (), adUnitId);
	}
}
