using UnityEngine;

[System.Serializable]
public class ui_ctrl_title : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		float playerwidth = 50;
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = playerwidth;
		_rect.x= _x; @object.guiTexture.pixelInset= _rect;
		
		// The top edge sits 30 px below the screen top, with x fixed at 50 px.
		playerwidth= Screen.height- (@object.guiTexture.pixelInset.height+30);
		float _z_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_z_ = playerwidth;
		_rect_.y= _z_; @object.guiTexture.pixelInset= _rect_;
	}
}
