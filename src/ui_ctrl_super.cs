using UnityEngine;

[System.Serializable]
public class ui_ctrl_super : MonoBehaviour
{
	public GameObject @object;
	private bool shaken;
	
	public void Start ()
	{
		// The z value sets draw order among GUI textures, so this nudges the banner in front of
		// ones at z 0.
		float playerposx = 0.01f;
		
		float _z_;
		Vector3 _vector3 = this.transform.position;
		_z_ = playerposx;
		_vector3.z= _z_; this.transform.position= _vector3;
	}
	public void OnMouseEnter ()
	{
		shaken= true;
		// Hover and click both start the pulse and show the same tip.
		player.hovertip = "Android version available!";
		player.cursornumber = 0;
	}
	public void OnMouseDown ()
	{
		shaken = true;
		player.hovertip = "Android version available!";
		player.cursornumber = 0;
		// This works only in a web player page, where it opens the store link in a new window.
		Application.ExternalEval("window.open('https://play.google.com/store/apps/details?id=com.example.arcade');");
	}
	public void OnMouseExit ()
	{
		player.hovertip = string.Empty;
	
		// Gives the cursor back its normal colour, which depends on whether an object is picked.
		if(player.pickObj){
			player.cursornumber= 1;//yellow
		}else{
			player.cursornumber= 2;//red
		}
	
		shaken= false;
		
		// The size must be reset here because Update stops resizing once the pulse is off, which
		// would leave it at whatever size it last had.
		int y = 48;
		Rect _rect = @object.guiTexture.pixelInset;
		float _height;
		_rect.height= _height = y; @object.guiTexture.pixelInset= _rect;
		
		int _x = 160;
		Rect _rect_ = @object.guiTexture.pixelInset;
		float _width_;
		_rect_.width= _width_ = _x; @object.guiTexture.pixelInset= _rect_;
	}
	public void Update ()
	{
		if(shaken) {
		
			float y;
			// This gives a ±2 px wobble around 160x48.
			y= Mathf.Cos(Time.fixedTime*16)*2;
			
			float _h_ = 48+y;
			Rect _rect__ = @object.guiTexture.pixelInset;
			float _height;
			_rect__.height= _height = _h_; @object.guiTexture.pixelInset= _rect__;
			
			float _w_ = 160+y;
			Rect _rect___ = @object.guiTexture.pixelInset;
			float _width_;
			_rect___.width= _width_ = _w_; @object.guiTexture.pixelInset= _rect___;
		}
		
		float _x;
		Rect _rect = @object.guiTexture.pixelInset;
		_x = 185;
		float _x_; _x_ = _x;
		_rect.x= _x_; @object.guiTexture.pixelInset= _rect;
		// Computed after the size change so the top edge stays 8 px below the screen top while the
		// banner pulses.
		_x= Screen.height- (@object.guiTexture.pixelInset.height+ 8);
		float _y_ = _x;
		Rect _rect_ = @object.guiTexture.pixelInset;
		float _y__; _y__ = _y_;
		_rect_.y= _y__; @object.guiTexture.pixelInset= _rect_;
	}
}
