using UnityEngine;

public class pauseplay : MonoBehaviour {

	
	void Start () {
		
	}
	
	
	void Update () {
		// Once hidden, this Update stops, so the overlay cannot reappear by itself.
		if (pause.ispaused) {
			gameObject.SetActive (true);		
		} 
		else {
			gameObject.SetActive (false);
		}
	}
}
