/*
 * Pressing the mouse on this object prints a fixed message to the console.
 */
using UnityEngine;

public class signinbutton : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
	void OnMouseDown ()
	{

		print ("User has ");
	}
}
