/*
 * A back button on the how-to-play panel. Each click plays a sound and moves player.howtoplaymats
 * down one page, wrapping from 0 to 6. Update hides the button off-screen at x 5000 whenever
 * player.howtoplayshow is false.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_back : MonoBehaviour 
{
	public GameObject @object;
	public Color color1;

	public virtual void OnMouseEnter () 
	{

		@object.guiTexture.color = Color.grey;
		player.hovertip = "     Back";
		player.cursornumber = 0;

	}

	public virtual void Start () 
	{

	}

	public virtual void OnMouseDown () 
	{

		if (player.sfxon) _sfx_player.Play(player.psfx_ui_info,transform,0.1666f,1.6f,0,0);
		// The decrement happens inside the test: 0 becomes -1, which fails the check and is reset
		// to 6.
		if ((player.howtoplaymats -= 1) < 0) player.howtoplaymats = 6;

	}

	public virtual void OnMouseExit () 
	{

		player.hovertip = "";
		if (player.pickObj) player.cursornumber = 1; else player.cursornumber = 2;
		Rect inset = @object.guiTexture.pixelInset;
		inset.height = 64;
		inset.width = 64;
		@object.guiTexture.pixelInset = inset;
		// Restores color1, which nothing here assigns, so it holds whatever the inspector set.
		@object.guiTexture.color = color1;

	}

	public virtual void Update () 
	{

		float x = 0;
		if (player.howtoplayshow) x = Screen.width/2 - 268; else x = 5000;
		Rect pos = @object.guiTexture.pixelInset;
		pos.x = x;
		@object.guiTexture.pixelInset = pos;
		pos = @object.guiTexture.pixelInset;
		pos.y = Screen.height/2 - 164;
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
