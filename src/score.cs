/*
 * Holds the static running score and high score and shows them on screen. addPoints raises the
 * high score once it is passed and copies it to menugrighscore. Start loads the high score and
 * OnDestroy saves it.
 */
using UnityEngine;

public class score : MonoBehaviour {
	public static bool triggerstays = false;
	public static int Score = 0;
	public static int highscore=0;

	private	int time;
	private int timeorignal=5;

	
	public static void addPoints(int point)
	{
		Score += point;
		if(highscore < Score) {
			highscore = Score;  }
		
		menugrighscore.highscore = highscore;
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("highscore",highscore);
	}
	void Start () {
		
		highscore = PlayerPrefs.GetInt("highscore", 0);
	}

	// Update is called once per frame
	void Update () {
		if(timeorignal>=0)
		{
			time++;
			if(time%40==0)
			{
				
				timeorignal--;
			}
		}
	
		guiText.text ="Score:"+ Score +"\nHigh Score:"+highscore;
		changincolore ();
	}
	
	void changincolore()
	{
		// Each raised flag sets green once; nothing here sets the colour back.
		if(triggerstays)
		{
			guiText.material.color = Color.green;
			triggerstays=false;
		}
	}
}
