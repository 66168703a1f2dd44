/*
 * Recycles scenery: when the topborder or back14 collider enters this trigger, that object is
 * moved ahead by six times its collider width, so a width of 10 moves it 60 units. Both must carry
 * a BoxCollider2D, since the cast throws otherwise.
 */
using System;
using UnityEngine;

public class mainlooper : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D colider)
	{
		if (colider.name.Equals("topborder"))
		{
			float width = ((BoxCollider2D)colider).size.x;
			Vector3 pos = colider.transform.position;
			pos.x += width / 2f * 12;
			colider.transform.position = pos;
		}
		if (colider.name.Equals("back14"))
		{
			float width = ((BoxCollider2D)colider).size.x;
			Vector3 pos = colider.transform.position;
			pos.x += width / 2f * 12;
			colider.transform.position = pos;
		}
	}
}
