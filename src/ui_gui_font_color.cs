/*
 * Tints this object's GUI text material once, at start.
 */
using UnityEngine;

[System.Serializable]
public class ui_gui_font_color : MonoBehaviour
{
	public Color this_color;
	
	public void Start ()
	{
		guiText.material.color= this_color;
	}
}
