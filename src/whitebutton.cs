/*
 * Hides itself on start. When clicked, it saves player selection 4 and loads "LevelSelection1".
 */
using UnityEngine;

public class whitebutton : MonoBehaviour
{
	void Start ()
	{
		gameObject.SetActive (false);
	}
	
	void OnMouseDown ()
	{
		fishcontroler.isselected = 4;
		
		PlayerPrefs.SetInt("playerselection", fishcontroler.isselected);
		
		Application.LoadLevel("LevelSelection1");
	}
}
