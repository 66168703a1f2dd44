using UnityEngine;

public class pauseback : MonoBehaviour {
	
	
	void Start () {
		
	}
	

	void Update () {
		// Shows and hides only the texture, so the object stays active and keeps checking.
		if (pause.ispaused) {
			guiTexture.enabled=true;		
		} 
		else {
			guiTexture.enabled=false;
		}
	}
}
