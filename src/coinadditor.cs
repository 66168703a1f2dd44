using UnityEngine;

public class coinadditor : MonoBehaviour {
	public static int coins = 1000;
	// Use this for initialization
	void Start () {
		// Replaces the initial 1000 with the saved total, which is 0 when nothing is saved.
		coins = PlayerPrefs.GetInt ("Coinstotal");
	}
	
	// Update is called once per frame
	void Update () 
	{
		guiText.text = "Coin:"+ coins;
	}
	void OnDestroy()
	{
		// Coins are saved only here, when the object is destroyed or the scene unloads.
		PlayerPrefs.SetInt ("Coinstotal", coins);
		
	}
	public static void addPoints(int point)
	{
		coins = coins + point;
	}
}
