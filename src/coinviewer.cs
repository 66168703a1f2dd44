using UnityEngine;

public class coinviewer : MonoBehaviour {
	public static int total = 0;
	// Use this for initialization
	void Start () {
		// Takes the saved total that coinadditor keeps, so a scene load does not add it again.
		total = PlayerPrefs.GetInt("Coinstotal");
	}
	
	// Update is called once per frame
	void Update () 
	{
		guiText.text = "Coin:"+ total;
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("Coinstotal", total);
	}
}
