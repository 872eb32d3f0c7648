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

	/// <summary>
	/// Pulls waiting, gravity-free balls between z 4 and 6 toward this object, excluding its own
	/// body and the held one.
	/// </summary>
	public virtual void FixedUpdate ()
	{
		if (useit) {
			Collider[] array = Physics.OverlapSphere (transform.position, range);
			for (int i = 0; i < array.Length; i++)
				if (array [i].gameObject.name.Contains ("ball")) {
					if (!(array [i].gameObject.transform.position.z >= 6))
						if (!(array [i].gameObject.transform.position.z <= 4) &&
						    array [i].attachedRigidbody &&
						    array [i].attachedRigidbody != GetComponent<Rigidbody>() &&
						    !array [i].GetComponent<Rigidbody>().useGravity &&
						    array [i].transform != player.pickObj) {
							Vector3 vector = transform.position - array [i].transform.position;
							float magnitude = vector.magnitude;
							if (array [i].gameObject.name.Contains ("golf"))
								array [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (array [i].GetComponent<Rigidbody>().mass + 5)));
							if (array [i].gameObject.name.Contains ("tennis"))
								array [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (array [i].GetComponent<Rigidbody>().mass + 5)));
							if (array [i].gameObject.name.Contains ("baseball"))
								array [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (array [i].GetComponent<Rigidbody>().mass + 17)));
							// "baseball" and "8ball" also contain "ball" but not "golf" or
							// "tennis", so each ball type gets exactly one push.
							if (array [i].gameObject.name.Contains ("8ball"))
								array [i].attachedRigidbody.AddForce (vector * (5 + magnitude * (array [i].GetComponent<Rigidbody>().mass + 23)));
						}
				}
		}
	}

}
