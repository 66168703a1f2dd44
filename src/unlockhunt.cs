/*
 * Sells a locked item for 20000 coins and keeps the result in PlayerPrefs under "huntulocker".
 * Once the unlock flag is 1, the object removes itself and shows the "huntbutton" object.
 */
using UnityEngine;

public class unlockhunt : MonoBehaviour {

	public static int unloker = 0;
	private GameObject playerbuntton;
    private GameObject dialog;
    private GameObject okbutton; 
    
    // Use this for initialization
	void Start () {
        playerbuntton = GameObject.Find("huntbutton");
         okbutton = GameObject.Find("ok");
        dialog = GameObject.Find("dailogbox");
        
        // A missing key reads as 0, so the item starts locked.
        unloker = PlayerPrefs.GetInt("huntulocker");
     
	}
    void OnMouseDown()
    {
		if (coinadditor.coins >= 20000) {
			coinadditor.coins -= 20000;
			unloker = 1;
			dangerbutton.unlock++;
			

		} else {
			messagequite.isvisible = true;
		}
	}

	// Update is called once per frame
	
	void Update () {
		// Destroy only takes effect at the end of the frame, so the SetActive call below still
		// runs.
		if (unloker == 1)
        {
            Destroy(gameObject);
            playerbuntton.SetActive(true);
        }    
	}

	void OnDestroy()
	{
		PlayerPrefs.SetInt("huntulocker", unloker);
	}

	public static int unlocker1()
	{
		return unloker;
	}

}
