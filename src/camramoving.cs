using UnityEngine;

public class camramoving : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 vect = transform.position;
		// One unit per frame, so speed depends on frame rate.
		vect.x += 1;
		transform.position = vect;
	}
}
