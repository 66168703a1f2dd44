using UnityEngine;

public class messagequite : MonoBehaviour {
public static bool isvisible = false;
		private GameObject quitedialog;
	// Use this for initialization
	void Start () {
	}
	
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
	/// <summary>
	/// Clicking the message hides it; megalodonunlock shows it when coins are short.
	/// </summary>
	void OnMouseDown(){
	isvisible = false;
	}
}
