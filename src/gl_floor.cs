/*
 * Scores and removes objects that land on this surface. A can is counted as a knockdown, its
 * message position is clamped, and it gains or loses points. Every other object is destroyed,
 * except ones whose name contains gl_table.
 */
using UnityEngine;

[System.Serializable]
public class gl_floor : MonoBehaviour
{
	void OnCollisionEnter (Collision collision)
	{
		// Contains also matches "notcan(Clone)", so the penalty branch below is reachable from
		// here.
		if (collision.gameObject.name.Contains ("can(Clone)")) {
			if (player.sfxon && _obfuscate.Get_Gamemode () == 126)
				_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);

			Vector3 vector = collision.transform.position;
			// Destroy takes effect at the end of the frame, so the name checks below still read
			// this object.
			Destroy (collision.gameObject);

			// Clamping sets z to exactly 25 and keeps y in [-6, 10] and x in [-17, 17]; a can at
			// (20, -9, 3) shows its message at (17, -6, 25).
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
					
			// With multiplier 3 this costs 120 points; an ordinary can gives 30 instead.
			if (collision.gameObject.name == "notcan(Clone)") {
				_obfuscate.Add_ShotPoints (-(_obfuscate.Get_Multiplier () * 40));
				if (_obfuscate.Get_Gamemode () == 126)
					_gfx_message.SetMessage (vector, "-" + (_obfuscate.Get_Multiplier () * 40), Color.red);
			} else {
				_obfuscate.Add_ShotPoints (_obfuscate.Get_Multiplier () * 10);
				if (_obfuscate.Get_Gamemode () == 126)
					_gfx_message.SetMessage (vector, "+" + (_obfuscate.Get_Multiplier () * 10), Color.green);
			}

		}

		if (!collision.gameObject.name.Contains ("gl_table"))
			Destroy (collision.gameObject);
	}

}
