/*
 * Shows an Appodeal skippable video ad when ShowVideo is called.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class ShowVid : MonoBehaviour {

	void ShowVideo () {
		Appodeal.show (Appodeal.SKIPPABLE_VIDEO);
	}



}
