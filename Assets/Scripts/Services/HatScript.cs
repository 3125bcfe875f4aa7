using UnityEngine;

/// <summary>
/// Hides its own GameObject two seconds after Start.
/// </summary>
public class HatScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Invoke finds the method by name, so renaming SetActivee breaks this call.
		Invoke ("SetActivee", 2f);
	}

	// Update is called once per frame
	void Update () {
	
	}

	void SetActivee() {
		gameObject.SetActive (false);
	}
}
