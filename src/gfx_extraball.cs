/*
 * Extra-ball effect: emits particles and plays a sound on spawn, then stops emitting after one
 * second.
 */
using UnityEngine;



[System.Serializable]
public class gfx_extraball : MonoBehaviour
{
	private float timeblk;
	
	public gfx_extraball()
	{ timeblk=1f;
	}				
	
	
	public	void Start()
	{
		particleEmitter.emit=true;
		// The pitch ranges from 1.01 to 1.09, since Random.Range(1, 10) gives 1 to 9.
		if(player.sfxon) _sfx_player.Play(player.psfx_can_extra, transform, 1.0f,1.0f + Random.Range(1, 10)/100f, 10, 20);											
	}

	
public	void Update()
{
	timeblk-=Time.deltaTime;
	
		if(timeblk<=0)
		{	
		timeblk=10f;	
		particleEmitter.emit=false;	
		}
}

}
