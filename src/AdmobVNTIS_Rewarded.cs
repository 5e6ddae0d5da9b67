using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Rewarded video of the city: watching it removes the banners for the rest of the session.
/// </summary>
public static class AdmobVNTIS_Rewarded {

	public static void _showRewarded()
	{
		// The remove-banner panel opens only when an ad is loaded, so no ad here means it was
		// used up meanwhile; the panel stays open.
		if(RewardedAd.IsLoaded())
		{
			RewardedAd.Show(HandleUserEarnedReward);
		}
		else
		{
			Debug.Log("No rewarded ad loaded");
		}
	}

	static void HandleUserEarnedReward(Reward reward)
	{
		timeInGame.Instance.Hide_Banners();
		mapManager.Instance.Exit_RemoveBannerAds_Panel();
	}

}
