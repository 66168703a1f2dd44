using UnityEngine;

public class levelup : MonoBehaviour {
	public static float Score;
	private static float bestScore;
	private static float highscore = 200;
	int time;
	int timeorignal = 5;
	
	/// <summary>
	/// When Score passes the target, the target rises by 200. At target 200, a score of 200.1 moves
	/// it to 400.
	/// </summary>
	public static void addPoints(float point)
	{
		Score = Score + point;
		if (highscore < Score) 
		{
			highscore = highscore + 200;
		}
		if (bestScore < Score) {
			bestScore = Score;
		}
		
	}
	void OnDestroy()
	{
		// Uses the same keys as sharkrun, so both share one saved target and best.
		PlayerPrefs.SetFloat ("levelup", highscore);
		PlayerPrefs.SetFloat("bestlevelup",bestScore);
		
	}
	
	// Use this for initialization
	void Start () {
		
		highscore = PlayerPrefs.GetFloat ("levelup", 200);
		bestScore = PlayerPrefs.GetFloat ("bestlevelup");
		
	}
	
	
	void Update () 
	{
		
		
		if (timeorignal >= 0) 
		{
			time++;
			if (time%40 == 0) 
			{
				
				timeorignal--;
				
			}
		}
		
		guiText.text = "Level UP: ("+(int)Score +"/"+ (int)highscore+") m\nBest:"+(int)bestScore; 
	}
}
