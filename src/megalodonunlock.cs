/*
 * On click, buys an unlock for more than 30000 coins or sets messagequite.isvisible when short;
 * once unlocked, it removes itself, activates magalodonbutton and saves the flag under
 * dangerunloker.
 */
using UnityEngine;

public class megalodonunlock : MonoBehaviour {

	public static int unloker = 0;
	private GameObject playerbuntton;

	// Use this for initialization
	void Start () {
		playerbuntton = GameObject.Find("magalodonbutton");
		
		unloker = PlayerPrefs.GetInt("dangerunloker");
	}
	
	void OnMouseDown(){
		// The comparison is strict, so exactly 30000 coins is not enough.
		if(coinadditor.coins>30000)
		{
			coinadditor.coins -=30000;
			unloker = 1;
			dangerbutton.unlock+=1;
			
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER",100,(bool success) =>{});
		}
		else
		{
		messagequite.isvisible = true;
		}
	}
	void Update () {
		if(unloker == 1)
		{
			Object.Destroy(gameObject);
			playerbuntton.SetActive(true);
		}
	
	}
	void OnDestroy()
	{
		PlayerPrefs.SetInt("dangerunloker", unloker);
	}
	public static int unlocker1()
	{
	
		return unloker;
	}
}
