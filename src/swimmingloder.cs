/*
 * Pressing the mouse on this object loads the scene named by the load field.
 */
using UnityEngine;

public class swimmingloder : MonoBehaviour {
	private string load="sharkrun1";
	void Start () {
	
	}
	

	void Update () {
	
	}
	void OnMouseDown(){
		Application.LoadLevel (load);}

}
