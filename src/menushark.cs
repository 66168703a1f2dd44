/*
 * Moves right each physics step at x speed 1 times 7, while gravity builds up speed along y and z.
 */
using UnityEngine;

public class menushark : MonoBehaviour {

	public Vector3 gravity;
	public Vector3 velocity = Vector3.zero;
	void Start () {
	
	}
	
	  void FixedUpdate () {
	     
		 velocity.x = 1f;
		  
	     velocity += gravity * Time.deltaTime;

        transform.position += velocity * (Time.deltaTime) *7;
       
	}
}
