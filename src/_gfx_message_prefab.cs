/*
 * Makes a spawned object rise, slow, then fall faster until it drops below y = -20 and is
 * destroyed.
 */
using UnityEngine;


[System.Serializable]
public class _gfx_message_prefab : MonoBehaviour
{
	float incstep;
	float incstepd;

	
	void Awake()
	{
		incstep=Random.Range(-0.01f, -0.2f);
		incstepd=Random.Range(0.002f, 0.006f);
	}
	
	public void FixedUpdate()
	{		
		// Example: incstep -0.1 and incstepd 0.004 make the object rise for 25 ticks, then fall
		// faster each tick.
		incstep+=incstepd;
		Vector3 pos=transform.position;
		pos.y-=incstep;
		transform.position=pos;
		
		if(transform.position.y < -20) GameObject.Destroy(gameObject);
		
		
	}
}
