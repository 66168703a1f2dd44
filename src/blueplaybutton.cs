/*
 * Selects fish 1, saves that choice under playerselection, and loads the level selection scene.
 */
using UnityEngine;

public class blueplaybutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		
		
		fishcontroler.isselected = 1;
		PlayerPrefs.SetInt ("playerselection", fishcontroler.isselected);
		
		
		
		
		
		Application.LoadLevel ("LevelSelection1");
		
	}
}
