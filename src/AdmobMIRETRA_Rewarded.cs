using GoogleMobileAds.Api;

/// <summary>
/// Rewarded video of the garage: unlocks the city from the video panel, or the policeman outfit
/// from the outfit browser.
/// </summary>
public static class AdmobMIRETRA_Rewarded {

	public static bool _checkIfRewardLoaded()
	{
		return RewardedAd.IsLoaded();
	}

	public static void _showRewarded()
	{
		if(RewardedAd.IsLoaded())
		{
			RewardedAd.Show(HandleUserEarnedReward);
		}
		else
		{
			garage.Instance.NoInternetConnection();
		}
	}

	// The reward goes to the screen that asked for the video.
	static void HandleUserEarnedReward(Reward reward)
	{
		if(returnButton.Instance.inSkins)
		{
			garage.Instance.WatchedAd_Skins();
		}
		else
		{
			garage.Instance.WatchedAdGarage();
		}
	}

}
