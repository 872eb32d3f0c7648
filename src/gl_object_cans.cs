/*
 * Drives a can's face by swapping the texture on its "extraface" child according to speed, pickup
 * state and a blink timer. It also plays collision, knockdown and giggle sounds, and scores a
 * knockdown once the can falls below y = -18. nooflag marks fast motion, and escaped records that
 * the can has ever moved fast, which unlocks the scared face and giggles. timeblk counts down to
 * the next blink or face change.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_cans : MonoBehaviour
{
	// idle smile
	public Texture smile;

	// pickup smile
	public Texture smilepicka;
	public Texture smilepickb;

	// knock down smile
	public Texture smilet;

	// moving smile
	public Texture smilemova;
	public Texture smilemove;

	// blink smile
	public Texture smileblk;
	public Texture smilescb;
	public Texture smilesca;

	/// <summary>
	/// True while the can moves fast. It is set above speed 5 and cleared at 4 or below, so speeds
	/// between the two don't toggle it.
	/// </summary>
	private bool nooflag;
	/// <summary>
	/// Set on the first fast motion and never cleared in this class.
	/// </summary>
	private bool escaped;
	private bool blink;
	private float timeblk;
	private GameObject frameObject;

	void Awake()
	{
		// Integer Range excludes the top value, so the first blink comes after 1 to 6 whole
		// seconds.
		timeblk = Random.Range (1, 7);
	}

	void OnCollisionEnter (Collision collision)
	{
		if (!player.cansilence && player.sfxon) {
			_sfx_player.Play (player.psfx_can_collision2, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("can(Clone)"))
				_sfx_player.Play (player.psfx_can_collision3, transform, 1f, 1f, 0, 0);
			if (collision.gameObject.name.Contains ("ball"))
				_sfx_player.Play (player.psfx_can_collision1, transform, 1f, 1f, 0, 0);
		}
	}

	public virtual void Update ()
	{
		Vector3 vector;
		if (!(transform.position.y > -18)) {
			if (player.sfxon && _obfuscate.Get_Gamemode () == 126)
				_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);
			vector = transform.position;
			// Destroy takes effect at the end of the frame, so the rest of Update still runs this
			// frame after the score is given.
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
			_obfuscate.Add_ShotPoints (_obfuscate.Get_Multiplier () * 10);
			if (_obfuscate.Get_Gamemode () == 126)
				_gfx_message.SetMessage (vector, "+" + (_obfuscate.Get_Multiplier () * 10), Color.green);
		}
		if ((GetComponent<Rigidbody>().velocity.magnitude > 5) && !nooflag) {
			nooflag = true;
			escaped = true;
			// Integer Range(1, 100) yields 1 to 99, so the moving face and knockdown sound come in
			// 30 of 99 cases; otherwise the can shows the knocked face.
			if (Random.Range (1, 100) <= 30) {
				if (player.sfxon)
					_sfx_player.Play (player.psfx_can_knockdown, transform, 0.666f, 1.1f + Random.Range (1, 10) / 100f, 5, 10);
				frameObject = gameObject.transform.FindChild ("extraface").gameObject;
				frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilemove);
			} else {
				frameObject = gameObject.transform.FindChild ("extraface").gameObject;
				frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilet);
			}
		}
		// On settling, the face depends on whether anything is held. With nothing held, an escaped
		// can shows the scared face and giggles in about half the cases.
		if ((GetComponent<Rigidbody>().velocity.magnitude <= 4) && nooflag) {
			nooflag = false;
			if (!player.pickObj) {
				if (escaped && Random.Range (1, 100) <= 50) {
					timeblk = Random.Range (2, 6);
					if (player.sfxon) {
						if (Random.Range (1, 100) <= 50) {
							_sfx_player.Play (player.psfx_giggla, transform, 0.366f, 1.1f + Random.Range (1, 10) / 100f, 5, 10);
						} else {
							_sfx_player.Play (player.psfx_gigglb, transform, 0.266f, 1.4f + Random.Range (1, 10) / 100f, 5, 10);
						}
					}
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilesca);
				} else {
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smile);
				}
			} else {
				if (Random.Range (1, 100) <= 50) {
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilepicka);
				} else {
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilepickb);
				}
			}
		}
		// player.pickObj is a static reference, so every can shows a pickup face while anything is
		// held; the timer resets only when switching to one, not every frame.
		if (player.pickObj) {
			frameObject = gameObject.transform.FindChild ("extraface").gameObject;
			if (frameObject.GetComponent<Renderer>().material.GetTexture ("_MainTex") != smilepicka &&
			    frameObject.GetComponent<Renderer>().material.GetTexture ("_MainTex") != smilepickb) {
				timeblk = Random.Range (2, 4);
				if (Random.Range (1, 100) <= 50) {
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilepicka);
				} else {
					frameObject = gameObject.transform.FindChild ("extraface").gameObject;
					frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilepickb);
				}
			}
		}
		// The timer counts down only while the can is slow. When nothing is held, the can
		// alternates a 0.15 s blink frame with an open face.
		if (!nooflag) {
			timeblk -= Time.deltaTime;
			if (!(timeblk > 0)) {
				if (!player.pickObj) {
					if (!blink) {
						blink = true;
						timeblk = 0.15f;
						if (escaped && Random.Range (1, 100) <= 50) {
							frameObject = gameObject.transform.FindChild ("extraface").gameObject;
							frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilescb);
						} else {
							frameObject = gameObject.transform.FindChild ("extraface").gameObject;
							frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smileblk);
						}
					} else {
						blink = false;
						// The next blink comes in 2 to 14 s, or 2 to 5 s once escaped, because
						// both branches below overwrite this value for escaped cans.
						timeblk = Random.Range (2, 15);
						if (escaped && Random.Range (1, 100) <= 50) {
							timeblk = Random.Range (2, 6);
							if (player.sfxon) {
								if (Random.Range (1, 100) <= 50)
									_sfx_player.Play (player.psfx_giggla, transform, 0.366f, 1.1f + Random.Range (1, 10) / 100f, 5, 10);
								else
									_sfx_player.Play (player.psfx_gigglb, transform, 0.266f, 1.4f + Random.Range (1, 10) / 100f, 5, 10);
							}
							frameObject = gameObject.transform.FindChild ("extraface").gameObject;
							frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smilesca);
						} else {
							if (escaped)
								timeblk = Random.Range (2, 6);
							frameObject = gameObject.transform.FindChild ("extraface").gameObject;
							frameObject.GetComponent<Renderer>().material.SetTexture ("_MainTex", smile);
						}
					}
				}
			}
		}
	}

}
