/*
 * A leaderboard button that pulses until the player first clicks it. That first click is
 * remembered across sessions by storing "1" under the PlayerPrefs key "UserChangeNameOnce". A
 * click while player.obvotroshow and player.obvotro are both false sets player.obvotro. It also
 * closes an open how-to-play panel the same way the close button does, and sets
 * player.twitteralphow and player.twitterd in the same pattern. Any other click sets
 * player.obvotroalphow and player.obvotrod, but only the first time.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_obvotro : MonoBehaviour 
{
	public GameObject @object;
	public static GameObject objt;
	Color color1;
	Color color2;
	public static Color color3;
	bool shaken;
	/// <summary>
	/// Static and true by default, so the attention pulse stays on until Start finds the saved key
	/// or the first click clears it.
	/// </summary>
	public static bool shaken2 = true;

	public virtual void OnMouseEnter () 
	{

		color1 = @object.guiTexture.color;
		@object.guiTexture.color = Color.grey;
		shaken = true;
		player.hovertip = "    OBVOTRO\n   Leaderboard";
		player.cursornumber = 0;

	}

	public virtual void Start () 
	{

		objt = @object;
		color2 = @object.guiTexture.color;
		color3 = color2;

		var username = PlayerPrefs.GetString("UserChangeNameOnce");
		// Without the saved key the icon also starts grey, and OnMouseExit leaves it grey until
		// shaken2 is cleared.
		if (username == "1") shaken2  = false;
		else @object.guiTexture.color = Color.grey;

	}

	public virtual void OnMouseDown () 
	{

		if (!player.obvotroshow && !player.obvotro)
		{

			if (shaken2)
			{

				shaken2 = false;
				PlayerPrefs.SetString("UserChangeNameOnce","1");

			}

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_obvotro,transform,0.2666f,1.2f,0,0);
			
			player.obvotro = true;
			if (player.howtoplayshow && !player.howtoplayd)
			{

				if (player.sfxon) _sfx_player.Play(player.psfx_ui_info,transform,0.1666f,1f,0,0);
				player.alphow = 1;
				player.howtoplayd = true;

			}

			if (player.twittershow && !player.twitterd)
			{

				if (player.sfxon) _sfx_player.Play(player.psfx_ui_twitter,transform,0.1666f,0.8f,0,0);
				player.twitteralphow = 1;
				player.twitterd = true;

			}

		}
		else if (!player.obvotrod)
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_obvotro,transform,0.2666f,0.8f,0,0);
			player.obvotroalphow = 1;
			player.obvotrod = true;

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
		if (!shaken2) @object.guiTexture.color = color2;

	}

	public virtual void Update () 
	{

		// shaken2 keeps the icon pulsing even when it is not hovered.
		if (shaken || shaken2) 
		{

			var a = Mathf.Cos(Time.fixedTime*16)*2;

			Rect inset = @object.guiTexture.pixelInset;
			inset.height = 28+a;
			inset.width = 28+a;
			@object.guiTexture.pixelInset = inset;

		}

		Rect pos = @object.guiTexture.pixelInset;
		pos.x = Screen.width - (pos.width + 176);
		pos.y = Screen.height - (pos.height + 6);
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
