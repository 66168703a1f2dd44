/*
 * Runs the same purchase flow at 10000 coins, stored under "iceulocker" and revealing the "ice"
 * object. A successful purchase also reports full achievement progress.
 */
using UnityEngine;
using NativeDialogModes;

public class unlockice : MonoBehaviour {


	public static int unloker = 0;

	private GameObject playerbuntton;
    private GameObject dialog;
    private GameObject okbutton; 
    
    // Use this for initialization
	void Start () {
        playerbuntton = GameObject.Find("ice");
         okbutton = GameObject.Find("ok");
        dialog = GameObject.Find("dailogbox");
        unloker = PlayerPrefs.GetInt("iceulocker");

	}
    void OnMouseDown()
    {
		// With 9999 coins the purchase fails, and only the shared message flag is raised.
		if (coinadditor.coins >= 10000) {
			coinadditor.coins -= 10000;
			unloker = 1;
			dangerbutton.unlock++;
			// The empty callback ignores whether the report succeeded.
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (success) => { });
			

		} else {
			messagequite.isvisible = true;
		}
	}
	
	// Update is called once per frame
	
	void Update () {
		if (unloker == 1)
        {
            Destroy(gameObject);
            playerbuntton.SetActive(true);
        }    
	}

	void OnDestroy()
	{
		PlayerPrefs.SetInt("iceulocker", unloker);
	}

	public static int unlocker1()
	{
		return unloker;
	}



}
