/*
 * Requests a bottom banner as soon as the object starts, through an Invoke with zero delay, and
 * loads it with a default request. Destroybanber destroys it and needs that request to have run.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adtm : MonoBehaviour {
	private BannerView bannerView;
	// Use this for initialization
	void Start () {
		Invoke ("RequestBannerBot", 0.0f);

		
	}
	
	public void RequestBannerBot()
	{

		string adUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		bannerView = new BannerView (adUnitId, AdSize.Banner , AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
	}

	public void Destroybanber()
	{
		bannerView.Destroy();

	}
}
