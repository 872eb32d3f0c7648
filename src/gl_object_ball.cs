/*
 * Scores combos from the first three kinds of object a ball hits beyond z = 10. The hit slots and
 * combod are static, so every ball shares them, and Start clears them. Update also sets
 * gl_object_blrdy.useit once a ball passes z = 10, and holds a gravity-free ball at z = 5 while
 * nothing is picked.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_ball : MonoBehaviour
{
	public static int firstc;
	public static int seconc;
	public static int thirdc;
	public static bool combod;

	public virtual void Start ()
	{
		firstc = 0;
		seconc = 0;
		thirdc = 0;
		combod = false;
	}

	public virtual void SetCombo (string name, int points)
	{
		_obfuscate.Add_ShotPoints (points);
		if (_obfuscate.Get_Gamemode () == 126)
			_gfx_message.SetMessage (transform.position, name + "\n+" + points, Color.yellow);
		else
			_gfx_message.SetMessage (transform.position, name, Color.yellow);
		if (player.sfxon)
			_sfx_player.Play (player.psfx_balls_combo, Camera.main.transform, 0.666f, 3f, 0, 0);
		// Once set, no further hits are recorded until the next Start, so each sequence pays at
		// most one combo.
		combod = true;
	}

	void OnCollisionEnter (Collision collision)
	{
		// Volume scales with the impact along the contact normal: a value of 7.5 gives 0.5. Hits
		// on objects below z = 8 play at 0.05.
		float volume = Vector3.Dot (collision.contacts [0].normal, collision.relativeVelocity) / 15;
		if (!(collision.transform.position.z >= 8))
			volume = 0.05f;
		if (player.sfxon)
			_sfx_player.Play (player.psfx_balls, transform, volume, 0.6f, 0, 0);
		int hitkind;
		// Later name checks override earlier ones, so an object named with both "can" and "ball"
		// counts as a ball (3).
		if (!(collision.transform.position.z <= 10) && !combod) {
			hitkind = 1;
			if (collision.gameObject.name.Contains ("can"))
				hitkind = 2;
			if (collision.gameObject.name.Contains ("ball"))
				hitkind = 3;
			if (collision.gameObject.name.Contains ("wall"))
				hitkind = 4;
			if (collision.gameObject.name.Contains ("table"))
				hitkind = 5;
			if (collision.gameObject.name.Contains ("Cone"))
				hitkind = 6;
			if (hitkind > 1) {
				// A Cone (6) can fill only the first slot; the second and third slots skip it.
				if (firstc == 0)
					firstc = hitkind;
				else if (seconc == 0) {
					if (hitkind != 6)
						seconc = hitkind;
				} else if (thirdc == 0 && hitkind != 6)
					thirdc = hitkind;
				// Example: ball then can sets firstc 3 and seconc 2, which pays "awesome" for 500.
				if ((firstc == 3 && seconc == 2) || (firstc == 3 && seconc == 3 && thirdc == 2))
					SetCombo ("awesome", 500);
				if (firstc == 4 && seconc == 2)
					SetCombo ("backshot", 75);
				if (firstc == 2 && seconc == 2 && thirdc == 2)
					SetCombo ("triplex", 30);
				if (firstc == 5 && seconc == 2 && thirdc == 4)
					SetCombo ("pierce", 150);
				if (firstc == 2 && seconc == 4 && thirdc == 2)
					SetCombo ("wallride", 100);
				if (firstc == 6 && seconc == 4 && thirdc == 2)
					SetCombo ("freefall", 250);
			}
		}
	}

	public virtual void Update ()
	{
		if (!(transform.position.y > -18))
			Destroy (gameObject);
		if (!(transform.position.z <= 10))
			gl_object_blrdy.useit = true;
		Vector3 vector;
		if (!GetComponent<Rigidbody>().useGravity && !player.pickObj) {
			vector = transform.position;
			vector.z = 5;
			transform.position = vector;
		}
	}

}
