using UnityEngine;

[System.Serializable]
public class gl_object_target : MonoBehaviour
{
	/// <summary>
	/// Prefab spawned at the ball's position when a ball scores a hit on this target.
	/// </summary>
	public GameObject vfxobj;
	private bool vanish;
	private bool appear;

	public virtual void OnCollisionEnter (Collision collision)
	{
		// Impact sounds play only when sound is on and player.cansilence is false; a can or one of
		// the four balls adds a second sound.
		if (!player.cansilence && player.sfxon) {
			_sfx_player.Play(player.psfx_can_collision1, transform, 1.0f, 1.0f, 0, 0);
			
			if (collision.gameObject.name.Contains("can(Clone)"))
				_sfx_player.Play(player.psfx_can_collision2, transform, 1.0f, 1.0f, 0, 0);
						
			if (collision.gameObject.name == "tennisball(Clone)" || collision.gameObject.name == "golfball(Clone)" || collision.gameObject.name == "8ball(Clone)" || collision.gameObject.name == "baseball(Clone)")
				_sfx_player.Play(player.psfx_can_collision2, transform, 1.0f, 1.0f, 0, 0);
		}
		
		// Only these four ball clones score and knock the target down.
		if (collision.gameObject.name == "tennisball(Clone)" || collision.gameObject.name == "golfball(Clone)" || collision.gameObject.name == "8ball(Clone)" || collision.gameObject.name == "baseball(Clone)") {
			GameObject vfx;
			
			// Disabling both colliders stops further collision callbacks, so one throw scores
			// once.
			collider.enabled = false;
			collision.gameObject.collider.enabled = false;

			float dist;
			int objectpoints;

			dist = Vector3.Distance(collision.gameObject.transform.position, transform.position);
			// Points fall with distance from the target's centre in 0.8 bands (10, 8, 6, 4, else
			// 2); dist 1.0 gives 8, added as 80 shot points.
			objectpoints = 2;
			if ((dist >= 0.0f) && (dist < 0.8f))
				objectpoints = 10;

			if ((dist >= 0.8f) && (dist < 1.6f))
				objectpoints = 8;

			if ((dist >= 1.6f) && (dist < 2.4f))
				objectpoints = 6;

			if ((dist >= 2.4f) && (dist < 3.2f))
				objectpoints = 4;
			
			if (player.sfxon && _obfuscate.Get_Gamemode() == 126)
				_sfx_player.Play (player.psfx_level_points, Camera.main.transform, 0.2f, 1.1f, 0, 0);
			Vector3 headposition = collision.gameObject.transform.position;
			_obfuscate.Increase_Knockdowns();
			_obfuscate.Add_ShotPoints(objectpoints*10);
			if (_obfuscate.Get_Gamemode() == 126)
				_gfx_message.SetMessage(headposition, "+" + (objectpoints*10).ToString(), Color.green);
			vfx = (GameObject)Instantiate(vfxobj, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
			Destroy (vfx.gameObject, 4);
			// The ball and effect stay four seconds while vanish shrinks the target.
			Destroy (collision.gameObject, 4);
			vanish = true;
		}
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
		// Width and depth start at 0.1 so appear can grow them; height is kept.
		Vector3 scale = transform.localScale;
		scale.x = 0.1f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = 0.1f;
		transform.localScale = scale;
		appear = true;
	}
	
	public virtual void FixedUpdate ()
	{
		float s;
		float y;
		Vector3 scale;
		
		// If both flags are set, this branch runs first and appear then adds 0.8, a net growth of
		// 0.2 per step until the cap clears appear.
		if (vanish) {
			s = transform.localScale.x;
			y = transform.localScale.y;
			s -= 0.6f;
			if (s <= 0) {
				s = 0.1f;
				vanish = false;
				// Destroy acts after the current frame, so the scale write below still runs.
				Destroy(gameObject);
			}
			scale = transform.localScale;
			scale.x = s;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = y;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = s;
			transform.localScale = scale;
		}
		
		if (appear) {
			s = transform.localScale.x;
			y = transform.localScale.y;
			s += 0.8f;
			// From 0.1, seven steps of 0.8 reach 5.7; the eighth overshoots and is clamped to 6.0.
			if (s > 6.0f) {
				s = 6.0f;
				appear = false;
			}
			scale = transform.localScale;
			scale.x = s;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = y;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = s;
			transform.localScale = scale;
		}

	}
}
