/*
 * Plays the bomb explosion animation on contact and strips every player shark's shield when the
 * player hits it while shielded. FixedUpdate clears the animation flag whenever isexplosion is
 * true.
 */
using UnityEngine;

public class bomb : MonoBehaviour {
	Animator explosion;
	public static bool isexplosion = false;
	


	// Use this for initialization
	void Start () {
		 explosion = transform.GetComponent<Animator> ();
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		// The test reads only static flags, not what was hit, so the explosion can start for any
		// colliding object.
		if (sharkblue.isColliderEnabled == true || sharkblue.shieldshark == false || sharkdanger.shieldshark == false || bullshark.shieldshark == false) 
		{
			explosion.SetBool("bomb",true);
		}

		
		if (collision.collider.tag == "Player" && (sharkblue.shieldshark == true || sharkdanger.shieldshark == true || bullshark.shieldshark == true)) 
		{
			sharkblue.shieldshark = false;
			sharkdanger.shieldshark = false;
			bullshark.shieldshark = false;


		}

	
	}

	void FixedUpdate () {

		if (isexplosion == true) {
			explosion.SetBool("bomb",false);
				
		}
	
	}




}
