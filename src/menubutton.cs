using UnityEngine;

public class menubutton : MonoBehaviour {
	/// <summary>
	/// Loaded by name, so the scene must be in the build settings.
	/// </summary>
	private string load = "mainmenu1";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		adds.hidden = true;
		Application.LoadLevel(load);
		
	}
}
