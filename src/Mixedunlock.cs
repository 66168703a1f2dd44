/*
 * Spends coins to unlock a shark. A click either takes coins and sets the unlock flag, or raises
 * the shared not-enough-coins message. Update then removes this object and shows the mixed button.
 */
using UnityEngine;



public class Mixedunlock : MonoBehaviour {
	
	
	public static bool isvisible = false ;
	GameObject playerbuntton;
	public static  int  unloker;
	GameObject dialog;
	GameObject okbutton;
	
	void Start () {
		playerbuntton = GameObject.Find("mixedbutton");
		unloker = PlayerPrefs.GetInt("silverunlock");
	}
	
	void OnMouseDown()
	{
		// More than 30000 coins is required but only 20000 is taken, so 30001 leaves 10001 and
		// 30000 is refused.
		if (coinadditor.coins > 30000) 
		{
			coinadditor.coins = coinadditor.coins - 20000;
			unloker = 1;
			dangerbutton.unlock++;
			
			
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
		PlayerPrefs.SetInt("silverunlock", unloker);
	}
	public static int unlocker1()
	{
		
		return unloker;
	}
}
