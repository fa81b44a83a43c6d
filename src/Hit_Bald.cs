/*
 * Handles a bullet hitting this target: it is replaced by a matching ragdoll, time is frozen, the
 * passed panel is shown and level progress is saved. Each frame it also checks the shared
 * countdown and, once it reaches zero, freezes time and shows the failed panel. A private flag
 * makes the timeout branch run once and blocks it after a hit.
 */
using UnityEngine;

public class Hit_Bald : AS_BulletHiter
{
	public dfPanel Passed;
	public dfPanel Failed;
	public dfPanel HUDPanel;
	public GameObject fire;
	private GameObject bald;
	public GameObject raggedBald;
	private bool flag = false;
	public GunHanddle gunhandle;
	public GameObject asActionCamera;
	public static float timer = 30.0f;
	private Transform maxTransform;

	private void Start()
	{
		if(GoogleAnalytics.instance)
			GoogleAnalytics.instance.LogScreen("Main Menu");

		// Sets Time.timeScale to 1 without checking it, because both outcomes leave it at 0.
		Time.timeScale=1;
	}

	private void Update()
	{
		// The check is <= rather than ==, so a countdown that skips past zero still ends the
		// mission.
		if(TimePanelEvents.timer <= 0 && !flag)
		{			
			flag = true;
			HUDPanel.IsVisible = false;
			gunhandle.Zoom();
			Time.timeScale = 0;
			Failed.IsVisible = true;
		}

		if(Input.GetKey(KeyCode.Delete))
		{
			PlayerPrefs.DeleteAll();
			Debug.Log("Deleted");
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		
		base.OnHit (hit, bullet);
		Destroy(this.gameObject.GetComponent<BoxCollider>());
		
		GameObject ragged = Instantiate(raggedBald,transform.position,transform.rotation)as GameObject;
		// Copies the body's pose onto the ragdoll's same-named bones, recursively, before it is
		// shown.
		CopyTransformsRecurse(transform,ragged);

		HUDPanel.IsVisible = false;
		gunhandle.Zoom();
		Time.timeScale = 0;
		Passed.IsVisible = true;
		Missionsmanager.missionPassed = true;
		// The same rise-only update as the other target: with selectedLevel 2, a stored 1 becomes
		// 3 and a stored 4 stays.
		if(PlayerPrefs.GetInt("PlayerProgress")<LevelButtonEvents.selectedLevel+1)
		{
			PlayerPrefs.SetInt("PlayerProgress",LevelButtonEvents.selectedLevel+1);
		}
		
		flag = true;
		Destroy(this.gameObject,1f);
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Each ragdoll child is matched by name only among src's direct children. Unmatched branches
	/// are skipped along with their descendants.
	/// </summary>
	public static void CopyTransformsRecurse (Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		foreach (Transform child in dst.transform)
		{
			var curSrc = src.Find(child.name);
			if (curSrc)
			{
				CopyTransformsRecurse (curSrc, child.gameObject);
			}
		}
	}
}
