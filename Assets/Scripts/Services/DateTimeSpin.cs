/*
 * Tracks a twelve-hour wait between spins and counts it down in TimeText. The last spin time is
 * kept in PlayerPrefs. Start restores it and decides readiness, Update recomputes the remaining
 * time each frame, and GetTimeForNextSpin restarts the wait. Readiness changes go to the
 * MainMenuStuff object as Ready or NotReady messages.
 */
using UnityEngine;
using UnityEngine.UI;
using System;



public class DateTimeSpin : MonoBehaviour {

	public string CurrentTime;
	public Text TimeText;

	public DateTime CurrentTimeTime = new DateTime();
	public DateTime NextSpin = new DateTime();

	public TimeSpan TimeWhenIsReady;


	public DateTime TodaysDate = new DateTime ();
	public DateTime SpinDate = new DateTime ();

	public TimeSpan CurrentRange;
	public TimeSpan Difference;
	public TimeSpan Twelwe = new TimeSpan ( 12, 0, 0);
	public TimeSpan TwelweMinusStuff;

	public bool SpinIsReady;


	// Use this for initialization
	void Start () {

		// A stored year above zero means a spin was saved; otherwise the last spin is set 24 hours
		// back, so the first launch starts ready.
		if (PlayerPrefs.GetInt("NSY")>0) {
			SpinDate = new DateTime (PlayerPrefs.GetInt ("NSY"), PlayerPrefs.GetInt ("NSMo"), PlayerPrefs.GetInt ("NSD"), PlayerPrefs.GetInt ("NSH"), PlayerPrefs.GetInt ("NSM"), PlayerPrefs.GetInt ("NSS"));
		} else {
			SpinDate = DateTime.Now;
			SpinDate = SpinDate.Subtract (new TimeSpan(24,0,0));
		}


		NextSpin = SpinDate;
		NextSpin.Add (Twelwe);


		Difference = DateTime.Now.Subtract (SpinDate);
		if (Difference > Twelwe) {
			SpinIsReady = true;
		} else {
			TimeText.text = CurrentRange.ToString ();
			SpinIsReady = false;
			GameObject.Find ("MainMenuStuff").SendMessage ("NotReady");
		}
	}

	// Update is called once per frame
	void Update () {

		CurrentTimeTime = DateTime.Now;

		// With NextSpin at 10:00 and now 16:30, CurrentRange is 6:30 and TwelweMinusStuff is 5:30.
		CurrentRange = DateTime.Now.Subtract (NextSpin);
		TwelweMinusStuff = Twelwe.Subtract (CurrentRange);



		CurrentTime = TwelweMinusStuff.ToString ();

		// Once less than a second remains, this runs on every later frame and sends Ready each
		// time.
		if (TwelweMinusStuff.TotalSeconds < 1) {
			SpinIsReady = true;
			GameObject.Find ("MainMenuStuff").SendMessage ("Ready");
		}

		if (SpinIsReady) {
			TimeText.text = string.Empty;
		} else {
			TimeText.text = CurrentTime;
		}




	}

	public void GetTimeForNextSpin () {
		// Stored to whole seconds; Start rebuilds the date from these six keys.
		SpinDate = DateTime.Now;
		PlayerPrefs.SetInt ("NSH", SpinDate.Hour);
		PlayerPrefs.SetInt ("NSM", SpinDate.Minute);
		PlayerPrefs.SetInt ("NSS", SpinDate.Second);

		PlayerPrefs.SetInt ("NSD", SpinDate.Day);
		PlayerPrefs.SetInt ("NSMo", SpinDate.Month);
		PlayerPrefs.SetInt ("NSY", SpinDate.Year);

		SpinIsReady = false;
		NextSpin = SpinDate;
		NextSpin.Add (Twelwe);
	}

}
