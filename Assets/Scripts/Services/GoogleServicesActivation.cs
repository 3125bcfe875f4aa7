/*
 * Makes Google Play Games the active Social platform, then signs the local user in and ignores the
 * result.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;


public class GoogleServicesActivation : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => { return; });


	}
}
