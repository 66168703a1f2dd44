/*
 * Holds the chosen fish number in the static isselected field. It loads the number from
 * playerselection at start and saves it back on destroy, so the choice survives scene loads and
 * restarts. Start also looks up three shark objects by name.
 */
using UnityEngine;

public class fishcontroler : MonoBehaviour {

GameObject bullshark;
	GameObject sharkblue;
	GameObject sharkdanger;
	GameObject greatewhite;
	GameObject megalodon;
	GameObject bullchild;
	public static int isselected = 0;
	void OnDestroy()
	{
		PlayerPrefs.SetInt("playerselection",isselected);
	}
	


	// Use this for initialization
	void Start () {
	        isselected = PlayerPrefs.GetInt("playerselection");
		Debug.Log(isselected);
		bullshark = GameObject.Find ("bullshark");
		bullchild = GameObject.Find ("smbullshark");
		  sharkblue = GameObject.Find ("sharkbl");
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
			

	}
