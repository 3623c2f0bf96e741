// Stand-in for the Google Mobile Ads plug-in (an ad service): InterstitialAd, AdRequest, AdSize.
// A load succeeds at once; Show prints a line and then raises AdClosed, as if the viewer closed it.
// No network.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request)
		{
			loaded = true;
			UnityEngine.Engine.Print ("ad: interstitial " + adUnitId + " loaded");
		}
		public bool IsLoaded () { return loaded; }
		public void Show ()
		{
			loaded = false;
			UnityEngine.Engine.Print ("ad: interstitial " + adUnitId + " shown");
			if (AdClosed != null)
				AdClosed (this, EventArgs.Empty);
		}
		public void Destroy () { loaded = false; }
	}
}
