/*
 * While the static useit flag is set, each physics step pulls every gravity-free ball lying
 * between z 4 and 6 toward this object. It skips its own body and player.pickObj, and heavier ball
 * types get a larger mass offset.
 */
using UnityEngine;

[System.Serializable]
public class gl_object_blrdy : MonoBehaviour
{
	public float range;
	public static bool useit;
	

	public gl_object_blrdy()
	{
		range = 1000f;
	}

	public virtual void FixedUpdate ()
	{
		if (useit) {
			Collider[] colliders = Physics.OverlapSphere (transform.position, range);
			for (int i = 0; i < colliders.Length; i++)
				if (colliders [i].gameObject.name.Contains ("ball")) {
					// The nested negations mean z is strictly between 4 and 6.
					if (!(colliders [i].gameObject.transform.position.z >= 6))
						if (!(colliders [i].gameObject.transform.position.z <= 4) &&
						    colliders [i].attachedRigidbody &&
						    colliders [i].attachedRigidbody != GetComponent<Rigidbody>() &&
						    !colliders [i].GetComponent<Rigidbody>().useGravity &&
						    colliders [i].transform != player.pickObj) {
							// Force is the offset times (5 + distance × (mass + k)), so it grows
							// roughly with distance squared; a golf ball of mass 1 at distance 2
							// gets 2 × (5 + 2 × 6) = 34.
							Vector3 vector = transform.position - colliders [i].transform.position;
							float magnitude = vector.magnitude;
							if (colliders [i].gameObject.name.Contains ("golf"))
								colliders [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (colliders [i].GetComponent<Rigidbody>().mass + 5)));
							if (colliders [i].gameObject.name.Contains ("tennis"))
								colliders [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (colliders [i].GetComponent<Rigidbody>().mass + 5)));
							if (colliders [i].gameObject.name.Contains ("baseball"))
								colliders [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (colliders [i].GetComponent<Rigidbody>().mass + 17)));
							if (colliders [i].gameObject.name.Contains ("8ball"))
								colliders [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (colliders [i].GetComponent<Rigidbody>().mass + 23)));
						}
				}
		}
	}

}
