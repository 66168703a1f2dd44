using UnityEngine;

public class share : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{
		
	}
	
	// Update is called once per frame
	void Update () {

	
		// Shown while any shark's static death flag is set. Static flags outlive scene reloads.
		if (sharkblue.death || sharkdanger.death || silvershark.death || mixedshark.death || bullshark.death) {
			
			guiTexture.enabled=true;	

		}
		else
			guiTexture.enabled=false;
	}

	
}
