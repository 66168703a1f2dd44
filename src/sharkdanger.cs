/*
 * Drives the player shark used when the saved selection is 2. It swims right, flaps on a click or
 * space, and dies on named obstacles. It also collects coins and runs boost and shield modes that
 * static flags set elsewhere start. Update calls sharkboast or sharkshieldactive every frame until
 * their countdowns end. FixedUpdate moves and scores only while death is false.
 */
using UnityEngine;

public class sharkdanger : MonoBehaviour {

	/// <summary>
	/// Static flag shared by this class; while false, collisions cannot set death.
	/// </summary>
	public static bool isColliderEnabled = true;
	public Vector3 gravity;
	public Vector3 velocity = Vector3.zero;
	public float flapvilocity = 1.0f;
	public float sharkspeed=5.0f;
	private float timeLeft = 5.0f; 
	/// <summary>
	/// Boost countdown: set to 12 by each flap outside boost, lowered by sharkboast, and set to 15
	/// when a boost ends.
	/// </summary>
	public static int timeorignal=12;
	public static int coinhit;
	
	public static bool boast;
	public static int shieldtime = 15;
	public static bool shieldshark;
	
	private Animator animator;
	private Animator explosion;
	private bool power=false;
	private bool  flying = false;
	private bool  colision=false;
	public static bool death=false;
	private int counter=0;
	private int time;
	
	// Use this for initialization
	private void Start () {
		animator = transform.GetComponentInChildren<Animator>();
		// A missing preference reads as 0, so this shark deactivates unless 2 was saved.
		fishcontroler.isselected=PlayerPrefs.GetInt("playerselection");
		if(fishcontroler.isselected==2)
		{
			gameObject.SetActive(true);	
		}
		else
			gameObject.SetActive(false);
	}
	
	private void Update()
	{	
		if (Input.GetMouseButtonDown (0)||Input.GetKeyDown("space")) {	
				
				flying = true;
		}
		
		// colision latches the boost so that sharkboast runs every frame until it clears colision.
		if (boast)
		{
			colision = true;
			animator.SetTrigger("boastshark");
		}
		else
			animator.SetTrigger ("swimming");
			
		if(colision)
		{
			sharkboast();			
		}
		
		if (shieldshark) 
		{
			animator.SetTrigger ("shieldpower");
			power = true;
		}
		
		if (power) 
		{
			sharkshieldactive ();
		}	
	}
	
	private void  FixedUpdate ()
	{
		if (death) {
			adds.hidden=true;	
		}
		if (death) {
			return;	
		}
		
		score.addPoints(1);
		
		
		// x speed is reset every step while gravity adds up in y. With sharkspeed 5 and a 0.02 s
		// step, x moves 0.7 per step.
		velocity.x = sharkspeed;
		velocity += gravity * Time.deltaTime;
		transform.position += velocity * Time.deltaTime * 7;
		
		if (flying &&!colision) {
			
			flying = false;
			
			rigidbody2D.AddForce(Vector2.up*flapvilocity);
			
			timeorignal=12;
			
			
		}
	}
	
	private void OnCollisionEnter2D ( Collision2D collision)
	{
		// Each name is tested on its own. coin only counts up coinhit; every other listed name
		// sets death.
		if (isColliderEnabled) {
			
			if(collision.collider.name.Equals("topborder"))
			{
				
				animator.SetTrigger("death");
				
				death = true;
				
				// death is set first, so the static flag stays true after the object is gone.
				Destroy(gameObject);
					
					
				
			}
			
			if(collision.collider.name.Equals("seabomb"))
			{
				animator.SetTrigger("bombdeath");
				
				rigidbody2D.AddForce(Vector2.up*flapvilocity);
				
				death = true;
				
			}
			
			
			if(collision.collider.name.Equals("icerocksbig"))
			{
				
				animator.SetTrigger("death");
				
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
				
				death = true;
				
			}
			
			
			if(collision.collider.name.Equals("mini"))
			{
				
				animator.SetTrigger("death");
					
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
					
				death = true;
			
			}
			
			
			
			
			if(collision.collider.name.Equals("coin"))
			{
				Debug.Log("coin hit");
				coinhit++;
			}
			
			
			if(collision.collider.name.Equals("enemygreatwhite"))
			{
					animator.SetTrigger("death");
					
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
					
				death = true;
			
			}
			
			
			if(collision.collider.name.Equals("enemybullshark"))
			{
					animator.SetTrigger("death");
					
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
					
				death = true;
				
			}
			
			
			if(collision.collider.name.Equals("enemymegladon"))
			{
					animator.SetTrigger("death");
					
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
					
				death = true;
				
			}
		}
		
		// Any collision clears shieldshark, but power keeps the shield countdown going.
		if (shieldshark) 
		{
			shieldshark =false;
			animator.SetTrigger("swimming");
		}
		
		
	}
	
	private int timeplayer(int t1)
	{
		int counter = 0;
		if(t1>=0)
		{
			counter++;
		
			if(counter%30==0)
			{
				t1--;
			
			}
		}
		return t1;
	}
	
	private void sharkboast()
	{
		// Each boost call pins y at 2 and turns the collider both off and into a trigger, so no
		// collisions reach this shark.
		Vector3 hight = transform.position;
		hight.y = 2;
		
		transform.position = hight;
		
		rigidbody2D.AddForce(Vector3.right*10);
		
		isColliderEnabled = false;
		
		gameObject.collider2D.enabled = false;
		
		gameObject.collider2D.isTrigger= true;
		
		gameObject.rigidbody2D.gravityScale = .005f;
		
		
		// time persists, so timeorignal drops every 30 calls. From 12, seven drops reach 5, which
		// zeroes the velocity and restores gravity; twelve drops reach 0.
		if(timeorignal>=0)
		{
			time++;
			if(time%30==0)
			{
				
				timeorignal--;
			}
		}
		if(timeorignal<=5)
		{
			animator.SetTrigger("boastover");
			rigidbody2D.velocity = Vector2.zero;
			gameObject.rigidbody2D.gravityScale = 1;
			
		}
		// The collider is switched back on before isTrigger is cleared, so physical contacts
		// resume together with death checks.
		if(timeorignal<=0)
		{
			gameObject.collider2D.enabled = true;
			
			gameObject.collider2D.isTrigger = false;
			
			colision = false;
			
			animator.SetTrigger("swimming");
			
			isColliderEnabled = true;
			
			timeorignal=15;
			
			boast=false;
		}	
	}
	
	public void sharkshieldactive()
	{
		// Deaths stay blocked for the whole countdown. From 15, ten drops (about 300 calls) start
		// shieldover, and zero ends the shield.
		isColliderEnabled = false;
		if(shieldtime>=0)
		{
			counter++;
			if(counter%30==0)
			{
				
				shieldtime--;
			}
		}
		if(shieldtime<=5)
		{
			animator.SetTrigger("shieldover");
		}
		if(shieldtime<=0)
		{
			
			animator.SetTrigger("swimming");
			shieldshark=false;
			power=false;
			isColliderEnabled = true;
		}	
	}
}
