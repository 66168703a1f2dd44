using UnityEngine;

public class unlockgold : MonoBehaviour
{
		public static int unloker = 0;

		private GameObject playerbuntton;
		private GameObject dialog;
		private GameObject okbutton; 
		// Use this for initialization
	void Start ()
	{
		playerbuntton = GameObject.Find ("goldminebutton");
		okbutton = GameObject.Find ("ok");
		dialog = GameObject.Find ("dailogbox");
	
		unloker = PlayerPrefs.GetInt ("iceulocker");
	}

	void OnMouseDown ()
	{		
		// Buying needs at least 30000 coins; at exactly 30000 the balance drops to 0, never below.
		if (coinadditor.coins >= 30000) {
			coinadditor.coins -= 30000;
			unloker = 1;
			dangerbutton.unlock++;
			
		} else {
			messagequite.isvisible = true;
		}
	}
	
	// Update is called once per frame
	
	void Update ()
	{
		if (unloker == 1) {
			Destroy (gameObject);
			playerbuntton.SetActive (true);
		}    
	}

	void OnDestroy()
	{
		// Saves the unlock when this button is removed, which happens on the frame after a
		// purchase.
		PlayerPrefs.SetInt("iceulocker", unloker);
	}


	public static int unlocker1()
	{
		return unloker;
	}
		
}
