using UnityEngine;

[System.Serializable]
public class ui_gui_obvotro : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		// Centred, then moved 30 px to the left of centre. Both the integer screen size and the
		// float width are halved before subtracting.
		float posx = Screen.width/2-(@object.guiTexture.pixelInset.width/2+30) ;
		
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
