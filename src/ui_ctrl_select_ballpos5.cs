/*
 * Every frame, pins the target GUI texture at x 0 with its top edge 160 pixels below the screen
 * height.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballpos5 : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect inset = @object.guiTexture.pixelInset;
		inset.x= 0; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.y= Screen.height- (@object.guiTexture.pixelInset.height+160); @object.guiTexture.pixelInset= inset;
	}
}
