using UnityEngine;

[System.Serializable]
public class ui_ctrl_select_lastball : MonoBehaviour
{
	public GameObject @object;
	
	public void Update ()
	{
		float playerheight = 35;
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = playerheight;
		_rect.x= _x; @object.guiTexture.pixelInset= _rect;
		
		// The top edge sits 10 px below the screen top, with x fixed at 35 px.
		playerheight= Screen.height-(@object.guiTexture.pixelInset.height+10);
		float _z_;
		Rect _rect__ = @object.guiTexture.pixelInset;
		_z_ = playerheight;
		_rect__.y= _z_; @object.guiTexture.pixelInset= _rect__;
		
		// A zero x scale on this object turns on the pulse. Any other scale shows a steady 40x40
		// icon.
		if(this.transform.localScale.x==0){
		
			float _cos;
			
			// Size swings between 34 and 46 px, eight cycles a second of fixed time.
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
			Rect _rect____ = @object.guiTexture.pixelInset;
			_y_______ = ii;
			_rect____.height= _y_______; @object.guiTexture.pixelInset= _rect____;
			
			float _width____;
			Rect _rect_____ = @object.guiTexture.pixelInset;
			_width____ = ii;
			_rect_____.width= _width____; @object.guiTexture.pixelInset= _rect_____;
		}
	}
}
