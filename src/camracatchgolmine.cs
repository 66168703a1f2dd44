/*
 * Follows the Player-tagged object at its starting x offset. While no shark's death flag is set,
 * it adds 0.1 gold-mine points each physics step.
 */
using UnityEngine;

public class camracatchgolmine : MonoBehaviour {
	
	private Transform sharkbl;
	
	private float ofset;
	
	// Use this for initialization
	void Start () {
		
		GameObject player;
		
		player = GameObject.FindGameObjectWithTag("Player");
		if(player == null)
		{
			Debug.LogError("player not found");
			return;
		}
		
		
		sharkbl = player.transform;
		ofset = transform.position.x - sharkbl.position.x;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	void FixedUpdate()
	{
		// Any of the five death flags stops both scoring and following. At the default 50 steps
		// per second, this adds 5 points per second.
		if (sharkblue.death == true || sharkdanger.death == true || silvershark.death == true || mixedshark.death == true || bullshark.death == true)
			return;
		goldminerun.addPoints(0.1f);



		if(sharkbl != null && sharkbl.gameObject.activeSelf)
		{
			Vector3 vect = transform.position;
			vect.x = sharkbl.position.x+ofset;
			transform.position = vect;
		}
		
		
		
		
	}
}
