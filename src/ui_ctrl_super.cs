/*
 * Runs a clickable banner. Hovering or clicking sets the shared hover tip and cursor, and starts a
 * size pulse that Update applies. Leaving clears the tip, picks the cursor from the pick state and
 * restores the 160 by 48 rest size. Update re-anchors the banner every frame.
 */
using UnityEngine;

[System.Serializable]
public class ui_ctrl_super : MonoBehaviour
{
	public GameObject @object;
	private bool shaken;
	
	public void Start ()
	{
		Vector3 position = this.transform.position;
		// Depth orders this GUI element against others drawn at the default depth.
		position.z= 0.01f; this.transform.position= position;
	}
	public void OnMouseEnter ()
	{
		shaken= true;
		player.hovertip = "Android version available!";
		player.cursornumber = 0;
	}
	public void OnMouseDown ()
	{
		shaken = true;
		player.hovertip = "Android version available!";
		player.cursornumber = 0;
		// Opens a new browser window through JavaScript in the hosting web page.
		Application.ExternalEval("window.open('https://play.google.com/store/apps/details?id=com.example.arcade');");
	}
	public void OnMouseExit ()
	{
		player.hovertip = string.Empty;
	
		// Cursor 1 is used when an object is picked and 2 otherwise.
		if(player.pickObj){
			player.cursornumber= 1;//yellow
		}else{
			player.cursornumber= 2;//red
		}
	
		shaken= false;
		
		// Update stops resizing once shaken is false, so the rest size must be set here.
		Rect inset = @object.guiTexture.pixelInset;
		inset.height= 48; @object.guiTexture.pixelInset= inset;
		
		inset = @object.guiTexture.pixelInset;
		inset.width= 160; @object.guiTexture.pixelInset= inset;
	}
	public void Update ()
	{
		if(shaken) {
		
			float wobble;
			// A 2-pixel swing: width 158 to 162, height 46 to 50.
			wobble= Mathf.Cos(Time.fixedTime*16)*2;
			
			Rect inset = @object.guiTexture.pixelInset;
			inset.height= 48+wobble; @object.guiTexture.pixelInset= inset;
			
			inset = @object.guiTexture.pixelInset;
			inset.width= 160+wobble; @object.guiTexture.pixelInset= inset;
		}
		
		// Position comes after resizing so the top edge stays 8 pixels below the screen height.
		Rect pos = @object.guiTexture.pixelInset;
		pos.x= 185; @object.guiTexture.pixelInset= pos;
		pos = @object.guiTexture.pixelInset;
		pos.y= Screen.height- (@object.guiTexture.pixelInset.height+ 8); @object.guiTexture.pixelInset= pos;
	}
}
