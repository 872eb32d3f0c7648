/*
 * Runs the how-to-play button. Until the player has opened help once, stored as preference
 * "UserHelpOnce" = "1", it stays grey and pulses. The first click on a closed guide sets
 * player.howtoplay and, once each, fires the obvotro and twitter reveals. A click while the guide
 * is shown or open triggers the guide's fade once. Update re-anchors the button every frame.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_tips : MonoBehaviour
{
	public GameObject @object;
	/// <summary>
	/// Static copy of the button object, set in Start for other code to reach.
	/// </summary>
	static public GameObject objt;
	private Color color1;
	private Color color2;
	static public Color color3;
	private bool shaken;
	/// <summary>
	/// Static and true by default: the first-run pulse and grey tint stay until the first opening
	/// click clears them.
	/// </summary>
	static public bool shaken2 = true;
	
	public void OnMouseEnter ()
	{
		color1 =  @object.guiTexture.color;
		@object.guiTexture.color = Color.grey;
		
		shaken= true;
		player.hovertip = "How To Play";
		player.cursornumber = 0;
	}
	public void Start ()
	{
		objt= @object;
		
		color2 =  @object.guiTexture.color;
		color3= color2;
		
		string _help;
		_help= PlayerPrefs.GetString("UserHelpOnce");
		
		// With the flag stored, the pulse is switched off; otherwise the button starts grey.
		if(_help == "1") shaken2= false;else @object.guiTexture.color = Color.grey;
	}
	public void OnMouseDown ()
	{
		if(player.howtoplayshow==false && player.howtoplay==false){
			if(shaken2){
				shaken2= false;
				// Persisting the flag keeps later sessions from starting grey and pulsing.
				PlayerPrefs.SetString("UserHelpOnce", "1");
			}
			if(player.sfxon) _sfx_player.Play(player.psfx_ui_info, this.transform, 0.1666f, 1.4f, 0, 0);
			
			player.howtoplay= true;	
			
			// Each reveal runs only while shown and not yet done; setting its done flag stops it
			// repeating on later clicks.
			if(player.obvotroshow==true && player.obvotrod==false){
				if(player.sfxon) _sfx_player.Play(player.psfx_ui_obvotro, this.transform, 0.2666f, 0.8f, 0, 0);
				player.obvotroalphow=1;	
				player.obvotrod= true;
			}
			
			if(player.twittershow==true && player.twitterd==false){
				if(player.sfxon) _sfx_player.Play(player.psfx_ui_twitter, this.transform, 0.1666f, 0.8f, 0, 0);
				player.twitteralphow=1;	
				player.twitterd= true;
			}
		}else{
			// A click while the guide is shown or open raises player.alphow once, guarded by
			// howtoplayd.
			if(player.howtoplayd==false){
				if(player.sfxon) _sfx_player.Play(player.psfx_ui_info, this.transform, 0.1666f, 1.0f, 0, 0);
				player.alphow= 1;
				player.howtoplayd= true;
			}
		}
	}
	public void OnMouseExit ()
	{
		player.hovertip = string.Empty;
	
		if(player.pickObj){
			player.cursornumber= 1;//yellow
		}else{
			player.cursornumber= 2;//red
		}
	
		shaken= false;
		
		Rect inset = @object.guiTexture.pixelInset;
		inset.height= 32; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.width= 32; @object.guiTexture.pixelInset= inset;
		
		// Restored only once help has been seen, so the first-run grey survives hovering.
		if(shaken2==false)@object.guiTexture.color = color2;
	}
	public void Update ()
	{
		if(shaken || shaken2) {
		
			float wobble;
			wobble= Mathf.Cos(Time.fixedTime*16)*2;
			
			Rect inset = @object.guiTexture.pixelInset;
			inset.height= 32+wobble; @object.guiTexture.pixelInset= inset;
			
			inset = @object.guiTexture.pixelInset;
			inset.width= 32+wobble; @object.guiTexture.pixelInset= inset;
		}
		
		Rect pos = @object.guiTexture.pixelInset;
		// Right edge stays 100 pixels from the screen's right side, recomputed after the size
		// pulse.
		pos.x= Screen.width- (@object.guiTexture.pixelInset.width +100); @object.guiTexture.pixelInset= pos;
		
		pos = @object.guiTexture.pixelInset;
		pos.y= Screen.height- (@object.guiTexture.pixelInset.height +4); @object.guiTexture.pixelInset= pos;
	}
}
