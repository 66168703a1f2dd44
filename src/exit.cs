using UnityEngine;

public class exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		// Has no effect inside the editor.
		Application.Quit ();
	}
}
