/// <summary>
/// On a hit, damages the root Status if present (random third argument 0 or 1), then plays audio
/// and "death" and clears MaxNavigation.isAlive regardless.
/// </summary>
public class Hit_Body : AS_BulletHiter {
	public override void OnHit (UnityEngine.RaycastHit hit, AS_Bullet bullet) {
		if (RootObject.GetComponent<Status>()) {
			RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, UnityEngine.Random.Range(0, 2));
		}
		this.AddAudio (hit.point);
		base.OnHit (hit, bullet);
		
		animation.Play ("death");
		MaxNavigation.isAlive = false;
	}
}
