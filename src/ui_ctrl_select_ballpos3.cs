using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballpos3 : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		// Runs every frame to keep this marker on the left edge as the screen size changes.
		float playerheight = 0;
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = playerheight;
		_rect.x= _x; @object.guiTexture.pixelInset= _rect;
		
		// The top edge sits 80 px below the screen top, two 40 px steps down.
		playerheight= Screen.height- (@object.guiTexture.pixelInset.height+80);
		float _y_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_y_ = playerheight;
		_rect_.y= _y_; @object.guiTexture.pixelInset= _rect_;
	}
}
