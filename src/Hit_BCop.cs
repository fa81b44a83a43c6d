/*
 * Handles a bullet hitting this target: it is replaced by a ragdoll in the same pose, level
 * progress is saved, time is frozen and the mission-passed panel is shown. Each frame it also
 * checks the shared countdown in TimePanelEvents, and when that reaches zero it freezes time and
 * shows mission-failed instead. Whichever outcome comes first sets flag, so the timeout branch
 * cannot fire afterwards.
 */
using UnityEngine;

public class Hit_BCop : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfPanel pausePanel;
	public GameObject fire;
	private GameObject max;
	public GameObject raggedBCop;
	public GunHanddle gunhandle;
	public GameObject asActionCamera;
	public static float timer = 25.0f;
	public bool flag= false;
	private Transform maxTransform;

	private void Start()
	{
		// Both outcomes leave the global Time.timeScale at 0, so the scene would otherwise start
		// frozen.
		if(Time.timeScale == 0)
		{
			Time.timeScale = 1;
		}
	}

	private void Update()
	{
		if(TimePanelEvents.timer <= 0 && !flag)
		{			
			flag=true;
			gunhandle.Zoom();
			Time.timeScale = 0;
			HUDPanel.IsVisible = false;
			missionFailed.IsVisible = true;
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		
		base.OnHit (hit, bullet);
		// Removes the collider so later raycasts no longer register on this body.
		Destroy(this.gameObject.GetComponent<BoxCollider>());
		
		GameObject ragged = Instantiate(raggedBCop,transform.position,transform.rotation)as GameObject;
		// Moves the new ragdoll and its matching bones onto the live pose, so it falls from where
		// the body stood.
		CopyTransformsRecurse(transform,ragged);
		
		// The unlock level only rises: with selectedLevel = 3, a stored 5 stays and a stored 2
		// becomes 4.
		if(PlayerPrefs.GetInt("PlayerProgress") < LevelButtonEvents.selectedLevel +1)
		{
			PlayerPrefs.SetInt("PlayerProgress",LevelButtonEvents.selectedLevel+1);
		}
        Time.timeScale = 0;
		gunhandle.Zoom();
		missionPassed.IsVisible = true;
		HUDPanel.IsVisible = false;
		Missionsmanager.missionPassed = true;
		flag = true;
		Destroy(this.gameObject,0.2f);
		this.gameObject.SetActive(false);
	}
	/// <summary>
	/// Copies world position and rotation, then recurses into each child of dst that has a
	/// same-named direct child under src. Children without a match keep their prefab pose.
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
