using UnityEngine;
using UnityEngine.UI;

public class msg : MonoBehaviour {

	public Text Msg;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Status codes shown: 1 for sent, 2 for received, 3 for used.
	/// </summary>
	void MessageSend () {
		Msg.text = "1";
	}

	void MessageRecived () {
		Msg.text = "2";
	}

	void MessageUsed () {
		Msg.text = "3";
	}
}
