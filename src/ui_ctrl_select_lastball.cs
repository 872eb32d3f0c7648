/*
 * Every frame, pins the target GUI texture 35 pixels from the left with its top edge 10 pixels
 * below the screen height. Its size pulses while this object's x scale is exactly zero and holds
 * at 40 by 40 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_lastball : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect inset = @object.guiTexture.pixelInset;
		inset.x= 35; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.y= Screen.height-(@object.guiTexture.pixelInset.height+10); @object.guiTexture.pixelInset= inset;
		
		if(this.transform.localScale.x==0){
		
			float wobble;
			
			wobble=Mathf.Cos(Time.fixedTime*16)*6;
			
			inset = @object.guiTexture.pixelInset;
			inset.height= 40+wobble; @object.guiTexture.pixelInset= inset;
			
			inset = @object.guiTexture.pixelInset;
			inset.width= 40+wobble; @object.guiTexture.pixelInset= inset;
			
		}else{
		
			inset = @object.guiTexture.pixelInset;
			inset.height= 40; @object.guiTexture.pixelInset= inset;
			
			inset = @object.guiTexture.pixelInset;
			inset.width= 40; @object.guiTexture.pixelInset= inset;
		}
	}
}
