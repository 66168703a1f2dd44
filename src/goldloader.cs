using UnityEngine;

public class goldloader : MonoBehaviour {

	private string load = "Goldmine1";
	// Use this for initialization
	void Start () {
		// Hidden on start, so it gets clicks only after something re-enables it.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		Application.LoadLevel(5);
		
		Application.LoadLevel(load);
		
	}
}
