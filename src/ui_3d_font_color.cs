/*
 * Applies the colour set in the inspector to this object's material once, at start.
 */
using UnityEngine;

[System.Serializable]
public class ui_3d_font_color : MonoBehaviour 
{
	public Color this_color;

	public virtual void Start () 
	{

		renderer.material.color = this_color;

	}

	public virtual void Main () 
	{

	}

}
