/*
 * Every frame, pins the target GUI texture 15 pixels from the left with its top edge 375 pixels
 * below the screen height. While this object's x scale is exactly zero, its size pulses; otherwise
 * it holds at 40 by 40.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballmax : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		Rect inset = @object.guiTexture.pixelInset;
		inset.x= 15; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.y= Screen.height- (@object.guiTexture.pixelInset.height+375); @object.guiTexture.pixelInset= inset;
		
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
