/*
 * Unlocks the danger shark for 5000 coins and reports an achievement. Without enough coins, it
 * raises the message and shows the mybox dialog. dangerbutton reads this flag, and Update swaps
 * this object for the red button.
 */
using UnityEngine;

using UnityEngine.SocialPlatforms;


public class unlockdanger : MonoBehaviour 
{


	public static bool isvisible = false ;
	GameObject playerbuntton;
	public static  int  unloker;
	GameObject dialog;
	GameObject okbutton;

	void Start () 
	{
		playerbuntton = GameObject.Find("redbutton");
		okbutton = GameObject.Find("ok");
		// GameObject.Find returns only active objects, so mybox must be active at start for the
		// dialog to appear later.
		dialog = GameObject.Find("mybox");
		unloker = PlayerPrefs.GetInt("unlockdanger");
	}
	
	void OnMouseDown()
	{
		if (coinadditor.coins > 5000) 
		{
			coinadditor.coins = coinadditor.coins - 5000;
			unloker = 1;
			dangerbutton.unlock++;
			Social.ReportProgress("ACHIEVEMENT_ID_DANGER",100, (bool success) => {
			});
		}
		else 
		{
			messagequite.isvisible = true;
			dialog.SetActive (true);
		}
	}

	void Update()
	{
		if (unloker == 1) 
		{
			Destroy (gameObject);
			playerbuntton.SetActive(true);
		}
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("unlockdanger", unloker);
	}
	public static int unlocker1()
	{

		return unloker;
	}
}
