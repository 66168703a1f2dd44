using UnityEngine;

/// <summary>
/// Script on each coin. magnet sets timeorignal to 100; while it is above 0 every coin is drawn
/// toward the Player, and the shared timer drops by one every 40 frames.
/// </summary>
public class Coin : MonoBehaviour {
	public static int timeorignal = 0;
	static int time;
	static int lastframe = -1;

	// Update is called once per frame
	void Update () {
		if (timeorignal <= 0)
			return;
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (player != null)
		{
			// Closes a tenth of the gap a frame while time runs.
			transform.position += (player.transform.position - transform.position) * (5 * Time.deltaTime);
		}
		// Counted once a frame, however many coins there are.
		if (lastframe != Time.frameCount)
		{
			lastframe = Time.frameCount;
			time++;
			if (time%40 == 0)
			{
				timeorignal--;
			}
		}
	}
}
