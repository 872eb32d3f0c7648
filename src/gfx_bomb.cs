/*
 * Bomb effect: on spawn it pushes nearby physics objects away, emits particles, triggers player
 * shake and plays a sound, then dims its light and stops emitting.
 */
using UnityEngine;


[System.Serializable]
public class gfx_bomb : MonoBehaviour
{
	private float timeblk;
	
	public gfx_bomb(){ timeblk=0.666f;}	
	
	
	public void Start()
	{

	Vector3 explosionPos=transform.position;
	GameObject[] allobjects=(GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));

	foreach(GameObject obj in allobjects)
		{
		// Contains matches substrings, so names like "cannon" or "ballast" count too; only objects
		// with a rigidbody get the force.
		if(obj.name.Contains("can") || obj.name.Contains("ball") || obj.name.Contains("table"))
			if(obj.rigidbody) obj.rigidbody.AddExplosionForce(6, explosionPos, 10, 0, ForceMode.Impulse);							
		}	



		particleEmitter.emit=true;
		
		player.shakeNow=true;
		
		// Random.Range(1, 10) gives 1 to 9, so pitch lies between 0.81 and 0.89.
		if(player.sfxon) _sfx_player.Play(player.psfx_can_bomb, transform, 1.0f,(0.8f + Random.Range(1, 10)/100f), 10, 20);											
	}
	
	public void FixedUpdate()
	{
	 light.intensity-=0.2f;
	}	


public void Update()
{
timeblk-=Time.deltaTime;

	if(timeblk<=0)
	{	
	// Setting the timer to 10 stops this branch from firing every frame; it fires again only after
	// 10 more seconds.
	timeblk=10f;	
	particleEmitter.emit=false;	
	}
}

}
