/*
 * Second vehicle of the Hit_Volvo mission: a hit blows it up and adds to Hit_Volvo's count, and
 * the second hit across both vehicles saves progress and shows the passed panel after a second.
 */
using UnityEngine;
using System.Collections;

public class Hit_Volvo1 : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public GameObject blastEffect;
	public float timer;
	public GunHanddle gunhandle;
	bool flag;
	public GameObject asActionCamera;
	void Start ()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
	}
	/// <summary>
	/// No timeout here; the 55-second failure check runs in Hit_Volvo.Update.
	/// </summary>
	void Update ()
	{

	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		base.OnHit (hit, bullet);
		GameObject blast = Instantiate (blastEffect, hit.point, Quaternion.identity) as GameObject;
		blast.transform.parent = null;
		foreach (Transform child in transform.parent) {
			if (child.GetComponent<MeshRenderer> ()) {
				child.GetComponent<MeshRenderer>().enabled = false;
			}
		}
		Destroy (gameObject.GetComponent<Collider> ());
		// Counting goes into Hit_Volvo.hitcount so that hits on both vehicles are added together.
		Hit_Volvo.hitcount++;
		// The count is reset in Hit_Volvo.Start, not here; e.g. one hit on each vehicle makes it 2
		// and passes.
		if (Hit_Volvo.hitcount > 1) {
			if(PlayerPrefs.GetInt ("PlayerProgress") < (LevelButtonEvents.selectedLevel + 1))			
			{
				PlayerPrefs.SetInt("PlayerProgress",LevelButtonEvents.selectedLevel + 1);
			}
			StartCoroutine (delay ());

		}
	}
		IEnumerator delay ()
	{
		yield return new WaitForSeconds (1);
		Time.timeScale = 0;
		gunhandle.Zoom ();
		HUDPanel.IsVisible = false;
		missionPassed.IsVisible = true;
		Missionsmanager.missionPassed = true;
	}
}
