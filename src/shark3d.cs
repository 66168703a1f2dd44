using UnityEngine;





public class shark3d : MonoBehaviour {


	


	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pos = transform.position;
		// Moves one unit per frame, so speed depends on frame rate.
		pos.x ++;
		transform.position = pos;
	
	}

}
