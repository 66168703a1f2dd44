using UnityEngine;

public class BackToMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Needs a GUITexture on this object; hidden once before the first frame.
		guiTexture.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
