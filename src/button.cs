/*
 * Selects fish 5, saves the choice and loads the level selection scene.
 */
using UnityEngine;

public class button : MonoBehaviour {

	void OnMouseDown()
	{
		fishcontroler.isselected = 5;
		PlayerPrefs.SetInt("playerselection", fishcontroler.isselected);
		
		Application.LoadLevel ("LevelSelection1");
		
	}
}
