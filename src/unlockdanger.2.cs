using UnityEngine;
using Facebook;

public class unlockdanger : MonoBehaviour {
public static int unloker=0;
	private GameObject playerbuntton;
	private GameObject dialog;
	private GameObject okbutton;

	// Use this for initialization
	void Start () {
		playerbuntton = GameObject.Find("danger");
		okbutton = GameObject.Find("ok");	
		dialog = GameObject.Find("mybox");
		
		 // A missing key reads as 0, which keeps the shark locked.
		 unloker=PlayerPrefs.GetInt("dangerunloker");
		
	}
	
	void OnMouseDown()
	{
		// Costs 10000 coins. Otherwise the mybox dialog is shown.
		if(coinadditor.coins>=10000)
		{
			coinadditor.coins=coinadditor.coins-10000;
			
			unloker=1;
			dangerbutton.unlock++;
			
			// The achievement callback ignores the result.
			Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, delegate(bool success) {
				
			});
		
		}
		else
		{
			messagequite.isvisible= true;
			dialog.SetActive (true);
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(unloker==1)
		{
			
			// Destroy is deferred to the end of the frame, so the next line still runs.
			Destroy(gameObject);
			playerbuntton.SetActive (true);
			
			
		}
	}
	void OnDestroy()
	{
		// The unlock is saved only when this object is destroyed.
		PlayerPrefs.SetInt("dangerunloker",unloker);	
	}
	
	public static int unlocker1()
	{
		return unloker;	
		
	}
	
}
