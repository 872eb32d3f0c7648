/*
 * A bonus can that refunds a ball. Its first hit by one of the four ball clones scores multiplier
 * × 20 with an "extraball" message and calls Decrease_BallsUsed. It then hides the can's child
 * parts and removes the can and the effect after 10 s. A fall below y = -18 before any such hit
 * scores a plain multiplier × 10 knockdown instead.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_extracan : MonoBehaviour
{
	public GameObject vfxobj;
	private Vector3 posc2;
	/// <summary>
	/// Guards the one-time reward; it also stops the fall branch in Update from scoring a can
	/// already paid for.
	/// </summary>
	private bool posc;

	void OnCollisionEnter (Collision collision)
	{
		if (!player.cansilence && player.sfxon) {
			_sfx_player.Play (player.psfx_can_collision2, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("can(Clone)"))
				_sfx_player.Play (player.psfx_can_collision3, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("ball"))
				_sfx_player.Play (player.psfx_can_collision1, transform, 1f, 1f, 0, 0);
		}
		if (collision.gameObject.name == "tennisball(Clone)" || collision.gameObject.name == "golfball(Clone)" || collision.gameObject.name == "8ball(Clone)" || collision.gameObject.name == "baseball(Clone)") {
			if (!posc) {
				// Only the first hit's clamped position is kept; effects from later hits spawn
				// there too.
				posc2 = collision.gameObject.transform.position;
				posc = true;
				if (player.sfxon && _obfuscate.Get_Gamemode () == 126) {
					_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);
				}
				if (!(posc2.z >= 25))
					posc2.z = 25;
				if (!(posc2.z <= 25))
					posc2.z = 25;
				if (!(posc2.y >= -6))
					posc2.y = -6;
				if (!(posc2.y <= 10))
					posc2.y = 10;
				if (!(posc2.x >= -17))
					posc2.x = -17;
				if (!(posc2.x <= 17))
					posc2.x = 17;
				_obfuscate.Increase_Knockdowns ();
				_obfuscate.Add_ShotPoints (_obfuscate.Get_Multiplier () * 20);

				if (_obfuscate.Get_Gamemode () == 126)
					_gfx_message.SetMessage (posc2, "extraball\n+" + (_obfuscate.Get_Multiplier () * 20), Color.green);
				else
					_gfx_message.SetMessage (posc2, "extraball", Color.green);
				// This sits inside the posc guard, so repeated hits refund only one ball.
				_obfuscate.Decrease_BallsUsed ();
			}
			GameObject vfx = (GameObject)Instantiate (vfxobj, posc2, collision.gameObject.transform.rotation);
			Destroy (vfx, 10f);
			// These lookups throw if any named child is missing from the prefab.
			gameObject.transform.FindChild ("extraface").gameObject.SetActive (false);
			gameObject.transform.FindChild ("canmod").gameObject.SetActive (false);
			gameObject.transform.FindChild ("cano").gameObject.SetActive (false);
			gameObject.transform.FindChild ("canod").gameObject.SetActive (false);
			gameObject.transform.FindChild ("cylcoll").gameObject.SetActive (false);
			// Unlike the powerball can, this can leaves the ball alone and lingers for 10 s, so
			// Update keeps running on it during that time.
			Destroy (gameObject, 10f);
		}
	}

	public virtual void Update ()
	{
		if (!(transform.position.y > -18)) {
			Vector3 vector = transform.position;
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
			if (!posc) {
				_obfuscate.Increase_Knockdowns ();
				_obfuscate.Add_ShotPoints (_obfuscate.Get_Multiplier () * 10);
				if (_obfuscate.Get_Gamemode () == 126) {
					_gfx_message.SetMessage (vector, "+" + (_obfuscate.Get_Multiplier () * 10), Color.green);
					if (player.sfxon)
						_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);
				}
			}
		}
	}

}
