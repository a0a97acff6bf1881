// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service: no ad network is
// reached. An interstitial is loaded as soon as it is requested; Show counts the ads shown.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class AdRequest
	{
		AdRequest()
		{
		}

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
		public static int shown;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			shown++;
			Console.WriteLine("AdMob: interstitial shown");
		}
	}
}
