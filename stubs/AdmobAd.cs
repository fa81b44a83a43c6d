// Stand-in for the AdMob plugin's AdmobAd (an ad service): shows no ad, prints one line where an
// interstitial ad would show.
using UnityEngine;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance ()
	{
		return instance;
	}

	public void LoadInterstitialAd (bool isHidden)
	{
	}

	public void ShowInterstitialAd ()
	{
		Debug.Log ("ad: an interstitial ad would show here");
	}
}
