/*
 * Positions six GUIText objects every frame in viewport coordinates, using a layout picked by the
 * value Get_Gamemode returns: 126, 432 or 654. Pixel offsets and the texts' rendered rects are
 * divided by Screen.width or Screen.height, so the gaps stay a fixed number of pixels at any
 * resolution and follow text whose size changes. Positions are chained: each object is placed from
 * positions set earlier in the same pass, so statement order matters. Modes 432 and 654 each move
 * one label 800 pixels left of the screen, and any other mode value leaves all six where they are.
 */
using System;
using UnityEngine;
using Random=UnityEngine.Random;


[System.Serializable]
public class ui_hud : MonoBehaviour
{
	public float updateInterval;
	/// <summary>
	/// Text1 to Text3 are placed beside or below the SText objects, so they move whenever an SText
	/// moves or its rendered size changes; each GameObject needs a GUIText component because Update
	/// reads its guiText every frame.
	/// </summary>
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	/// <summary>
	/// SText1 anchors the layout: every other object's vertical position comes from SText1's,
	/// directly or through SText2 and SText3, in all three modes.
	/// </summary>
	public GameObject SText1;
	public GameObject SText2;
	public GameObject SText3;
	[System.NonSerialized]
	public static bool showup;
	float timeleft;
	float timetoshowdn;
	bool showdn;

	public void Update () 
	{
		// Left margin of 53 pixels as a viewport fraction; e.g. on a 1060-pixel-wide screen it is
		// 0.05.
		float sposxsc = (53f / Screen.width);
		// Mode 126 lays out all six texts at the margin or beside one another; each step reads a
		// position written just before it in this frame.
		if (_obfuscate.Get_Gamemode() == 126)
		{
			float sposx1 = sposxsc;
			Vector3 tempposSText1 = SText1.guiText.transform.position;
			tempposSText1.x = sposx1;
			SText1.guiText.transform.position = tempposSText1;
		
			// Subtracts the text's height plus 95.5 pixels from the screen height, then
			// normalizes; e.g. Screen.height 600 and a 20-pixel-high rect give (600 - 115.5) / 600
			// = 0.8075.
			float sposy1 = ((Screen.height - (SText1.guiText.GetScreenRect().height+ 95.5f)) / Screen.height);
			Vector3 tempposSText2 = SText1.guiText.transform.position;
			tempposSText2.y = sposy1;
			SText1.guiText.transform.position = tempposSText2;
		
			float sposx2 = SText1.guiText.transform.position.x;
			Vector3 tempposSText3 = SText2.guiText.transform.position;
			tempposSText3.x = sposx2;
			SText2.guiText.transform.position = tempposSText3;
		
			// SText2 sits below SText1 by SText1's rect height plus a 29-pixel gap, turned into a
			// viewport fraction by dividing by Screen.height.
			float sposy2 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 29f) / Screen.height;
			Vector3 tempposSText4 = SText2.guiText.transform.position;
			tempposSText4.y = sposy2;
			SText2.guiText.transform.position = tempposSText4;
		
			float sposx3 = SText2.guiText.transform.position.x;
			Vector3 tempposSText5 = SText3.guiText.transform.position;
			tempposSText5.x = sposx3;
			SText3.guiText.transform.position = tempposSText5;
		
			// SText3 follows 1 pixel below the bottom of SText2's rect.
			float sposy3 = SText2.guiText.transform.position.y - (SText2.guiText.GetScreenRect().height + 1f) / Screen.height;
			Vector3 tempposSText6 = SText3.guiText.transform.position;
			tempposSText6.y = sposy3;
			SText3.guiText.transform.position = tempposSText6;
		
			// Text1 starts 7 pixels past SText2's rendered width and 2 pixels lower, so it keeps
			// its spacing when SText2's content changes.
			float sposxtex1 = SText2.guiText.transform.position.x + (SText2.guiText.GetScreenRect().width + 7f) / Screen.width;
			Vector3 tempposText1 = Text1.guiText.transform.position;
			tempposText1.x = sposxtex1;
			Text1.guiText.transform.position = tempposText1;
		
			float sposytex1 = SText2.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText2 = Text1.guiText.transform.position;
			tempposText2.y = sposytex1;
			Text1.guiText.transform.position = tempposText2;
		
			// Text2 pairs with SText3 the same way, with an 8-pixel gap.
			float sposxtex2 = SText3.guiText.transform.position.x + (SText3.guiText.GetScreenRect().width + 8f) / Screen.width;
			Vector3 tempposText3 = Text2.guiText.transform.position;
			tempposText3.x = sposxtex2;
			Text2.guiText.transform.position = tempposText3;
		
			float sposytex2 = SText3.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText4 = Text2.guiText.transform.position;
			tempposText4.y = sposytex2;
			Text2.guiText.transform.position = tempposText4;
			
			// Text3 shares SText1's x and drops below it by SText1's height plus 12 pixels.
			float sposxtex3 = SText1.guiText.transform.position.x;
			Vector3 tempposText5 = Text3.guiText.transform.position;
			tempposText5.x = sposxtex3;
			Text3.guiText.transform.position = tempposText5;
		
			float sposytex3 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 12f) / Screen.height;
			Vector3 tempposText6 = Text3.guiText.transform.position;
			tempposText6.y = sposytex3;
			Text3.guiText.transform.position = tempposText6;
		}
		// Mode 432 repeats the mode 126 arithmetic except that SText2 goes 800 pixels left of the
		// screen's left edge; Text1 is placed from SText2's x and moves with it, so SText3 and
		// Text3 take the margin directly instead of inheriting an x.
		if (_obfuscate.Get_Gamemode() == 432)
		{
			float sposx1 = sposxsc;
			Vector3 tempposSText7 = SText1.guiText.transform.position;
			tempposSText7.x = sposx1;
			SText1.guiText.transform.position = tempposSText7;

			float sposy1 = ((Screen.height - (SText1.guiText.GetScreenRect().height + 95.5f)) / Screen.height);
			Vector3 tempposSText8 = SText1.guiText.transform.position;
			tempposSText8.y = sposy1;
			SText1.guiText.transform.position = tempposSText8;
		
			float sposx2 = (-800f / Screen.width);
			Vector3 tempposSText9 = SText2.guiText.transform.position;
			tempposSText9.x = sposx2;
			SText2.guiText.transform.position = tempposSText9;
			
			// SText2's y is still derived from SText1, which keeps SText3 below it at the same
			// vertical spacing as in mode 126.
			float sposy2 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 29f) / Screen.height;
			Vector3 tempposSText10 = SText2.guiText.transform.position;
			tempposSText10.y = sposy2;
			SText2.guiText.transform.position = tempposSText10;
			
			float sposx3 = sposxsc;
			Vector3 tempposSText11 = SText3.guiText.transform.position;
			tempposSText11.x = sposx3;
			SText3.guiText.transform.position = tempposSText11;
		
			float sposy3 = SText2.guiText.transform.position.y - (SText2.guiText.GetScreenRect().height + 1f) / Screen.height;
			Vector3 tempposSText12 = SText3.guiText.transform.position;
			tempposSText12.y = sposy3;
			SText3.guiText.transform.position = tempposSText12;
		
			float sposxtex1 = SText2.guiText.transform.position.x + (SText2.guiText.GetScreenRect().width + 7f) / Screen.width;
			Vector3 tempposText7 = Text1.guiText.transform.position;
			tempposText7.x = sposxtex1;
			Text1.guiText.transform.position = tempposText7;
		
			float sposytex1 = SText2.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText8 = Text1.guiText.transform.position;
			tempposText8.y = sposytex1;
			Text1.guiText.transform.position = tempposText8;

			float sposxtex2 = SText3.guiText.transform.position.x + (SText3.guiText.GetScreenRect().width + 8f) / Screen.width;
			Vector3 tempposText9 = Text2.guiText.transform.position;
			tempposText9.x = sposxtex2;
			Text2.guiText.transform.position = tempposText9;
		
			float sposytex2 = SText3.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText10 = Text2.guiText.transform.position;
			tempposText10.y = sposytex2;
			Text2.guiText.transform.position = tempposText10;
			
			float sposxtex3 = sposxsc;
			Vector3 tempposText11 = Text3.guiText.transform.position;
			tempposText11.x = sposxtex3;
			Text3.guiText.transform.position = tempposText11;
		
			float sposytex3 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 12f) / Screen.height;
			Vector3 tempposText12 = Text3.guiText.transform.position;
			tempposText12.y = sposytex3;
			Text3.guiText.transform.position = tempposText12;
		}
		// Mode 654 moves SText1 instead, 800 pixels left of the left edge; its y is still computed
		// because SText2, SText3 and Text3 take their heights from it, and Text3 copies its x and
		// moves with it.
		if (_obfuscate.Get_Gamemode() == 654)
		{
			float sposx1 = (-800f / Screen.width);
			Vector3 tempposSText13 = SText1.guiText.transform.position;
			tempposSText13.x = sposx1;
			SText1.guiText.transform.position = tempposSText13;

			float sposy1 = ((Screen.height - (SText1.guiText.GetScreenRect().height + 95.5f)) / Screen.height);
			Vector3 tempposSText14 = SText1.guiText.transform.position;
			tempposSText14.y = sposy1;
			SText1.guiText.transform.position = tempposSText14;
			
			// SText2 gets the margin directly here, since SText1's x is now off to the left.
			float sposx2 = sposxsc;
			Vector3 tempposSText15 = SText2.guiText.transform.position;
			tempposSText15.x = sposx2;
			SText2.guiText.transform.position = tempposSText15;
			
			float sposy2 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 29f) / Screen.height;
			Vector3 tempposSText16 = SText2.guiText.transform.position;
			tempposSText16.y = sposy2;
			SText2.guiText.transform.position = tempposSText16;
			
			float sposx3 = sposxsc;
			Vector3 tempposSText17 = SText3.guiText.transform.position;
			tempposSText17.x = sposx3;
			SText3.guiText.transform.position = tempposSText17;
		
			float sposy3 = SText2.guiText.transform.position.y - (SText2.guiText.GetScreenRect().height + 1f) / Screen.height;
			Vector3 tempposSText18 = SText3.guiText.transform.position;
			tempposSText18.y = sposy3;
			SText3.guiText.transform.position = tempposSText18;
		
			float sposxtex1 = SText2.guiText.transform.position.x + (SText2.guiText.GetScreenRect().width + 7f) / Screen.width;
			Vector3 tempposText13 = Text1.guiText.transform.position;
			tempposText13.x = sposxtex1;
			Text1.guiText.transform.position = tempposText13;
		
			float sposytex1 = SText2.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText14 = Text1.guiText.transform.position;
			tempposText14.y = sposytex1;
			Text1.guiText.transform.position = tempposText14;
		
			float sposxtex2 = SText3.guiText.transform.position.x + (SText3.guiText.GetScreenRect().width + 8f) / Screen.width;
			Vector3 tempposText15 = Text2.guiText.transform.position;
			tempposText15.x = sposxtex2;
			Text2.guiText.transform.position = tempposText15;
		
			float sposytex2 = SText3.guiText.transform.position.y - 2f / Screen.height;
			Vector3 tempposText16 = Text2.guiText.transform.position;
			tempposText16.y = sposytex2;
			Text2.guiText.transform.position = tempposText16;
			
			float sposxtex3 = SText1.guiText.transform.position.x;
			Vector3 tempposText17 = Text3.guiText.transform.position;
			tempposText17.x = sposxtex3;
			Text3.guiText.transform.position = tempposText17;
		
			float sposytex3 = SText1.guiText.transform.position.y - (SText1.guiText.GetScreenRect().height + 12f) / Screen.height;
			Vector3 tempposText18 = Text3.guiText.transform.position;
			tempposText18.y = sposytex3;
			Text3.guiText.transform.position = tempposText18;
		}
	}

	
}
