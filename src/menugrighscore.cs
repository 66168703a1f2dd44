using UnityEngine;

public class menugrighscore : MonoBehaviour {

	public static int highscore = 0;

	// Use this for initialization
	void Start () {
	highscore = PlayerPrefs.GetInt("highscore", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Redrawn every frame so changes to the static highscore show at once.
		guiText.text = "High Score:" +highscore;
	}
}
