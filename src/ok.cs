using UnityEngine;

public class ok : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can show this button.
	/// </summary>
	public static bool visible=false;

	// Use this for initialization
	void Start () {
		guiTexture.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
	if(visible)
			{
				guiTexture.enabled=true;
			}
	}
	
	void OnMouseDown()
	{
		// Closing hides this button and the dialog box together.
		guiTexture.enabled=false;
		
		visible=false;
		dialogbox.visible=false;
	}
}
