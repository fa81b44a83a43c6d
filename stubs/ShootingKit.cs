// Stand-in for the shooting kit (Gun, GunHanddle, AS_Bullet, AS_BulletHiter, Status), outside code
// that is not here. The gun fires along its forward from its position: the nearest live collider
// on that line is hit and its AS_BulletHiter is called. The scope zooms in steps while zoomed.
using System;
using UnityEngine;

public class Gun
{
	public static bool hasShot;
}

public class GunHanddle : MonoBehaviour
{
	const int MaxZoom = 4;
	const float ColliderRadius = 0.5f;
	public bool Zoomed;
	public int ZoomLevel = 1;

	public void Shoot ()
	{
		Gun.hasShot = true;
		Vector3 from = transform.position;
		Vector3 way = transform.forward;
		Collider nearest = null;
		float distance = float.MaxValue;
		foreach (Collider c in FindObjectsOfType<Collider> ()) {
			Vector3 to = c.transform.position - from;
			float along = Vector3.Dot (to, way);
			if (along > 0 && along < distance && (to - way * along).magnitude <= ColliderRadius) {
				nearest = c;
				distance = along;
			}
		}
		AS_Bullet bullet = new GameObject ("Bullet").AddComponent<AS_Bullet> ();
		bullet.transform.position = from;
		bullet.transform.rotation = transform.rotation;
		AS_BulletHiter hiter = nearest ? nearest.GetComponent<AS_BulletHiter> () : null;
		if (hiter)
			hiter.OnHit (new RaycastHit { point = from + way * distance }, bullet);
		Destroy (bullet.gameObject);
	}

	public void Zoom ()
	{
		Zoomed = !Zoomed;
		ZoomLevel = 1;
	}

	public void ZoomAdjust (int step)
	{
		if (Zoomed)
			ZoomLevel = Math.Max (1, Math.Min (MaxZoom, ZoomLevel + step));
	}
}

public class AS_Bullet : MonoBehaviour
{
	public int Damage = 25;
	public float HitForce = 50f;
}

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		// No physics body here for the bullet to push.
	}

	public void AddAudio (Vector3 point)
	{
		AudioSource sound = GetComponent<AudioSource> ();
		if (sound)
			sound.Play ();
	}
}

public class Status : MonoBehaviour
{
	public float health = 100f;

	public void ApplyDamage (float damage, Vector3 force, int part)
	{
		health -= damage;
	}
}
