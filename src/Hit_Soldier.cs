using UnityEngine;

public class Hit_Soldier : AS_BulletHiter
{
	public dfPanel Passed;
	public dfPanel Failed;
	public dfPanel HUDPanel;
	public GameObject fire;
	private GameObject bald;
	public GameObject raggedSoldier;
	bool flag;
	public GunHanddle gunhandle;
	float timer;

	private Transform maxTransform;

	/// <summary>
	/// The static counter is shared with Hit_Soldier1 and read by Hit_Taxi; a value of two or more
	/// lets the taxi hit pass.
	/// </summary>
	public static int hitcounter = 0;

	void Start ()
	{
		Gun.hasShot = false;
		Time.timeScale = 1;
	}
	void Update ()
	{
		// Holding Delete wipes all PlayerPrefs, saved progress included, on every frame that the
		// key is down.
		if (Input.GetKey (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log ("Deleted");
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		// Counting before base.OnHit means the hit is recorded even if the base call throws.
		hitcounter++;
		base.OnHit (hit, bullet);

		Destroy (gameObject.GetComponent<BoxCollider> ());
		GameObject ragged = Instantiate (raggedSoldier, transform.position, transform.rotation) as GameObject;
		CopyTransformsRecurse (transform, ragged);
		Destroy (gameObject, 1);
		gameObject.SetActive (false);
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
