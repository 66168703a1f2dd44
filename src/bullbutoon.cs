using UnityEngine;

public class bullbutoon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		// 3 selects the bull shark; bullshark.Start keeps itself active only for this value.
		fishcontroler.isselected = 3;
		
		Application.LoadLevel ("sharkrun");
		
	}
}
