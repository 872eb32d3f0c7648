using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballpos10 : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		// Runs every frame to keep this marker at the left edge, one 40 px step below the ninth
		// marker.
		float playerheight = 0;
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = playerheight;
		_rect.x= _x; @object.guiTexture.pixelInset= _rect;
		
		// The top edge sits 360 px below the screen top, the lowest of the ten slots.
		playerheight= Screen.height- (@object.guiTexture.pixelInset.height+360);
		float _y_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_y_ = playerheight;
		_rect_.y= _y_; @object.guiTexture.pixelInset= _rect_;
	}
}
