/*
 * Keeps the camera at a fixed horizontal distance from the object tagged Player, measured once at
 * start. If no player is found, it logs an error and never moves.
 */
using UnityEngine;

public class cameracatchshark : MonoBehaviour {
	
	private Transform sharkbl;
 
	private float ofset;
	
	const string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
	const string INTERSTITIAL_ID = "YOUR_INTERSTITIAL_ID";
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
		if(sharkbl != null && sharkbl.gameObject.activeSelf)
		{
			Vector3 vect = transform.position;
			vect.x = sharkbl.position.x+ofset;
			transform.position = vect;
		}
		
	}
}
