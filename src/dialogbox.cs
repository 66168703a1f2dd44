/*
 * Mirrors the static visible flag onto this object's GUI texture every frame.
 */
using UnityEngine;

public class dialogbox : MonoBehaviour {

	public static bool visible=false;
	void Start () {
		guiTexture.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(visible){
			guiTexture.enabled = true;
		}
		else if(!visible)
		{
			guiTexture.enabled = false;
		}
	
		// A left click while shown clears the flag, so the texture stays hidden.
		if(Input.GetMouseButtonDown(0) && visible)
		{
			guiTexture.enabled = false;
			visible = false;
			
		}
	
	}
}
