/*
 * Each physics step, shows or hides the GUI texture to match isvisible.
 */
using UnityEngine;

public partial class messagequite : MonoBehaviour {
		private GameObject quitedialog;
	
	void FixedUpdate () {
		
		if(isvisible)
		{
			guiTexture.enabled = true;		
		}
		else
		{
			guiTexture.enabled = false;			
		}
	
	}
}
