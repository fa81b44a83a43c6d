/// <summary>
/// On a hit, runs the base handling first, logs a message, then spawns blastEffect at this object's
/// position with identity rotation.
/// </summary>
public class Hit_Normal : AS_BulletHiter {
	public UnityEngine.GameObject fire;
	public UnityEngine.GameObject blastEffect;

	public override void OnHit (UnityEngine.RaycastHit hit, AS_Bullet bullet) {
		base.OnHit (hit, bullet);

		UnityEngine.Debug.Log ("I'm hit...");
		// 爆発エフェクトを生成
		UnityEngine.Object.Instantiate(blastEffect, transform.position, UnityEngine.Quaternion.identity);
	}
}
