/*
 * On any collision, plays the hit sound and the bell's "tack" animation. If ODiceroll is false and
 * the mode is 126 or 654, it resets the dice counters, timers and balls per level, then sets
 * ODiceroll. While ODiceroll stays true, later hits only ring.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_bell : MonoBehaviour
{
	public GameObject bell;
	public AudioClip sfx_level_dice_hit;

	void OnCollisionEnter (Collision collision)
	{
		if (player.sfxon)
			_sfx_player.Play (sfx_level_dice_hit, Camera.main.transform, 0.2f, 1f, 0, 0);
		bell.GetComponent<Animation>().Play ("tack");
		if (!_obfuscate.ODiceroll())
			if (_obfuscate.Get_Gamemode () == 126 || _obfuscate.Get_Gamemode () == 654) {
				_obfuscate.Reset_ODicecnt ();
				_obfuscate.Reset_ODicetime ();
				_obfuscate.Reset_ODicetime2 ();
				_obfuscate.Reset_ODicetimecnt ();
				_obfuscate.Set_ODiceroll ();
				_obfuscate.Reset_ODicerolle ();
				_obfuscate.Reset_BallsPerLevel ();
			}
	}
}
