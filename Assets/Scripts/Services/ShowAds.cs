/*
 * Shows an Appodeal interstitial ad when ShowAd is called.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class ShowAds : MonoBehaviour {

	void ShowAd () {
		Appodeal.show (Appodeal.INTERSTITIAL);
	}

}
