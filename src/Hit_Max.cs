using UnityEngine;

public class Hit_Max : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfTextureSprite cautionSprite;
	public GameObject fire;
	private GameObject max;
	public GameObject raggedMax;
	public static float timer = 20;

	public GunHanddle gunhandle;
	bool flag;
	public GameObject asActionCamera;
	private Transform maxTransform;	
	public static int hitcount;

	/// <summary>
	/// Clears the shared hit count each time the level starts.
	/// </summary>
	void Start()
	{
		hitcount = 0;
		if (LevelButtonEvents.selectedLevel == 3) {
			cautionSprite.IsVisible = true;
		}
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
	}
	void Update ()
	{
		// The flag makes the timeout branch fire once; without it Zoom would toggle on every frame
		// after the timer runs out.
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
		// The static count is shared with Hit_Max1 and persists across scene loads unless it is
		// reset.
		hitcount++;

		Destroy (gameObject,1);
		gameObject.SetActive (false);
		// The pass needs two hits, from this class or Hit_Max1 together.
		if (hitcount > 1) {

					// Progress only ever rises: replaying an earlier level never lowers the stored
					// value.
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
