using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// AdMob interstitials. Sits on the object tagged "Admob", where LevelsScript finds it. A shown
/// interstitial is replaced by a new request.
/// </summary>
public class AdmobAds : MonoBehaviour {

	public string interstitialId;

	InterstitialAd interstitial;

	void Start () {
		if (interstitial == null) {
			RequestInterstitial ();
		}
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	// LevelsScript may call this before Start has run, so the first request can come from here.
	public void ShowInterstitial () {
		if (interstitial == null) {
			RequestInterstitial ();
		}
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
