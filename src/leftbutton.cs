/*
 * Scrolls the main camera 15 units left per click. It hides its own texture whenever the camera is
 * at x 0 or less, so it shows only when there is room to go back.
 */
using UnityEngine;

public class leftbutton : MonoBehaviour {
	GameObject camera;
	// Use this for initialization
	void Start () {
		camera = GameObject.Find ("Main Camera");
	}
	void FixedUpdate()
	{
		if (camera.transform.position.x <= 0) 
		{
			guiTexture.enabled = false;
		}
		else if (camera.transform.position.x > 0) 
		{
			guiTexture.enabled = true;
		}
	}
	void OnMouseDown()
	{
		Vector3 vect = camera.transform.position;
		vect.x -= 15;
		camera.transform.position = vect;
	}
}
