using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobManager : MonoBehaviour {
	private const  string AdUnitId = "YOUR_ADMOB_AD_UNIT_ID";
	private InterstitialAd interstitialAd;
	private AdRequest adrequest;
	private static bool Created = false;
	/// <summary>
	/// LoadAd runs even in duplicates that are about to be destroyed; they destroy that ad too.
	/// </summary>
	void Start () {
		LoadAd ();
		if (!Created) {
			Created = true;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			interstitialAd.Destroy ();
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// An interstitial shows only once, so after closing it is destroyed and a new one requested.
	/// </summary>
	void OnAdClosed(object sender,System.EventArgs e)
	{
		interstitialAd.Destroy ();
		LoadAd ();
	}
	void LoadAd()
	{
		interstitialAd = new InterstitialAd (AdUnitId);
		adrequest = new AdRequest.Builder ().Build ();
		interstitialAd.LoadAd (adrequest);
		interstitialAd.AdClosed += OnAdClosed;
	}
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Shows nothing if the ad has not finished loading.
	/// </summary>
	void ShowAds()
	{
		if (interstitialAd.IsLoaded ()) {
						interstitialAd.Show ();
				} 
	
	}
}
