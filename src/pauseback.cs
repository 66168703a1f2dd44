using UnityEngine;

public class pauseback : MonoBehaviour {
	
	
	void Start () {
		
	}
	

	void Update () {
		// Runs only while active; once deactivated here, nothing shown re-enables it.
		if (pause.ispaused) {
			gameObject.SetActive (true);		
		} 
		else {
			gameObject.SetActive (false);
		}
	}
}
