/*
 * Follows the Player-tagged object at its starting x offset and adds 0.1 hunt points per physics
 * step until a shark's death flag is set.
 */
using UnityEngine;

public class camracatchhunt : MonoBehaviour {
	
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
	
	void FixedUpdate()
	{
		// Only these four death flags stop scoring and following; bullshark.death is not checked
		// here.
		if (sharkblue.death == true || sharkdanger.death == true || silvershark.death == true || mixedshark.death == true)
						return;
		huntlevelup.addPoints (0.1f);
		if(sharkbl != null && sharkbl.gameObject.activeSelf)
		{
			Vector3 vect = transform.position;
			vect.x = sharkbl.position.x+ofset;
			transform.position = vect;
		}
		
		
		
		
	}
}
