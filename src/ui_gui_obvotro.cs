/*
 * Every frame, centers the target GUI texture vertically and places it 30 pixels left of
 * horizontal center.
 */
using UnityEngine;

[System.Serializable]
public class ui_gui_obvotro : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect pos = @object.guiTexture.pixelInset;
		pos.x= Screen.width/2-(@object.guiTexture.pixelInset.width/2+30); @object.guiTexture.pixelInset= pos;
		
		pos = @object.guiTexture.pixelInset;
		pos.y= Screen.height/2-(@object.guiTexture.pixelInset.height/2); @object.guiTexture.pixelInset= pos;
	}
}
