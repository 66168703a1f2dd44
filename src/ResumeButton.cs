using UnityEngine;

public class ResumeButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Hides only the texture; the object stays active so it can be shown again.
		guiTexture.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
