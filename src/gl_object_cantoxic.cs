/*
 * A penalty can. A ball hit only spawns a 4-second effect at the ball and plays a toxic sound.
 * Falling below y = -18 destroys the can and deducts multiplier × 40 at the clamped position.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_cantoxic : MonoBehaviour
{
	public GameObject vfxobj;

	void OnCollisionEnter (Collision collision)
	{
		if (!player.cansilence && player.sfxon) {
			_sfx_player.Play (player.psfx_can_collision2, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("can(Clone)"))
				_sfx_player.Play (player.psfx_can_collision3, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("ball"))
				_sfx_player.Play (player.psfx_can_collision1, transform, 1f, 1f, 0, 0);
		}
		// Exact names mean only unrenamed ball clones trigger the effect. No points change here,
		// and each repeated hit spawns a new effect.
		if (collision.gameObject.name == "tennisball(Clone)" || collision.gameObject.name == "golfball(Clone)" || collision.gameObject.name == "8ball(Clone)" || collision.gameObject.name == "baseball(Clone)") {
			GameObject vfx = (GameObject)Instantiate (vfxobj, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
			Destroy (vfx, 4f);
			// Pitch falls between 1.71 and 1.79.
			if (player.sfxon)
				_sfx_player.Play (player.psfx_can_toxic, transform, 1f, 1.7f + Random.Range (1, 10) / 100f, 5, 10);
		}
	}

	public virtual void Update ()
	{
		Vector3 vector;
		if (!(transform.position.y > -18)) {
			if (player.sfxon && _obfuscate.Get_Gamemode () == 126) {
				_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);
			}
			vector = transform.position;
			Destroy (gameObject);
			if (!(vector.z >= 25))
				vector.z = 25;
			if (!(vector.z <= 25))
				vector.z = 25;
			if (!(vector.y >= -6))
				vector.y = -6;
			if (!(vector.y <= 10))
				vector.y = 10;
			if (!(vector.x >= -17))
				vector.x = -17;
			if (!(vector.x <= 17))
				vector.x = 17;
			_obfuscate.Increase_Knockdowns ();
			// With multiplier 2 this deducts 80, and the message shows "-80".
			_obfuscate.Add_ShotPoints (-(_obfuscate.Get_Multiplier () * 40));
			if (_obfuscate.Get_Gamemode () == 126)
				_gfx_message.SetMessage (vector, "-" + (_obfuscate.Get_Multiplier () * 40), Color.red);
		}
	}

}
