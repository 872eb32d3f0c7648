using UnityEngine;

[System.Serializable]
public class ui_gui_howtoplay : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		// Runs every frame so the panel stays centred after a resize. The screen size is halved
		// with integer division.
		float posx = Screen.width/2-(@object.guiTexture.pixelInset.width/2) ;
		
		float posx2; posx2= posx;
		Rect _rect = @object.guiTexture.pixelInset;
		_rect.x= posx2; @object.guiTexture.pixelInset= _rect;
		
		posx= Screen.height/2-(@object.guiTexture.pixelInset.height/2);
		float _y_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_y_ = posx;
		_rect_.y= _y_; @object.guiTexture.pixelInset= _rect_;
	}
}
