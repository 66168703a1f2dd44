/*
 * A shield pickup that drifts left at 3 units per second. When a Player-tagged collider enters it,
 * it arms the shield flag on all five shark classes and copies its shieldtime into each.
 */
using UnityEngine;

public class shield : MonoBehaviour {
    public static int shieldtime = 15;
	public Vector3 gravity;
	public Vector3 velocity = Vector3.zero;
	private float speed = -3;
	
	
	
	void OnTriggerEnter2D(Collider2D colider)
	{
		if(colider.tag=="Player")
		{
			
			
			sharkblue.shieldshark=true;
			sharkdanger.shieldshark=true;
			bullshark.shieldshark=true;
			mixedshark.shieldshark=true;
			silvershark.shieldshark=true;
			sharkdanger.shieldtime=shieldtime;
			sharkblue.shieldtime=shieldtime;
			bullshark.shieldtime=shieldtime;
			mixedshark.shieldtime=shieldtime;
			 silvershark.shieldtime=shieldtime;
			
			 // Jumps 1500 units to the right instead of being destroyed, and adds 100 points.
			 Vector3 offscreen = transform.position;
				offscreen.x = offscreen.x + 1500;
				transform.position = offscreen;
			
			score.addPoints(100);
		
		}
		
		
	}
	
	void FixedUpdate () {
	
		velocity.x = speed;
		velocity += gravity * Time.deltaTime;
		transform.position += velocity * Time.deltaTime;
	}
}
