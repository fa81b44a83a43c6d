/*
 * Runs a two-vehicle mission: hits here and in Hit_Volvo1 add into one static count, the second
 * hit saves progress and shows the passed panel a second later, and 55 seconds of scaled play time
 * without that fails it.
 */
using UnityEngine;
using System.Collections;

public class Hit_Volvo : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public GameObject blastEffect;
	public float timer;
	public GunHanddle gunhandle;
	bool flag;
	public static int hitcount = 0;
	public GameObject asActionCamera;

	void Start ()
	{
		// Reset here because the field is static and otherwise keeps its value from a previous
		// play of the level.
		hitcount = 0;
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
	}
	void Update ()
	{
		timer += Time.deltaTime;
		if (timer >= 55 && !flag) {
			flag = true;
			HUDPanel.IsVisible = false;
			gunhandle.Zoom ();
			Time.timeScale = 0;
			missionFailed.IsVisible = true;
		}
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
		// Removing the collider keeps further bullets on this vehicle from counting again.
		Destroy (gameObject.GetComponent<Collider> ());
		hitcount++;
		if (hitcount >1) {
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
