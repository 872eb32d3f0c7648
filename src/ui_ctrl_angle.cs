/*
 * A clickable screen-space icon that cycles the shot angle in player.angt through 0, 10, 20 and
 * 30, swapping its texture and hover text to match. Start copies the inspector references into
 * static fields for code that holds no reference to this component. Hovering greys the icon and
 * sets a pulse flag, which Update turns into a size oscillation. Update also re-anchors the icon
 * near the bottom-right corner every frame.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_angle : MonoBehaviour 
{
	public GameObject @object;
	public static GameObject objt;
	public Texture tex1;
	public Texture tex2;
	public Texture tex3;
	public Texture tex4;
	public static Texture stex1;
	public static Texture stex2;
	public static Texture stex3;
	public static Texture stex4;
	public static Color color1;
	bool shaken;

	public virtual void Start () 
	{

		objt = @object;
		stex1 = tex1;
		stex2 = tex2;
		stex3 = tex3;
		stex4 = tex4;

	}

	public virtual void OnMouseEnter () 
	{

		color1 = @object.guiTexture.color;
		@object.guiTexture.color = Color.grey;
		shaken = true;

		if (player.angt == 0) player.hovertip = "      Direct Shot\n        Selected";
		if (player.angt == 10) player.hovertip = "   Low Angle Shot\n         Selected";
		if (player.angt == 20) player.hovertip = "  Medium Angle Shot\n          Selected";
		if (player.angt == 30) player.hovertip = "   High Angle Shot\n         Selected";

		player.cursornumber = 0;

	}

	public virtual void OnMouseDown () 
	{

		// Clicks are ignored while OBonuslevel() reports true.
		if (!_obfuscate.OBonuslevel())
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_angle,Camera.main.transform,0.06f,8f,0,0);

			// The checks run from high to low so each click advances one step: 10 becomes 20, and
			// the 20 check has already run, so it does not fire again. 30 goes to the placeholder
			// 1 rather than 0, because the 0 check below would otherwise carry it straight on to
			// 10.
			if (player.angt == 30) player.angt = 1;
			if (player.angt == 20) player.angt = 30;
			if (player.angt == 10) player.angt = 20;
			if (player.angt == 0) player.angt = 10;
			if (player.angt == 1) player.angt = 0;

			if (player.angt == 0) 
			{
				guiTexture.texture = tex1;
				player.hovertip = "      Direct Shot\n        Selected";
			}

			if (player.angt == 10) 
			{
				guiTexture.texture = tex2;
				player.hovertip = "   Low Angle Shot\n         Selected";
			}

			if (player.angt == 20) 
			{
				guiTexture.texture = tex3;
				player.hovertip = "  Medium Angle Shot\n          Selected";
			}

			if (player.angt == 30) 
			{
				guiTexture.texture = tex4;
				player.hovertip = "   High Angle Shot\n         Selected";
			}

		}

	}

	public virtual void OnMouseExit () 
	{

		player.hovertip = "";
		if (player.pickObj) player.cursornumber = 1; else player.cursornumber = 2;
		shaken = false;
		Rect inset = @object.guiTexture.pixelInset;
		inset.height = 32;
		inset.width = 32;
		@object.guiTexture.pixelInset = inset;
		@object.guiTexture.color = color1;

	}

	public virtual void Update () 
	{

		if (shaken) 
		{

			// Ranges from -2 to 2, so the icon pulses between 30 and 34 pixels.
			var a = Mathf.Cos(Time.fixedTime*16)*2;

			Rect inset = @object.guiTexture.pixelInset;
			inset.height = 32+a;
			inset.width = 32+a;
			@object.guiTexture.pixelInset = inset;

		}

		Rect pos = @object.guiTexture.pixelInset;
		// The position is recomputed from the current width, so the pulse keeps the right edge
		// fixed; at a screen width of 800 and an icon width of 32, x is 554.
		pos.x = Screen.width - (pos.width + 214);
		pos.y = Screen.height - (pos.height + 4);
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
