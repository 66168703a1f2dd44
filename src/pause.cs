/*
 * Releasing a click on this object sets the shared paused flag and freezes game time.
 */
using UnityEngine;

public class pause : MonoBehaviour {

	public static bool ispaused = false;
	
	void Start () {
	
	}
	

	void Update () {
		
	}
	void OnMouseUp (){
		ispaused = true;
		Time.timeScale = 0.0f;
	}
}
