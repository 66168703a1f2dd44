/*
 * Drives the bull shark player, which stays active only when selection 3 is chosen. It moves right
 * at a fixed speed, rises on a tap and dies on contact with named hazards. The public static flags
 * boast and shieldshark switch it into a boost or shield mode whose countdowns run in Update. The
 * bomb script also clears shieldshark, and death stops all movement in FixedUpdate as well as
 * scoring in some camera scripts.
 */
using UnityEngine;

public class bullshark : MonoBehaviour {
	public Vector3 velocity = Vector3.zero; 	
	public float flapvilocity = 5f;
	public float sharkspeed = 2f;
	public Vector3 gravity;
	public static bool isColliderEnabled = true;
	public static bool boast ;
	Animator animator;
	Animator explosion;
	private float timeLeft = 5f;
	/// <summary>
	/// Boost countdown, lowered once every 30 boost calls; each flap resets it to 12 and the end of
	/// a boost resets it to 15.
	/// </summary>
	public static int timeorignal = 12;
	/// <summary>
	/// Shield countdown, lowered by one every 30 Update calls while the shield is on.
	/// </summary>
	public static int shieldtime = 15;
	int time;
	public static bool shieldshark ;
	bool power;
	private bool flying ;
	private bool colision;
	public static  bool death;
	int counter ;

	// Use this for initialization
	void Start () {
		animator = transform.GetComponentInChildren<Animator>();
	
		// Only selection 3 keeps this shark active and tags it Player, the tag the camera scripts
		// look up at start.
		if (fishcontroler.isselected == 3) {
			gameObject.SetActive (true);
			gameObject.tag = "Player";

		}

		else
			gameObject.SetActive (false);

		
		
	}

	void Update () {

		// A tap only sets flying; the push itself is applied in FixedUpdate, which then clears the
		// flag.
		if (Input.GetMouseButtonDown(0) || Input.GetKeyDown("space")) 
		{
			flying = true;
		}
		
		// While boast is set, colision latches the boost, and sharkboast keeps running until it
		// clears colision itself.
		if (boast == true) 
		{
			
			colision = true;
			animator.SetTrigger("boastshark");
		}
		
		else
			animator.SetTrigger("swimming");
		if (colision == true) 
		{
			sharkboast();
		}
		// power latches the shield, so the countdown keeps running even after shieldshark is
		// cleared by a collision or the bomb.
		if (shieldshark ==true)
		{
			animator.SetTrigger("shieldpower");
			power = true;
		}
		if(power == true)
		{
			sharkshieldactive();
		}
		

		
		
	}

	void FixedUpdate () 
	{
		// After death, no score, movement or flap is applied.
		if (death == true)
						return;
		score.addPoints (1);



		 velocity.x = sharkspeed;
		
		
		velocity += gravity * Time.deltaTime;

		
		// Moves the transform directly, on top of rigidbody forces; with gravity.x at 0 and speed
		// 2, that is 14 units per second sideways.
		transform.position += velocity * Time.deltaTime * 7f;


		
		if (flying == true) {
			// Flaps are ignored during a boost, and flying stays set until the boost ends, so one
			// tap then flaps at once.
			if (colision ==false)
			{
				rigidbody2D.AddForce (Vector2.up * flapvilocity);
				timeorignal = 12;


				flying =  false;
			}

			
			
			
		}



		}
	void OnCollisionEnter2D(Collision2D collision)
	{

		// Hazards kill only while collisions are enabled, which boost and shield both turn off.
		if (isColliderEnabled == true) {
			if (collision.collider.name.Equals ("topborder")) 
			{
				
				animator.SetTrigger ("death");
				death = true;
				
			}
			if (collision.collider.name.Equals ("seabomb")) 
			{
				
				animator.SetTrigger ("bombdeath");
				// The bomb pushes the shark up, while the other hazards push it down.
				rigidbody2D.AddForce (Vector2.up * flapvilocity);
			
				death = true;
				
			}
			
			if (collision.collider.name.Equals ("mini")) 
			{
				
				animator.SetTrigger ("death");
				rigidbody2D.AddForce (Vector2.up * -flapvilocity);
			
				death = true;
				
				
				
			}


			if (collision.collider.name.Equals ("enemygreatwhite")) 
			{
				
				animator.SetTrigger ("death");
				rigidbody2D.AddForce (Vector2.up * -flapvilocity);
				
				death = true;
				
			}
			
			if (collision.collider.name.Equals ("enymysharkdanger")) 
			{
				
				animator.SetTrigger ("death");
				rigidbody2D.AddForce (Vector2.up * -flapvilocity);
			
				
				death = true;
				
			}
			
			if (collision.collider.name.Equals ("enemymegladon")) {
				
				animator.SetTrigger ("death");
				rigidbody2D.AddForce (Vector2.up * -flapvilocity);
			
				
				death = true;
				
			}
			}

				// Any collision, hazard or not, clears the shield flag here, though power keeps
				// the shield countdown going.
				if (bullshark.shieldshark == true) 
				{
			
					bullshark.shieldshark = false;
			animator.SetTrigger("swimming");
				
				}


	}
	/// <summary>
	/// count is local and starts at 0, so it only reaches 1 and the decrement never runs; t1 comes
	/// back unchanged.
	/// </summary>
	int timeplayer(int t1)
	{
		int count = 0;
		if (t1 >= 0) {
			count++;
			if (count % 30 == 0) 
			{
				
				
				t1--;
				
			}
			
			
			
		}
		return t1;
		
	}
	/// <summary>
	/// Each call pins the shark at y -1.5, makes its collider a trigger, nearly removes gravity and
	/// counts timeorignal down once per 30 calls. From 12, slowing starts after about 7 steps
	/// (roughly 210 calls) and the boost ends at 0 after about 360.
	/// </summary>
	void sharkboast()
	{
		Vector3 vect = transform.position;

		vect.y=-1.5f;

		transform.position = vect;
		rigidbody2D.AddForce (Vector3.right*10);
		
		isColliderEnabled = false;
		gameObject.collider2D.isTrigger = true;
		gameObject.rigidbody2D.gravityScale = 0.005f;
		
		if (timeorignal >= 0) 
		{
			time++;
			if (time%30 == 0) 
			{
				
				timeorignal--;
				
			}
		}
		
		if (timeorignal <= 5) 
		{
			
			animator.SetTrigger("boastover");
			rigidbody2D.velocity = Vector2.zero;
			
			gameObject.rigidbody2D.gravityScale = 1f;
			
		}
		
		if(timeorignal <=0)
			
		{
			gameObject.collider2D.isTrigger = false;
			colision = false;
			
			
			animator.SetTrigger("swimming");
			isColliderEnabled = true;
			timeorignal = 15;
			boast = false;
			
		}


	}
	/// <summary>
	/// Disables collisions on every call and counts shieldtime down once per 30 calls. At 5 or
	/// below the ending animation plays, and at 0 the shield flag, power latch and collisions are
	/// restored.
	/// </summary>
	public void sharkshieldactive()
	{
		isColliderEnabled = false;
		if (shieldtime >= 0) 
		{
			counter++;
			if (counter%30 == 0) 
			{
				
				shieldtime--;
				
			}
		}
		if (shieldtime <= 5) 
		{
			animator.SetTrigger("shieldover");
		}
		if (shieldtime <= 0) 
		{
			
			animator.SetTrigger("swimming");
			shieldshark = false;
			power = false;
			isColliderEnabled = true;
			
			
		}

	}


}
