/*
 * A close button for the how-to-play panel that sits beside the back button. Update hides it
 * off-screen at x 5000 while player.howtoplayshow is false, the same way the back button is
 * hidden.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_close : MonoBehaviour 
{
	public GameObject @object;
	public Color color1;

	public virtual void OnMouseEnter () 
	{

		@object.guiTexture.color = Color.grey;
		player.hovertip = "    Close";
		player.cursornumber = 0;

	}

	public virtual void Start () 
	{

	}

	public virtual void OnMouseDown () 
	{

		// player.howtoplayd acts as a guard: the first click plays a sound, sets player.alphow to
		// 1 and sets the flag. Later clicks do nothing while the flag stays set.
		if (!player.howtoplayd)
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_info,transform,0.1666f,1f,0,0);
			player.alphow = 1;
			player.howtoplayd = true;

		}

	}

	public virtual void OnMouseExit () 
	{

		player.hovertip = "";
		if (player.pickObj) player.cursornumber = 1; else player.cursornumber = 2;
		Rect inset = @object.guiTexture.pixelInset;
		inset.height = 64;
		inset.width = 64;
		@object.guiTexture.pixelInset = inset;
		@object.guiTexture.color = color1;

	}

	public virtual void Update () 
	{

		float x = 0;
		if (player.howtoplayshow) x = Screen.width/2 - 265; else x = 5000;
		Rect pos = @object.guiTexture.pixelInset;
		pos.x = x;
		@object.guiTexture.pixelInset = pos;
		pos = @object.guiTexture.pixelInset;
		pos.y = Screen.height/2 + 104;
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
