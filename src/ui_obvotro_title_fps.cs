/*
 * Shows the version number and a color-coded frame-rate readout, aligning both texts next to
 * SText1 every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ui_obvotro_title_fps : MonoBehaviour
{
	public float updateInterval;
	
	public float versionControl;
	
	/// <summary>
	/// Boxed copy of the version number, shared statically.
	/// </summary>
	static public System.Object verscnt;
	
	public GameObject Text1;
	public GameObject Text2;
	public GameObject SText1;
	
	private float accum = 0;
	private int frames = 0;
	private float timeleft;
	
	public void Start ()
	{
		// First readout comes after 0.1 seconds; later ones come every updateInterval seconds.
		timeleft = 0.1f;
		
		verscnt = versionControl;
		
		Text1.guiText.text= "v"+versionControl.ToString("f2");
	}
	public void Update ()
	{
		timeleft-= Time.deltaTime;
		// Sums the per-frame rate; dividing by the frame count gives the average, e.g. three
		// 0.02-second frames at time scale 1 give 50.
		accum+= Time.timeScale/Time.deltaTime;
		++(frames);
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			Text2.guiText.text= (accum/frames).ToString("f0");
			// Below 20 is red, from 20 up to 30 is yellow, and 30 or more is green.
			if(!((accum/frames)>=20))Text2.guiText.material.color = Color.red;
			if(!((accum/frames)>=30)&&!((accum/frames)<20))Text2.guiText.material.color = Color.yellow;
			if(!((accum/frames)<30))Text2.guiText.material.color = Color.green;
			
			Color col =Text2.guiText.material.color;
			// Alpha is set after the color choice, since each choice replaces it.
			col.a = 0.8f;
			Text2.guiText.material.color = col;
			
			timeleft= updateInterval;
			accum = 0.0f;
			frames = 0;
		}
		
		float xx;
		// Dividing pixel widths by the screen width turns them into viewport units: Text1 sits at
		// SText1's left plus its width less 60 pixels, and Text2 2.5 pixels past its right edge.
		xx = (SText1.guiText.transform.position.x+((SText1.guiText.GetScreenRect().width-60)/Screen.width));
		Vector3 _vector3 = Text1.guiText.transform.position;
		_vector3.x= xx; Text1.guiText.transform.position= _vector3;
		
		float xy;
		xy = (SText1.guiText.transform.position.x+((SText1.guiText.GetScreenRect().width+2.5f)/Screen.width));
		Vector3 _vector3_ = Text2.guiText.transform.position;
		_vector3_.x= xy; Text2.guiText.transform.position= _vector3_;
	}
}
