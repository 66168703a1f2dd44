/*
 * Tracks gold-mine distance. addPoints raises Score, moves the level-up target 200 higher whenever
 * Score passes it, and keeps the best Score. Target and best are loaded at start, saved on destroy
 * and shown each frame.
 */
using UnityEngine;

public class goldminerun : MonoBehaviour {
	public static float Score;
	private static float bestScore;
	private static float highscore = 200;
	int time;
	int timeorignal = 5;
	
	public static void addPoints(float point)
	{
		Score = Score + point;
		// The target rises only one step per call; for example, target 200 and Score 200.1 give
		// 400.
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
		PlayerPrefs.SetFloat ("goldlevelup", highscore);
		PlayerPrefs.SetFloat("goldbestlevelup",bestScore);
		
	}
	
	// Use this for initialization
	void Start () {
		
		// The target starts at 200 when nothing is saved.
		highscore = PlayerPrefs.GetFloat ("goldlevelup", 200);
		bestScore = PlayerPrefs.GetFloat ("goldbestlevelup");
		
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
