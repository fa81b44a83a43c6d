using UnityEngine;

public class Hit_GCop : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfPanel pausePanel;
	public GameObject fire;
	private GameObject max;
	public GameObject raggedGCop;
	public float timer;
	public GunHanddle gunhandle;
	public GameObject asActionCamera;

	public bool flag;
	private Transform maxTransform;
	void start ()
	{
	}
		
	/// <summary>
	/// Hitting this target fails the mission: play is frozen with the failed panel shown and the
	/// shared passed flag is cleared.
	/// </summary>
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		base.OnHit (hit, bullet);

		Destroy (gameObject.GetComponent<BoxCollider> ());
		Destroy (gameObject.GetComponent<SphereCollider> ());
		// The ragdoll is spawned at the live pose and then matched bone by bone, so it picks up
		// from the current animation frame.
		GameObject ragged = Instantiate (raggedGCop, transform.position, transform.rotation) as GameObject;
		CopyTransformsRecurse (transform, ragged);

		// With timeScale at zero the one-second Destroy below does not count down until something
		// restores timeScale.
		Time.timeScale = 0;
		missionFailed.IsVisible = true;
		HUDPanel.IsVisible = false;
		Missionsmanager.missionPassed = false;

		Destroy (gameObject, 1);		
		// Deactivating at once hides the model on this same frame while the delayed Destroy frees
		// it later.
		gameObject.SetActive (false);
	}

	/// <summary> 
	/// Recursively copies all transform values from src object to dst object.
	/// Recursion is done on children, and it is done by matching both 
	/// transform names and hierarchy order.
	/// </summary>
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
