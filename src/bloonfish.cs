/*
 * Drifts left each frame; when the player touches it, it jumps 75 units ahead and awards 20 score
 * points and one coin.
 */
using UnityEngine;

public class bloonfish : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D colider)
	{
		if (colider.tag == "Player") 
		{
			Vector3 vect = transform.position;
			vect.x += 75;
			transform.position = vect;
			score.addPoints(20);
			coinadditor.addPoints (1);
		
		
		}
	
	
	}


	// Update is called once per frame
	void Update () {
		Vector3 vect = transform.position;
		vect.x -= 0.05f;
		transform.position = vect;
	}
}
