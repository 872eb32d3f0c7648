using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballpos1 : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		// Runs every frame so the slot marker stays on the left edge as the screen size changes.
		float playerheight = 0;
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = playerheight;
		_rect.x= _x; @object.guiTexture.pixelInset= _rect;
		
		// The top edge meets the screen top. A 40 px icon on a 600 px screen gets y = 560.
		playerheight= Screen.height-@object.guiTexture.pixelInset.height;
		float _y_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_y_ = playerheight;
		_rect_.y= _y_; @object.guiTexture.pixelInset= _rect_;
	}
}
