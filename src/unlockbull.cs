/*
 * Unlocks the bull shark for 2000 coins and starts Google Play Games sign-in on Awake. A click
 * with enough coins deducts them, sets the flag and reports an achievement only if the user is
 * signed in; otherwise it raises the not-enough-coins message. Update then shows liftbutton and
 * destroys this object, which saves the flag.
 */
using UnityEngine;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class unlockbull : MonoBehaviour {

	GameObject playerbuntton;
	public static int unloker;
	void Awake () 
	{
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();

		// Sign-in finishes asynchronously in ProcessAuthentication, which only logs a failure.
		Social.localUser.Authenticate (ProcessAuthentication);
	}
	internal void ProcessAuthentication(bool success)
	{
		if (success) {
		} else {
			Debug.Log ("  not sucesfull.....");
			
		}
	}
	void Start () 
	{
		playerbuntton = GameObject.Find ("liftbutton");
		unloker = PlayerPrefs.GetInt("unlockbull");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (unloker == 1) 
		{
			playerbuntton.SetActive(true);
			
			
			
			
			Destroy (gameObject);
		}
		
	}
	void OnMouseDown()
	{
		if (coinadditor.coins > 2000) 
		{
			coinadditor.coins = coinadditor.coins - 2000;
			unloker = 1;
			dangerbutton.unlock++;
			Debug.Log ("  ISPlayerLoggedIn  "+Social.localUser.authenticated);
			
			if (Social.localUser.authenticated == true) {
				Social.ReportProgress("ACHIEVEMENT_ID_BULL", 100.0f, (bool success) => {
					
				});

			}

		}
		else 
		{
			messagequite.isvisible = true;
		}
	}
	
	void OnDestroy()
	{
		PlayerPrefs.SetInt("unlockbull", unloker);
	}
	public static int unlocker1()
	{
		
		return unloker;
	}
}
