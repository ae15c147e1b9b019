// Stand-in for the mobile ads plug-in's GoogleMobileAdsDemoScript and its BannerView: it serves
// no ad and only keeps what was requested and shown, so a run can see it.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public bool shown;
		public void Show() => shown = true;
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public BannerView bannerView;
	public int interstitialsRequested;
	public int adsShown;

	public void RequestInterstitial() => interstitialsRequested++;

	public void RequestBanner() => bannerView = new BannerView();

	public void showpp() => adsShown++;
}
