/*
 * Five seconds after start, turns the object once by a fixed Euler rotation.
 */
using UnityEngine;

public class GCopHeadMovement : MonoBehaviour
{
	public static bool animPlayed;
	void Start ()
	{
		Invoke ("RotateHead", 5);
	}

	void Update ()
	{

	}

	void RotateHead ()
	{
		transform.Rotate (new Vector3 (19.00242f, 327.1434f, 355));
		Debug.Log ("Calling rotation");
	}
}
