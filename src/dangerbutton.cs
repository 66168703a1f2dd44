/*
 * Shows this button only while unlockdanger reports the danger shark as unlocked, checked each
 * physics step. A click selects fish 2, saves it and loads level selection.
 */
using UnityEngine;

public class dangerbutton : MonoBehaviour {
	public static int unlock = 0;
	



	void FixedUpdate()
	{
		if (unlockdanger.unloker == 0)
		{
			gameObject.SetActive(false);
			
		}
		
		if (unlockdanger.unloker == 1) {
			gameObject.SetActive(true);}
		
	}

	void OnMouseDown()
	{
		fishcontroler.isselected = 2;
		PlayerPrefs.SetInt("playerselection", fishcontroler.isselected);
		Application.LoadLevel ("LevelSelection1");
		
	}

}
