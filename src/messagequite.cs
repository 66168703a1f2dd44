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
			if (GUI.Button (new Rect (380+280,170,85,40), ""))
				isvisible = false;
			
			
		}
	}

}
