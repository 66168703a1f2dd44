using UnityEngine;

public class coinviewer : MonoBehaviour {
	public static int total = 0;
	// Use this for initialization
	void Start () {
		// total is static and keeps its value across scene loads, so each Start adds the saved
		// value again.
		total = total + PlayerPrefs.GetInt("cointotal");
	}
	
	// Update is called once per frame
	void Update () 
	{
		guiText.text = "Coin:"+ total;
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("cointotal", total);
	}
}
