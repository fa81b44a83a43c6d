using UnityEngine;

public class Hit_MaxLv1 : AS_BulletHiter
{
	public dfPanel HUDPanel;
	public dfPanel missionFailed;
	public dfPanel missionPassed;
	public dfPanel pausePanel;
	public GameObject fire;
	private GameObject max;
	public GameObject raggedMax;
	private Transform maxTransform;

	public GameObject asActionCamera;

	void start ()
	{
	}
	/// <summary>
	/// Hitting this target always fails the mission and never touches the passed flag or saved
	/// progress.
	/// </summary>
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		base.OnHit (hit, bullet);

		Destroy (gameObject.GetComponent<BoxCollider> ());
		Destroy (gameObject.GetComponent<SphereCollider> ());
		GameObject ragged = Instantiate (raggedMax, transform.position, transform.rotation) as GameObject;
		CopyTransformsRecurse (transform, ragged);

		// The collider removal above stops a second bullet from hitting this object while it waits
		// for its delayed Destroy.
		Destroy (gameObject, 1);
		gameObject.SetActive (false);
		// Time is frozen after the ragdoll is spawned, so the ragdoll stays in its starting pose
		// behind the failed panel.
		Time.timeScale = 0;
		HUDPanel.IsVisible = false;
		missionFailed.IsVisible = true;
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
