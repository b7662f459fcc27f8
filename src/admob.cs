/*
 * When RequestBannerBot is called, creates a bottom banner and loads it with a default request.
 * DestroybannerBot calls Destroy on bannerView, so that field must already be set, as
 * RequestBannerBot does.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class admob : MonoBehaviour {
	public BannerView bannerView;
	// Use this for initialization
	void Start () {

	}
	public void RequestBannerBot()
	{

		string adUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		bannerView = new BannerView (adUnitId, AdSize.Banner , AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);

	}
	public void DestroybannerBot()
	{
		
		bannerView.Destroy ();
		
	}

}
