/*
 * Holds the shared missionPassed flag; holding Delete wipes every PlayerPrefs key, saved progress
 * included.
 */
using UnityEngine;

public class Missionsmanager : MonoBehaviour
{
	public static bool missionPassed = false;
	// Use this for initialization
	void Start ()
	{
	
	}

	void Update ()
	{
		if (Input.GetKey (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log("Keys deleted");
		}
	}
}
