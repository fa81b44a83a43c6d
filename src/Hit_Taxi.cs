/*
 * Ends the taxi mission: a hit blows up the vehicle, then one second later play freezes and the
 * result depends on soldier hits; the shared countdown reaching zero fails it instead.
 */
using UnityEngine;
using System.Collections;

public class Hit_Taxi : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfPanel pausePanel;
	public dfButton nextLevelButton;
	public static float timer = 50;
	public GunHanddle gunhandle;
	bool flag;
	public GameObject fire;
	public GameObject blastEffect;

	void Start ()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		Gun.hasShot = false;
	}
	void Update ()
	{
		// flag stops the failure from being shown again on later frames; the coroutine's failure
		// branch sets it too.
		if (TimePanelEvents.timer <= 0 && !flag) {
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
		// Hides every mesh under this object's parent, this one included, so the vehicle vanishes
		// behind the blast.
		foreach (Transform child in transform.parent) {
			if (child.GetComponent<MeshRenderer> ()) {
				child.GetComponent<MeshRenderer> ().enabled = false;
			}
		}
		StartCoroutine (delay ());
		
	}
	IEnumerator delay ()
	{
		yield return new WaitForSeconds (1);
		Time.timeScale = 0;
		gunhandle.Zoom ();

		// Passes only with at least two soldier hits counted; e.g. level 2 with stored progress 2
		// saves 3, while a stored 5 is left alone.
		if (Hit_Soldier.hitcounter >= 2) {
			if(PlayerPrefs.GetInt ("PlayerProgress") < (LevelButtonEvents.selectedLevel + 1))			
			{
				PlayerPrefs.SetInt("PlayerProgress",LevelButtonEvents.selectedLevel + 1);
			}
			HUDPanel.IsVisible = false;
			missionPassed.IsVisible = true;
			if(LevelButtonEvents.selectedLevel >= 4)
			{
				nextLevelButton.IsVisible = false;
			}
			Missionsmanager.missionPassed = true;
		} else {
			flag = true;
			HUDPanel.IsVisible = false;
			missionFailed.IsVisible = true;
		}
	}
}
