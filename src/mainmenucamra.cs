/*
 * Pans this object right by 0.1 units every physics step.
 */
using UnityEngine;

public class mainmenucamra : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		var vect = transform.position;
		vect.x += 0.1f;
		transform.position = vect;
	}
}
