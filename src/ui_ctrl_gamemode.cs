/*
 * Cycles the stored game mode through three codes, each with its own texture and hover text, but
 * only while shot points and score are both zero. Once either is non-zero, Update forces the icon
 * grey every frame, and hovering reports the current mode as playing. A successful click also sets
 * player.scoreupd and player.cancntd to 1. Start copies the textures and the starting colour into
 * static fields. Update pulses and anchors the icon the same way as the other corner controls.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_gamemode : MonoBehaviour 
{
	public GameObject @object;
	public static GameObject objt;
	public Texture tex1;
	public Texture tex2;
	public Texture tex3;
	public static Texture stex1;
	public static Texture stex2;
	public static Texture stex3;
	public static Color color1;
	bool shaken;

	public virtual void Start () 
	{

		color1 = @object.guiTexture.color;
		objt = @object;
		stex1 = tex1;
		stex2 = tex2;
		stex3 = tex3;

	}

	public virtual void OnMouseEnter () 
	{

		if (_obfuscate.Get_ShotPoints() == 0 && _obfuscate.Get_Score() == 0)
		{
			@object.guiTexture.color = Color.grey;
			shaken = true;

			if (_obfuscate.Get_Gamemode() == 126) player.hovertip = "     Classic Mode\n        Selected";
			if (_obfuscate.Get_Gamemode() == 432) player.hovertip = "    Time Attack Mode\n        Selected";
			if (_obfuscate.Get_Gamemode() == 654) player.hovertip = "     Free Play Mode\n        Selected";

			player.cursornumber = 0;

		}
		else
		{

			shaken = true;

			if (_obfuscate.Get_Gamemode() == 126) player.hovertip = "     Classic Mode\n        Playing!";
			if (_obfuscate.Get_Gamemode() == 432) player.hovertip = "    Time Attack Mode\n        Playing!";
			if (_obfuscate.Get_Gamemode() == 654) player.hovertip = "     Free Play Mode\n        Playing!";

			player.cursornumber = 0;

		}

	}

	public virtual void OnMouseDown () 
	{

		if (_obfuscate.Get_ShotPoints() == 0 && _obfuscate.Get_Score() == 0)
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_gamemode,Camera.main.transform,0.06f,8f,0,0);
			
			// The steps are ordered so each click moves exactly one place: 126 becomes 432, 432
			// becomes 654, and 654 becomes 126 by way of the placeholder 123. Without the
			// placeholder, 654 would be set to 126 and the following check would carry it on to
			// 432.
			if (_obfuscate.Get_Gamemode() == 654) _obfuscate.Set_Gamemode(123);
			if (_obfuscate.Get_Gamemode() == 432) _obfuscate.Set_Gamemode(654); 
			if (_obfuscate.Get_Gamemode() == 126) _obfuscate.Set_Gamemode(432); 
			if (_obfuscate.Get_Gamemode() == 123) _obfuscate.Set_Gamemode(126); 
			
			
			if (_obfuscate.Get_Gamemode() == 126) 
			{
				guiTexture.texture = tex1;
				player.hovertip = "     Classic Mode\n        Selected";
			}

			if (_obfuscate.Get_Gamemode() == 432) 
			{
				guiTexture.texture = tex2;
				player.hovertip = "    Time Attack Mode\n        Selected";
			}

			if (_obfuscate.Get_Gamemode() == 654) 
			{
				guiTexture.texture = tex3;
				player.hovertip = "     Free Play Mode\n        Selected";
			}

			player.scoreupd = 1;
			player.cancntd = 1;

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
		// The colour is restored only before play starts; after that, Update keeps the icon grey.
		if (_obfuscate.Get_ShotPoints() == 0 && _obfuscate.Get_Score() == 0) @object.guiTexture.color = color1;

	}

	public virtual void Update () 
	{

		if (shaken) 
		{

			var a = Mathf.Cos(Time.fixedTime*16)*2;

			Rect inset = @object.guiTexture.pixelInset;
			inset.height = 32+a;
			inset.width = 32+a;
			@object.guiTexture.pixelInset = inset;

		}

		Rect pos = @object.guiTexture.pixelInset;
		// At a screen width of 800 and an icon width of 32, x is 472.
		pos.x = Screen.width - (pos.width + 296);
		pos.y = Screen.height - (pos.height + 4);
		@object.guiTexture.pixelInset = pos;
		if (_obfuscate.Get_ShotPoints() != 0 || _obfuscate.Get_Score() != 0) @object.guiTexture.color = Color.grey;

	}

	public virtual void Main () 
	{

	}

}
