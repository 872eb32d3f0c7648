/*
 * Every frame, pins the target GUI texture 50 pixels from the left with its top edge 30 pixels
 * below the screen height.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_title : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect inset = @object.guiTexture.pixelInset;
		inset.x= 50; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.y= Screen.height- (@object.guiTexture.pixelInset.height+30); @object.guiTexture.pixelInset= inset;
	}
}
