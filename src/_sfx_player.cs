/*
 * Plays an AudioClip on a temporary GameObject placed under a given transform, then destroys that
 * object after the clip ends.
 */
using UnityEngine;

[System.Serializable]
public class _sfx_player : MonoBehaviour
{
	public static	_sfx_player instance;
	
public void Awake()
{		
	if(instance == null) instance = this;	
		else
			Debug.LogWarning("Only one instance of _sfx_player is allowed");
}

public static _sfx_player GetInstance()
	{
		return instance;
	}
	
public static _sfx_player Play(AudioClip sound, Transform tf, float volume, float pitch, float mindst, float maxdst)
	{
		GameObject gameObject = new GameObject(sound.name);
		AudioSource source = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		source.clip = sound;

		source.volume = volume;
		source.pitch = pitch;
		// A distance of zero or less leaves the AudioSource default for that range.
		if(mindst > 0) source.minDistance=mindst;
		if(maxdst > 0) source.maxDistance=maxdst;
		

		// Parenting makes the sound follow tf, and the sound object is destroyed along with tf if
		// tf is destroyed first.
		gameObject.transform.parent = tf;
		gameObject.transform.position = tf.position;
		source.Play();
		// Waits for the clip length plus 0.1 seconds before destroying the object.
		Destroy(gameObject, sound.length + 0.1f);
		return null;
	}

}
