/*
 * Unlocks the great white for 20000 coins. With enough coins, a click deducts them, sets the flag
 * and reports an achievement; otherwise it raises the not-enough-coins message. Update then swaps
 * this object for the great white button.
 */
using UnityEngine;

using UnityEngine.SocialPlatforms;

public class greatwhiteunlock : MonoBehaviour 
{


	public static bool isvisible = false ;
	GameObject playerbuntton;
	public static  int  unloker;
	GameObject dialog;
	GameObject okbutton;

	void Start () 
	{
		playerbuntton = GameObject.Find("greatewhitebutton");
		unloker = PlayerPrefs.GetInt("greateunloker");
	}
	
	void OnMouseDown()
	{
		// A balance of exactly 20000 is refused, while 20001 leaves 1.
		if (coinadditor.coins > 20000) 
		{
			coinadditor.coins = coinadditor.coins - 20000;
			unloker = 1;
			dangerbutton.unlock++;
			
			Social.ReportProgress("ACHIEVEMENT_ID_GREATWHITE",100, (bool success) => {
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
		PlayerPrefs.SetInt("greateunloker", unloker);
	}
	public static int unlocker1()
	{
		
		return unloker;
	}
}
