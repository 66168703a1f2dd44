using UnityEngine;

public class sharkrun : MonoBehaviour {
	public static float Score;
	static float bestScore;
	int time;
	int timeorignal = 5;
	static float highscore = 200;
	public static void addPoints (float point){
		Score += point;
		// Target grows by 200 once per call, so one large gain can leave Score still above it.
		if ( highscore < Score){
			highscore += 200;
		}
		if ( bestScore < Score){
			bestScore = Score;
		}
	}

	/// <summary>
	/// Saved only when this object is destroyed, so values from a session that ends without
	/// destruction are lost.
	/// </summary>
	void OnDestroy(){
		PlayerPrefs.SetFloat ("levelup", highscore);
		PlayerPrefs.SetFloat ("bestlevelup", bestScore);
	}
	// Use this for initialization
	void Start () {
		// The target starts at 200 when nothing is saved.
		highscore = PlayerPrefs.GetFloat ("levelup", 200);
		bestScore = PlayerPrefs.GetFloat ("bestlevelup");

	}
	
	// Update is called once per frame
	void Update () {
		if (timeorignal >= 0) {
			time++;
			if (time%40==0){
				timeorignal--;
			}
		}

				

		guiText.text = "Level UP: ("+(int)Score+"/"+(int)highscore+
			") m\nBest:"+(int)bestScore;	
	}
}
