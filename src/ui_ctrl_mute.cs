/*
 * Drives a sound toggle button drawn as a GUITexture. Hovering greys it, sets a tooltip and turns
 * on a size pulse that Update applies each frame. Clicking flips player.sfxon, swaps the icon,
 * mutes or unmutes the three named background AudioSources, and stores the state in PlayerPrefs
 * under "muted". Start copies the object and both textures into statics so other code can reach
 * them.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_mute : MonoBehaviour
{

	public GameObject	 		@object;
	
	public static GameObject 	objt;
	
	/// <summary>
	/// Colour saved on mouse enter and put back on mouse exit.
	/// </summary>
	private	Color				color1;
	
	public Texture				sfxont;
	
	public Texture				sfxofft;
	
	public static Texture		asfxont;
	
	public static Texture		asfxofft;
	
	private	bool				shaken;
	
	
	
	public	void OnMouseEnter()
	{
		// Save the colour before greying it so OnMouseExit can restore it.
		color1 													= @object.guiTexture.color;
		@object.guiTexture.color 								= Color.grey;
		shaken													= true;
		// The tooltip names the action a click would take, not the current state.
		if(player.sfxon) player.hovertip 						= "    Mute";
		else player.hovertip 									= "    Audio";
		player.cursornumber 									= 0;
	}
	
	
	
	
	public	void Start()
	{
		objt 													= @object;
		asfxont 												= sfxont;
		asfxofft 												= sfxofft;
	}
	
	
	
	
	public	void OnMouseDown()
	{
		// Each click inverts the state, so the flag, icon, tooltip, sources and the saved
		// preference stay in step.
		if(player.sfxon)
		{
			player.sfxon 										= false;
			player.hovertip										= "    Audio";
			@object.guiTexture.texture 							= sfxofft;
			
			((AudioSource)GameObject.Find("gl_bg_voices").GetComponent(typeof(AudioSource))).mute 		= true;
			((AudioSource)GameObject.Find("gl_bg_music").GetComponent(typeof(AudioSource))).mute 		= true;
			((AudioSource)GameObject.Find("gl_bg_bonus").GetComponent(typeof(AudioSource))).mute 		= true;
			
			// Stored as the string "1" or "0", not as a bool.
			PlayerPrefs.SetString("muted", "1");
		}
		else
		{
			player.sfxon 										= true;
			player.hovertip 									= "    Mute";
			@object.guiTexture.texture 							= sfxont;
			
			((AudioSource)GameObject.Find("gl_bg_voices").GetComponent(typeof(AudioSource))).mute 		= false;
			((AudioSource)GameObject.Find("gl_bg_music").GetComponent(typeof(AudioSource))).mute 		= false;
			((AudioSource)GameObject.Find("gl_bg_bonus").GetComponent(typeof(AudioSource))).mute 		= false;
			
			PlayerPrefs.SetString("muted", "0");
		}
	}
	

	public	void OnMouseExit()
	{
		player.hovertip 										= string.Empty;
		// Hand the cursor back as 1 or 2, depending on whether an object is being held.
		if(player.pickObj) player.cursornumber 					= 1;
		else player.cursornumber								= 2;
		
		shaken													= false;
		
		// Reset to 32x32, undoing any pulse size left from Update.
		Rect inset 												= @object.guiTexture.pixelInset;
		inset.height 											= 32;
		inset.width 											= 32;
		@object.guiTexture.pixelInset 							= inset;
		
		@object.guiTexture.color 								= color1;
	}
	
	
	
	public	void Update()
	{
		if(shaken)
		{
			// Cosine times 2 gives -2 to 2, so the icon swings between 30 and 34 pixels square.
			var angle 											= Mathf.Cos(Time.fixedTime*16) * 2;
			
			Rect inset 											= @object.guiTexture.pixelInset;
			inset.height 										= 32 + angle;
			inset.width 										= 32 + angle;
			@object.guiTexture.pixelInset 						= inset;
		}
		
		
		
		// Runs every frame, so the anchor follows the pulsing width and any change in screen size.
		// For example, at Screen.width 1024 and width 34, x = 1024 - 68 = 956.
		Rect pos 												= @object.guiTexture.pixelInset;
		pos.x 													= Screen.width - (pos.width + 34);
		pos.y 													= Screen.height - (pos.height + 4);
		@object.guiTexture.pixelInset 							= pos;
	}




}
