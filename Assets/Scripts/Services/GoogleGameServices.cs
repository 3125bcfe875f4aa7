/*
 * Reports Google Play Games achievements and leaderboard scores, and opens their UIs. The object
 * survives scene loads. Each report passes a callback that ignores whether it succeeded.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;


public class GoogleGameServices : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object when a new scene loads.
		DontDestroyOnLoad (this);

	}

	void FirstSkin () {
		Social.ReportProgress("ACHIEVEMENT_ID_01", 100.0, (bool success) => {return;});
	}

	/// <summary>
	/// Posts the score, then reports every achievement whose threshold the score exceeds, lower
	/// tiers included; a score of 20 reaches 02, 03, 04, 01, 05 and 06 and stops at the check for
	/// more than 23.
	/// </summary>
	void NewHiScore (int score) {
		Social.ReportScore(score, "LEADERBOARD_ID", (bool success) => {return;});

		if (score > 3) {
			Social.ReportProgress("ACHIEVEMENT_ID_02", 100.0, (bool success) => {return;});
			if (score > 7) {
				Social.ReportProgress("ACHIEVEMENT_ID_03", 100.0, (bool success) => {return;});
				if (score > 11) {
					Social.ReportProgress("ACHIEVEMENT_ID_04", 100.0, (bool success) => {return;});
					// Achievement 01 is also granted here, the same one FirstSkin reports.
					Social.ReportProgress("ACHIEVEMENT_ID_01", 100.0, (bool success) => {return;});
					if (score > 15) {
						Social.ReportProgress("ACHIEVEMENT_ID_05", 100.0, (bool success) => {return;});
						if (score > 19) {
							Social.ReportProgress("ACHIEVEMENT_ID_06", 100.0, (bool success) => {return;});
							if (score > 23) {
								Social.ReportProgress("ACHIEVEMENT_ID_07", 100.0, (bool success) => {return;});
								if (score > 27) {
									Social.ReportProgress("ACHIEVEMENT_ID_08", 100.0, (bool success) => {return;});
									if (score > 31) {
										Social.ReportProgress("ACHIEVEMENT_ID_09", 100.0, (bool success) => {return;});
										if (score > 35) {
											Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) => {return;});
											if (score > 39) {
												Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0, (bool success) => {return;});
												if (score > 43) {
													Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0, (bool success) => {return;});
													// This last step goes up by six rather than four.
													if (score > 49) {
														Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0, (bool success) => {return;});
														Social.ReportProgress("ACHIEVEMENT_ID_14", 100.0, (bool success) => {return;});
													}
												}
											}									
										}
									}
								}
							}
						}
					}
				}
			}
		} 
			
	}

	void ShowBoard () {
		PlayGamesPlatform.Instance.ShowLeaderboardUI ("LEADERBOARD_ID");
	}

	void ShowAchi () {
		Social.ShowAchievementsUI ();
	}

	void FirstKnife () {
		Social.ReportProgress ("ACHIEVEMENT_ID_15", 100.0, (bool success) => {return;});
		// Achievement 16 is granted at once when the stored KUALL value equals 7.
		if (PlayerPrefs.GetInt("KUALL")==7){
			Social.ReportProgress ("ACHIEVEMENT_ID_16", 100.0, (bool success) => {return;});
		}
	}

	void SpendMoney (int Cost) {
		// Adds Cost steps to two incremental achievements.
		PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_17", Cost, (bool success) => {return;});
		PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_18", Cost, (bool success) => {return;});
	}

	void PlusOneKnife () {
		// Adds one step toward achievement 16, which FirstKnife may also unlock outright.
		PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_ID_16", 1, (bool success) => {return;});
	}
}
