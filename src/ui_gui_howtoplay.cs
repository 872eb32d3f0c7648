/*
 * Every frame, centers the target GUI texture on the screen, recomputed so resizes keep it
 * centered.
 */
using UnityEngine;

[System.Serializable]
public class ui_gui_howtoplay : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect pos = @object.guiTexture.pixelInset;
		pos.x= Screen.width/2-(@object.guiTexture.pixelInset.width/2); @object.guiTexture.pixelInset= pos;
		
		pos = @object.guiTexture.pixelInset;
		pos.y= Screen.height/2-(@object.guiTexture.pixelInset.height/2); @object.guiTexture.pixelInset= pos;
	}
}
