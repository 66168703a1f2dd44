using UnityEngine;

public partial class messagequite : MonoBehaviour {
	public static bool isvisible = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		isvisible = false;
	}
	void OnGUI()
	{
		if (isvisible ==true) 
		{
			
			GUI.Box (new Rect (380,170,400,150),"not enough coins");
			// Integer division makes this button 85 by 40, placed at the right end of the box.
			if (GUI.Button (new Rect (380+280,170,120/7*5,30/6*8), ""))
				isvisible = false;
			
			
		}
	}

}
