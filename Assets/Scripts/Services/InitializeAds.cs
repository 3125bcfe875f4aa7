/*
 * On start, confirms skippable video, then initializes Appodeal for interstitial and skippable
 * video ads.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class InitializeAds : MonoBehaviour {

	string appKey;
	// Use this for initialization
	void Start () {
		Appodeal.confirm (Appodeal.SKIPPABLE_VIDEO);
		appKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.initialize (appKey, Appodeal.INTERSTITIAL | Appodeal.SKIPPABLE_VIDEO); 
	}
}
