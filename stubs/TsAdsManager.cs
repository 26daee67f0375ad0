// Stand-in for the ad and rating service TsAdsManager, which is not rebuilt: each call prints one
// line and does nothing else.
using UnityEngine;

public static class TsAdsManager
{
	public static void RateUs()
	{
		Engine.Say("rating page opens");
	}

	public static void ShowChartboost()
	{
		Engine.Say("ad shows");
	}
}
