using UnityEngine;

public class loading : MonoBehaviour {
	private int time;
	private string load = "menu1";
	private int timeorignal = 5;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = timeorignal + "";
		
		if(timeorignal > 0)
		{
		time++;
		// The countdown drops by one every 40 frames, so its pace depends on frame rate.
		if(time % 40 == 0)
		{
			timeorignal--;
		}
		
		if(timeorignal <= 0)
		{
			Application.LoadLevel(load);
				
				}
		}
		else if(timeorignal <=0)
		{
			Application.LoadLevel(1);
			Application.LoadLevel("menu");
		}
	}
}
