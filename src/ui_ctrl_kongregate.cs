/*
 * A login button for _kongregate. Hovering and clicking act only when _kongregate.isKongregate is
 * true, and a click calls _kongregate.KongregateLogin only for a guest. The hover text shows
 * either a login prompt or the name in player.myuser.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_kongregate : MonoBehaviour 
{
	public GameObject @object;
	public static GameObject objt;
	Color color1;
	Color color2;
	public static Color color3;
	bool shaken;
	bool loggshow;

	public virtual void OnMouseEnter () 
	{

		if (_kongregate.isKongregate)
		{

			color1 = @object.guiTexture.color;
			@object.guiTexture.color = Color.grey;
			shaken = true;
			if (_kongregate.isMyGuest) player.hovertip = "Kongregate Login"; else player.hovertip = "Logged in as: " + player.myuser;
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

		if (_kongregate.isKongregate && _kongregate.isMyGuest)
		{

			if (player.sfxon) _sfx_player.Play(player.psfx_ui_kongregate,transform,0.1666f,1.8f,0,0);
			_kongregate.KongregateLogin();

		}

	}

	public virtual void OnMouseExit () 
	{

		if (player.pickObj) player.cursornumber = 1; else player.cursornumber = 2;
		shaken = false;
		Rect inset = @object.guiTexture.pixelInset;
		inset.height = 28;
		inset.width = 28;
		@object.guiTexture.pixelInset = inset;
		// Once loggshow is set, the icon stays grey after a login because this restore is skipped.
		if (!loggshow) @object.guiTexture.color = color2;
		player.hovertip = "";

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

		// Runs once, on the first frame that shows a non-guest session. loggshow then stays true,
		// so a later return to guest status does not undo the grey.
		if (_kongregate.isKongregate && !_kongregate.isMyGuest && !loggshow) 
		{

			loggshow = true;
			@object.guiTexture.color = Color.grey;
	
		}
		
		Rect pos = @object.guiTexture.pixelInset;
		pos.x = Screen.width - (pos.width + 138);
		pos.y = Screen.height - (pos.height + 6);
		@object.guiTexture.pixelInset = pos;

	}

	public virtual void Main () 
	{

	}

}
