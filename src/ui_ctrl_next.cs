/*
 * Steps through how-to-play pages as a GUITexture button. A click plays a UI sound when sound is
 * on and advances player.howtoplaymats. Update parks the button at x 5000 while
 * player.howtoplayshow is false.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_next : MonoBehaviour
{

	public GameObject			@object;
	
	public Color				color1;
	
	
	
	public	void OnMouseEnter()
	{
		@object.guiTexture.color 								= Color.grey;
		player.hovertip 										= "     Next";
		player.cursornumber 										= 0;
	}
	
	
	
	public	void Start()
	{
	}
	
	
	
	public	void OnMouseDown()
	{
		if(player.sfxon) _sfx_player.Play(player.psfx_ui_info, this.transform, 0.1666f, 1.6f, 0, 0);
		// Pre-increment, then wrap: a value of 6 becomes 7, which is over 6, so it goes to 0. The
		// counter therefore cycles through 0 to 6.
		if(++player.howtoplaymats > 6) player.howtoplaymats = 0;
	}
	
	

	public	void OnMouseExit()
	{
		player.hovertip 										= string.Empty;
		if(player.pickObj) player.cursornumber 					= 1;
		else player.cursornumber								= 2;
		
		Rect inset 												= @object.guiTexture.pixelInset;
		// Restores the 64x64 size, unlike the 32-pixel buttons.
		inset.height 											= 64;
		inset.width 											= 64;
		@object.guiTexture.pixelInset 							= inset;
		
		@object.guiTexture.color 								= color1;
	}
	
	
	
	public	void Update()
	{
		float xx												= 0;
		if(player.howtoplayshow)
		{
			// Screen.width/2 is integer division: 1025 gives 512, so x is 712.
			xx 													= Screen.width/2 + 200;
		}
		else
		{
			xx 													= 5000;
		}
		
		Rect pos 												= @object.guiTexture.pixelInset;
		pos.x													= xx;
		@object.guiTexture.pixelInset 							= pos;
		
		pos 													= @object.guiTexture.pixelInset;
		// 164 pixels below mid-screen height, for example 300 - 164 = 136 at height 600.
		pos.y 													= Screen.height/2 - 164;
		@object.guiTexture.pixelInset 							= pos;
	}




}
