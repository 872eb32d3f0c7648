using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_ballmax : MonoBehaviour
{
	public GameObject @object;
	
	/// <summary>
	/// Runs every frame, so the icon stays pinned 15 px from the left and keeps its place after a
	/// screen resize.
	/// </summary>
	public void Update ()
	{
		float playerheight = 15;
		
		float _y_;
		Rect _rect_ = @object.guiTexture.pixelInset;
		_y_ = playerheight;
		_rect_.x= _y_; @object.guiTexture.pixelInset= _rect_;
		
		// Y is measured up from the bottom. Subtracting the height plus 375 puts the top edge 375
		// px below the screen top.
		playerheight= Screen.height- (@object.guiTexture.pixelInset.height+375);
		float _z_;
		Rect _rect__ = @object.guiTexture.pixelInset;
		_z_ = playerheight;
		_rect__.y= _z_; @object.guiTexture.pixelInset= _rect__;
		
		// A zero x scale on this object turns on the pulse. Any other scale shows a steady 40x40
		// icon.
		if(this.transform.localScale.x==0){
		
			float _cos;
			
			// Both sides swing between 34 and 46 px, eight cycles a second of fixed time.
			_cos=Mathf.Cos(Time.fixedTime*16)*6;
			
			float _y______;
			Rect _rect___ = @object.guiTexture.pixelInset;
			_y______ = 40+_cos;
			_rect___.height= _y______; @object.guiTexture.pixelInset= _rect___;
			
			float _width_____;
			Rect _rect______ = @object.guiTexture.pixelInset;
			_width_____ = 40+_cos;
			_rect______.width= _width_____; @object.guiTexture.pixelInset= _rect______;
			
		}else{
		
			int ii = 40;
			float _y_______;
			Rect _rect = @object.guiTexture.pixelInset;
			_y_______ = ii;
			_rect.height= _y_______; @object.guiTexture.pixelInset= _rect;
			
			float _width____;
			Rect _rect_____ = @object.guiTexture.pixelInset;
			_width____ = ii;
			_rect_____.width= _width____; @object.guiTexture.pixelInset= _rect_____;
		}
		
	}
}
