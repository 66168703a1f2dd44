/*
 * Drifts left each physics step; when the Player touches it, it jumps 500 units ahead and sets
 * shared flags.
 */
using UnityEngine;

public class magnet : MonoBehaviour {

	public Vector3 gravity;
	private float speed=-3f;
	public static bool sharkhit = false;
	public Vector3 velocity = Vector3.zero;
	
	void Start () {

	
	}
	void OnTriggerEnter2D(Collider2D colider)
		{
			if(colider.tag == "Player")
			{
			var vect = transform.position;
			vect.x += 500;
			transform.position = vect;	
			Coin.timeorignal = 100;
			sharkhit=true;
			}
		
		}
	
	  void FixedUpdate () {
	     
		 // Resetting x every step stops gravity building up along x, so the base horizontal speed
		 // stays -3.
		 velocity.x = speed;
		  
	     velocity += gravity * Time.deltaTime;

        transform.position += velocity * (Time.deltaTime);
       
	 
	}
}
