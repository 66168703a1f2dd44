/*
 * Unlocks the gold option for 15000 coins and reports an achievement, or raises the
 * not-enough-coins message. Update swaps this object for the gold button, and the flag is saved
 * under unlockgold on destroy.
 */
using UnityEngine;

using UnityEngine.SocialPlatforms;


public class unlockgold : MonoBehaviour {
	
	
	public static bool isvisible = false ;
	GameObject playerbuntton;
	public static  int  unloker;
	GameObject dialog;
	GameObject okbutton;
	
	void Start () {
		playerbuntton = GameObject.Find("goldbutton");
		okbutton = GameObject.Find ("ok");
		dialog = GameObject.Find ("dailogbox");
		unloker = PlayerPrefs.GetInt("unlockgold");
	}
	
	void OnMouseDown()
	{
		// More than 15000 coins is needed; for example, 15001 leaves 1.
		if (coinadditor.coins > 15000) 
		{
			coinadditor.coins = coinadditor.coins - 15000;
			unloker = 1;
			dangerbutton.unlock++;
			Social.ReportProgress("ACHIEVEMENT_ID_GOLD",100, (bool success) => {
			});
		}
		else 
		{
			messagequite.isvisible = true;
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
		PlayerPrefs.SetInt("unlockgold", unloker);
	}
	public static int unlocker1()
	{
		
		return unloker;
	}
}
