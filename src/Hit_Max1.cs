using UnityEngine;

public class Hit_Max1 : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfTextureSprite cautionSprite;
	public GameObject fire;
	private GameObject max;
	public GameObject raggedMax;
	public float timer;

	public GunHanddle gunhandle;
	bool flag;
	public GameObject asActionCamera;

	private Transform maxTransform;	
	public static int hitcount = 0;

	void Start()
	{
		if (LevelButtonEvents.selectedLevel == 3) {
			cautionSprite.IsVisible = true;
		}
	}
	void Update ()
	{
		// Fails once the shared countdown reaches zero, as Hit_Max does.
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

		Destroy (gameObject.GetComponent<BoxCollider> ());
		Destroy (gameObject.GetComponent<SphereCollider> ());
		GameObject ragged = Instantiate (raggedMax, transform.position, transform.rotation) as GameObject;
		CopyTransformsRecurse (transform, ragged);
		// This counts into Hit_Max.hitcount so that both Max variants in a scene add toward the
		// same two-hit pass.
		Hit_Max.hitcount++;
		Destroy (gameObject,1);
		gameObject.SetActive (false);
		
		// The second hit from either class passes the mission, as in Hit_Max.
		if (Hit_Max.hitcount > 1) {
			// Stores the next level index as unlocked, never lowering a higher saved value.
			if(PlayerPrefs.GetInt ("PlayerProgress") < (LevelButtonEvents.selectedLevel + 1))			
			{
				PlayerPrefs.SetInt("PlayerProgress",LevelButtonEvents.selectedLevel + 1);
			}
			Time.timeScale = 0;
			gunhandle.Zoom ();
			HUDPanel.IsVisible = false;
			missionPassed.IsVisible = true;
			Missionsmanager.missionPassed = true;
				}
		
	}
	
	public static void CopyTransformsRecurse (Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		// For every Transform in dst hierarchy (note: foreach works with 
		// Unity's Transform).
		foreach (Transform child in dst.transform) {
			// Search for src children with the same dst child name.
			Transform curSrc = src.Find (child.name);
			// If curSrc is null it means src and dst hierarchies do not match,
			// so either copy error or not the same source/destination model.
			if (curSrc) {
				CopyTransformsRecurse (curSrc, child.gameObject);
			}
		}
	}	
}
