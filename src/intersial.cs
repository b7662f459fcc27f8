/*
 * Loads an interstitial on request and shows it once it is ready. The flag that
 * RequestInterstitial sets makes FixedUpdate poll IsLoaded on each physics step; when loading
 * completes, Show is called and the flag is cleared.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class intersial : MonoBehaviour {
	private InterstitialAd interstitial;
	private bool requestinterst;
	// Use this for initialization
	void Start () {
		requestinterst = false;

	}


	public void RequestInterstitial()
	{
		string interstialId = "ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
		// Each call replaces any earlier interstitial object in this field.
		interstitial = new InterstitialAd (interstialId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd (request);
		requestinterst = true;


	}


	private void ShowInterstitial() {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			requestinterst = false;

		} else {
			// Printed on every fixed step until the ad has loaded.
			print ("Interstitial is not ready yet.");
		}
	}

	void FixedUpdate () {
		if (requestinterst == true) {
			ShowInterstitial ();

		}
	
	}
}
