using UnityEngine;

public class googlesignin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Clicking this object does nothing.
	/// </summary>
	void OnMouseDown () {
	}
}
