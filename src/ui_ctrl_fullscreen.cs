/*
 * A fullscreen button that works only in windowed mode: hover feedback and clicks act only while
 * Screen.fullScreen is false. A click asks for the desktop's current resolution in fullscreen
 * mode. Update pulses the icon while it is hovered and anchors it to the bottom-right corner.
 * Update also watches for any change in fullscreen state and sets ui_ranking.showup when one
 * happens.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_fullscreen : MonoBehaviour 
{
	public GameObject @object;
	public static GameObject objt;
	Color color1;
	Color color2;
	public static Color color3;
	bool shaken;
	bool fullscreend;

	public virtual void OnMouseEnter () 
	{

		if (!Screen.fullScreen)
		{

			color1 = @object.guiTexture.color;
			@object.guiTexture.color = Color.grey;
			shaken = true;
			player.hovertip = "Fullscreen";
			player.cursornumber = 0;

		}

	}

	public virtual void Start () 
	{

		objt = @object;
		color2 = @object.guiTexture.color;
		color3 = color2;

	}

	public virtual void OnMouseDown () 
	{

		if (!Screen.fullScreen)
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_facebook,transform,0.2666f,1.2f,0,0);
			Screen.SetResolution(Screen.currentResolution.width,Screen.currentResolution.height,true);

		}

	}

	public virtual void OnMouseExit () 
	{

		player.hovertip = "";
		if (player.pickObj) player.cursornumber = 1; else player.cursornumber = 2;
		shaken = false;
		Rect inset = @object.guiTexture.pixelInset;
		inset.height = 28;
		inset.width = 28;
		@object.guiTexture.pixelInset = inset;
		// Restores the colour captured in Start rather than the one saved on hover.
		@object.guiTexture.color = color2;

	}

	public virtual void Update () 
	{

		if (shaken) 
		{

			var a = Mathf.Cos(Time.fixedTime*16)*2;

			Rect inset = @object.guiTexture.pixelInset;
			inset.height = 28+a;
			inset.width = 28+a;
			@object.guiTexture.pixelInset = inset;

		}
		
		// fullscreend holds the last state seen and starts false, so a game that launches in
		// fullscreen sets showup on its first frame. Every later toggle, including leaving
		// fullscreen, sets it again.
		if (fullscreend != Screen.fullScreen)
		{

			fullscreend = Screen.fullScreen;
			ui_ranking.showup = true;

		}
	
		Rect pos = @object.guiTexture.pixelInset;
		pos.x = Screen.width - (pos.width + 256);
		pos.y = Screen.height - (pos.height + 6);
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
