/*
 * On click, loads sharkrun1 and resets the shared score and five static death flags.
 */
using UnityEngine;

public class menuplay : MonoBehaviour {

	string load = "sharkrun1";
	void OnMouseDown(){
	
		Application.LoadLevel(load);
		score.Score = 0;
		 sharkblue.death = false;
		sharkdanger.death = false;
		bullshark.death = false;
		mixedshark.death = false;
		silvershark.death = false;
	
	}

}
