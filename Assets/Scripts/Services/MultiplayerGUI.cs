/*
 * Keeps this player's and the opponent's scores; each increment writes the new count to its Text
 * label, and the GuiStuff panel starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class MultiplayerGUI : MonoBehaviour {

	public Text MyScoreText;
	public Text OpponentsScoreText;

	public int MS;
	public int OS;

	public GameObject GuiStuff;

	// Use this for initialization
	void Start () {
		GuiStuff.SetActive (false);
	}

	public void PlusOne () {
		MS = MS + 1;
		MyScoreText.text = MS.ToString ();
	}

	public void OpponentsScore () {
		OS = OS + 1;
		OpponentsScoreText.text = OS.ToString ();
	}


	public void RdyButtonP1 () {
	}

}
