/*
 * Drives the player shark used when the saved selection is 1 or 0. It swims right, flaps on a
 * click or space, and dies on named obstacles. It runs boost and shield modes that static flags
 * set elsewhere start. Update calls sharkboast or sharkshieldactive every frame until their static
 * countdowns end. FixedUpdate adds score and level progress and moves the shark only while death
 * is false.
 */
using UnityEngine;

public class sharkblue : MonoBehaviour {

	/// <summary>
	/// Static and shared by this class; boost and shield turn it off so that collisions cannot set
	/// death.
	/// </summary>
	public static bool isColliderEnabled = true;
	public Vector3 gravity;
	public Vector3 velocity = Vector3.zero;
	public float flapvilocity = 1.0f;
	public float sharkspeed=3f;
	private float timeLeft = 5.0f; 
	/// <summary>
	/// Boost countdown: set to 12 by each flap outside boost and lowered by sharkboast. It stays at
	/// 0 after a boost until the next flap.
	/// </summary>
	public static int timeorignal=12;
	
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
	private levelup level;
	
	// Use this for initialization
	private void Start () {
		animator = transform.GetComponentInChildren<Animator>();
		// A missing preference reads as 0, which this shark accepts, so it is the one active when
		// nothing was saved.
		fishcontroler.isselected=PlayerPrefs.GetInt("playerselection");
		if(fishcontroler.isselected==1 || fishcontroler.isselected==0)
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
		
		// colision latches the boost, so sharkboast keeps running after boast is cleared, until it
		// resets colision itself.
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
		// Along with score, adds 0.1 level progress per step; at a 0.02 s step that is 5 per
		// second.
		levelup.addPoints(0.1f);
		
		// Speed on x is fixed each step while gravity piles up in y. With sharkspeed 3 and a 0.02
		// s step, x moves 3 * 0.02 * 7 = 0.42 per step.
		velocity.x = sharkspeed;
		velocity += gravity * Time.deltaTime;
		transform.position += velocity * Time.deltaTime * 7;
		
		// Input during boost is held in flying and spent on the first step after the boost.
		if (flying &&!colision) {
			
			flying = false;
			
			rigidbody2D.AddForce(Vector2.up*flapvilocity);
			
			timeorignal=12;	
		}
	}
	
	private void OnCollisionEnter2D ( Collision2D collision)
	{
		// Names are checked one by one, not as a chain. topborder kills without moving the shark,
		// and topborder1 only lifts it 5 units.
		if (isColliderEnabled) {
			
			Debug.Log("col");
			
			if(collision.collider.name.Equals("topborder"))
			{
				
				animator.SetTrigger("death");
				
				death = true;
				
				
				
			}
			// Hitting this border moves the shark up instead of killing it.
			if(collision.collider.name.Equals("topborder1"))
			{
				Vector3 off=transform.position;
				
				off.y=off.y+5;
				
				transform.position=off;
				
			}
			
			if(collision.collider.name.Equals("seabomb"))
			{
				
				animator.SetTrigger("bombdeath");
				
				rigidbody2D.AddForce(Vector2.up*flapvilocity);
				
				death = true;
				
			}
			
			
			if(collision.collider.name.Equals("mini"))
			{
				
				animator.SetTrigger("death");
				
			
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
				
				death = true;
			
			}
			
			
			
			if(collision.collider.name.Equals("icerocksbig"))
			{
				
				animator.SetTrigger("death");
				
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
				
				death = true;
				
			}
			
			
			
			if(collision.collider.name.Equals("enemygreatwhite"))
			{
				
				animator.SetTrigger("death");
				
				rigidbody2D.AddForce(Vector2.up*-flapvilocity);
				
				death = true;
			
			}
			
			
			if(collision.collider.name.Equals("enymysharkdanger"))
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
		
		// Any collision clears shieldshark, but power stays true, so sharkshieldactive goes on
		// counting.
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
		// Each call pins y at 0 and switches the collider to a trigger, so the collision checks
		// get no callbacks during the boost.
		Vector3 hight = transform.position;
		hight.y = 0;
		
		transform.position = hight;
		
		rigidbody2D.AddForce(Vector3.right*10);
		
		isColliderEnabled = false;
		
		gameObject.collider2D.isTrigger= true;
		
		gameObject.rigidbody2D.gravityScale = .005f;
		
		
		// time keeps its value between calls, so one drop happens every 30 calls. From 12, the
		// seventh drop reaches 5, which stops the shark and restores gravity; the twelfth reaches
		// 0 and ends the boost.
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
		// Unlike the other sharks, this one leaves timeorignal at 0 here.
		if(timeorignal<=0)
		{
			gameObject.collider2D.isTrigger = false;
			colision = false;
			animator.SetTrigger("swimming");
			isColliderEnabled = true;
			boast=false;
		}	
	}
	
	public void sharkshieldactive()
	{
		// Deaths stay blocked until shieldtime hits 0. From 15, the shield warns after ten drops
		// (about 300 calls) and ends after fifteen.
		isColliderEnabled = false;
		
		Debug.Log("shielstart");
		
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
