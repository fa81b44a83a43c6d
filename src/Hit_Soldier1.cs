using UnityEngine;

public class Hit_Soldier1 : AS_BulletHiter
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

	void Start ()
	{
		Gun.hasShot = false;
		Time.timeScale = 1;
	}
	void Update ()
	{
		if (Input.GetKey (KeyCode.Delete)) {
			PlayerPrefs.DeleteAll ();
			Debug.Log ("Deleted");
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		// Counts into Hit_Soldier.hitcounter, so soldiers from either class are added together for
		// the taxi check.
		Hit_Soldier.hitcounter++;
		base.OnHit (hit, bullet);

		// Only the BoxCollider is removed here; unlike the Max targets, no SphereCollider is
		// destroyed.
		Destroy (gameObject.GetComponent<BoxCollider> ());
		GameObject ragged = Instantiate (raggedSoldier, transform.position, transform.rotation) as GameObject;
		CopyTransformsRecurse (transform, ragged);
				// Destroy is delayed, while deactivation hides the model on this same frame.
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
