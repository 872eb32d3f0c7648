/*
 * Each frame turns the projector along gl_light's forward direction, using the light's back
 * direction as its up.
 */
using UnityEngine;

[System.Serializable]
public class gl_shadow_projector : MonoBehaviour
{
	public virtual void Update () {	
		transform.LookAt (transform.position + ((Transform)GameObject.Find("gl_light").GetComponent(typeof(Transform))).rotation * Vector3.forward,
		((Transform)GameObject.Find("gl_light").GetComponent(typeof(Transform))).rotation * Vector3.back);
	}
}
