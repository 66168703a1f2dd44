/*
 * Reads the saved shark-run unlock flag at start and, once it is 1, destroys this object and shows
 * smallshark. The flag is public static, so setting it anywhere triggers the swap on the next
 * frame and saves it on destroy.
 */
using UnityEngine;

using UnityEngine.SocialPlatforms;

public class unlockrun : MonoBehaviour {

	GameObject playerbuntton;
	public static int unloker;
	// Use this for initialization
	void Start () 
	{
		playerbuntton = GameObject.Find ("smallshark");
		unloker = PlayerPrefs.GetInt("unlocksharkrun");

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (unloker == 1) 
		{
			Destroy (gameObject);
			playerbuntton.SetActive(true);
		}
	
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("unlocksharkrun", unloker);
	}
	public static int unlocker1()
	{

		return unloker;
	}
}
