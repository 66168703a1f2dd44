using UnityEngine;

public class enemyshark : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 vect = transform.position;
		// Drifts left 0.09 per frame, so its speed depends on frame rate.
		vect.x -= 0.09f;
		transform.position = vect ;
	}
}
