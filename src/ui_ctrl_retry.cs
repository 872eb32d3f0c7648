/*
 * Drives a retry button drawn as a GUITexture, with a companion GUIText in object2. Hovering greys
 * the icon and sets shaken. While shaken or the public static shaken2 is set, Update pulses the
 * icon's size and bobs the text. A click clears shaken2 and raises player.doaretry for other code
 * to act on. Update keeps the icon 4 pixels in from Screen.width and Screen.height.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_retry : MonoBehaviour
{

	public GameObject			@object;
	
	public GameObject			object2;
	
	
	private	Color				color1;
	
	public	static Color		color2;
	
	public	static Color		color3;
	
	public	static GameObject 	objt;
	
	private	bool				shaken;
	
	public	static bool			shaken2;
	
	
	
	public	void OnMouseEnter()
	{
		color1 													= @object.guiTexture.color;
		@object.guiTexture.color 								= Color.grey;
		shaken													= true;
		player.hovertip 										= "    Retry";
		player.cursornumber 									= 0;
	}
	
	
	
	public	void Start()
	{
		objt 													= @object;
		color2 													= color1;
		// Colour captured at start, which OnMouseExit restores.
		color3 													= @object.guiTexture.color;
	}
	
	
	
	public	void OnMouseDown()
	{
		shaken2													= false;
		player.doaretry 										= true;
	}
	
	

	public	void OnMouseExit()
	{
		player.hovertip 										= string.Empty;
		if(player.pickObj) player.cursornumber 					= 1;
		else player.cursornumber								= 2;
		
		shaken													= false;
		
		Rect inset 												= @object.guiTexture.pixelInset;
		inset.height 											= 32;
		inset.width 											= 32;
		@object.guiTexture.pixelInset 							= inset;
		
		// While shaken2 is set, the icon keeps whatever colour it has.
		if(!shaken2) @object.guiTexture.color 					= color3;
		
		Vector2 offset 											= object2.guiText.pixelOffset;
		// Moves the text back to rest, undoing the bob from Update.
		offset.y 												= 0;
		object2.guiText.pixelOffset 							= offset;
	}
	
	
	
	public	void Update()
	{
		if(shaken || shaken2)
		{
			var angle 											= Mathf.Cos(Time.fixedTime*16) * 2;
			
			Rect inset 											= @object.guiTexture.pixelInset;
			inset.height 										= 32 + angle;
			inset.width 										= 32 + angle;
			@object.guiTexture.pixelInset 						= inset;
			
			
			// Sine times 4 gives -4 to 4, so offset.y stays between -44 and -36.
			var angle2 											= Mathf.Sin(Time.fixedTime*6) * 4;
			
			Vector2 offset 										= object2.guiText.pixelOffset;
			offset.y 											= -(40 + angle2);
			object2.guiText.pixelOffset 						= offset;
		}
		
		
		Rect pos 												= @object.guiTexture.pixelInset;
		pos.x 													= Screen.width - (pos.width + 4);
		pos.y 													= Screen.height - (pos.height + 4);
		@object.guiTexture.pixelInset 							= pos;
	}


}
