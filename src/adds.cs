using UnityEngine;

/// <summary>
/// Script of the ad banner. The sharks and two menu buttons set hidden; no ad network is here, so
/// the banner keeps the flag and nothing more.
/// </summary>
public class adds : MonoBehaviour {
	public static bool hidden = false;
}
