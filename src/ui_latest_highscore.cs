/*
 * Polls a score server for the latest posted score and shows it in a four-part banner. Update
 * counts timeleft down and starts the GetLastPost coroutine. That coroutine posts the last seen
 * date and time and parses a comma-separated reply. For a new entry it fills the texts, restores
 * full opacity, plays a sound when player.sfxon is set and starts a 5-second hold. Update then
 * fades the texts out and, every frame, lays them out in a row above SText1.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Random=UnityEngine.Random;


[System.Serializable]
public class ui_latest_highscore : MonoBehaviour
{
	/// <summary>
	/// Seconds between the end of one request and the start of the next; zero or less stops polling
	/// after the first reply, because Update only counts down while timeleft is above zero.
	/// </summary>
	public float updateInterval;	
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject SText1;
	float tex2x;
	float tex3x;
	float fadein;
	float alp = 1f;
	float timeleft;
	bool fadeout;
	/// <summary>
	/// dtup and hrup are posted with each request and replaced from each accepted reply, so the
	/// server receives the date and time fields of the last post seen.
	/// </summary>
	string dtup = "1901-01-01";
	string hrup = "00:00:00";
	string typesco;
	string typescod;
	string postname;
	string postnamed;
	string postscore;
	string postscored;
	
	
	public void Start () {
		// The first request starts 0.1 seconds after Start.
		timeleft = 0.1f;
	}
		
	/// <summary>
	/// Only one request runs at a time: Update sets timeleft to 0 before starting this coroutine
	/// and counts down again only after the reset at its end.
	/// </summary>
	public System.Collections.IEnumerator GetLastPost () {
		string url = "http://scores.example/scknkdn/lstposttm.php";
		WWW www = null;
		WWWForm form = new WWWForm();
		form.AddField("fldtup", dtup);
		form.AddField("flhrup", hrup);
		www = new WWW(url, form);

		yield return www;
			
		// Failed or empty replies, and replies with fewer than five comma-separated fields (name,
		// score, date, time, type), are skipped; the timer is still reset below, so polling goes on.
		if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text) && www.text.Split(","[0]).Length >= 5) { 
			string combined = www.text;
			string [] words = combined.Split( ","[0] );
			postname= words[0];
			postscore = words[1];
			dtup = words[2];
			hrup = words[3];
			typesco = words[4];
			// Only a change in name, score or type refreshes the banner; a repeated reply still
			// updates the stored date and time but shows nothing.
			if (postname != postnamed || postscore != postscored || typesco != typescod)
			{
				postnamed = postname;
				postscored = postscore;
				typescod = typesco;
				// A type other than S, ST, T or TT leaves Text1 and Text4 with their previous
				// text.
				if (typesco == "S") {
					Text1.guiText.text = "New Highscore! ";
					Text4.guiText.text = " pts by ";
				}
				if (typesco == "ST") {
					Text1.guiText.text = "New Highscore Today! ";
					Text4.guiText.text = " pts by ";
				}
				if (typesco == "T") {
					Text1.guiText.text = "New Best Time! ";
					Text4.guiText.text = " seconds by ";
				}
				if (typesco == "TT") {
					Text1.guiText.text = "New Best Time Today! ";
					Text4.guiText.text = " seconds by ";
				}
				Text2.guiText.text = postname;
				Text3.guiText.text = postscore;
				// Holds the banner at full opacity for 5 seconds before the fade, and cuts short
				// any fade already under way.
				fadein = 5f;
				fadeout = false;
				Color tempcolText1 = Text1.guiText.material.color;
				tempcolText1.a = 1f;
				Text1.guiText.material.color = tempcolText1;
				Color tempcolText2 = Text2.guiText.material.color;
				tempcolText2.a = 1f;
				Text2.guiText.material.color = tempcolText2;
				Color tempcolText3 = Text3.guiText.material.color;
				tempcolText3.a = 1f;
				Text3.guiText.material.color = tempcolText3;
				Color tempcolText4 = Text4.guiText.material.color;
				tempcolText4.a = 1f;
				Text4.guiText.material.color = tempcolText4;
				if (player.sfxon)
				  _sfx_player.Play (player.psfx_ui_obvotro, transform, 0.0666f, 0.6f, 0, 0);
			}
		}	
		www.Dispose();
		timeleft=updateInterval;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		if (timeleft > 0)
		{
			timeleft -= Time.deltaTime;
			if (timeleft <= 0)
			{
				timeleft=0;
				StartCoroutine(GetLastPost());
			}
		}	
		if (fadein > 0)
		{
			fadein -= Time.deltaTime;
			if (fadein <= 0)
			{
				fadein = 0;
				alp = 1f;
				fadeout = true; 
			}
		}
		if (fadeout)
		{
				// Dividing by a quarter multiplies the frame time by four, so alpha falls from 1
				// to 0 in about 0.25 seconds, e.g. 15 frames of 1/60 second.
				alp -= Mathf.Clamp01(Time.deltaTime) / (1f / 4f);
				if (alp <= 0)
				  fadeout = false;
				
				Color tempcolText1 = Text1.guiText.material.color;
				tempcolText1.a = alp;
				Text1.guiText.material.color = tempcolText1;
				Color tempcolText2 = Text2.guiText.material.color;
				tempcolText2.a = alp;
				Text2.guiText.material.color = tempcolText2;
				Color tempcolText3 = Text3.guiText.material.color;
				tempcolText3.a = alp;
				Text3.guiText.material.color = tempcolText3;
				Color tempcolText4 = Text4.guiText.material.color;
				tempcolText4.a = alp;
				Text4.guiText.material.color = tempcolText4;
		}		
			// The four texts form one row just above SText1, raised by its rect height plus half a
			// pixel; Text2, Text3 and Text4 copy Text1's y.
			float sposytex1 = SText1.guiText.transform.position.y + (SText1.guiText.GetScreenRect().height + 0.5f) / Screen.height;
			Vector3 tempposText1 = Text1.guiText.transform.position;
			tempposText1.y = sposytex1;
			Text1.guiText.transform.position = tempposText1;
		
			float sposytex2 = Text1.guiText.transform.position.y;
			Vector3 tempposText2 = Text2.guiText.transform.position;
			tempposText2.y = sposytex2;
			Text2.guiText.transform.position = tempposText2;
		
			float sposytex3 = Text2.guiText.transform.position.y;
			Vector3 tempposText3 = Text3.guiText.transform.position;
			tempposText3.y = sposytex3;
			Text3.guiText.transform.position = tempposText3;
		
			float sposytex4 = Text3.guiText.transform.position.y;
			Vector3 tempposText4 = Text4.guiText.transform.position;
			tempposText4.y = sposytex4;
			Text4.guiText.transform.position = tempposText4;
		
			// Horizontal order is Text1, Text3, Text4, Text2, each 2.5 pixels after the previous
			// one's rendered width, e.g. the headline, then the score, " pts by " and the name;
			// Text1 keeps its x from the scene.
			float sposxtex2 = Text1.guiText.transform.position.x + (Text1.guiText.GetScreenRect().width + 2.5f) / Screen.width;
			Vector3 tempposText5 = Text3.guiText.transform.position;
			tempposText5.x = sposxtex2;
			Text3.guiText.transform.position = tempposText5;
		
			float sposxtex3 = Text3.guiText.transform.position.x + (Text3.guiText.GetScreenRect().width + 2.5f) / Screen.width;
			Vector3 tempposText6 = Text4.guiText.transform.position;
			tempposText6.x = sposxtex3;
			Text4.guiText.transform.position = tempposText6;
		
			float sposxtex4 = Text4.guiText.transform.position.x + (Text4.guiText.GetScreenRect().width + 2.5f) / Screen.width;
			Vector3 tempposText7 = Text2.guiText.transform.position;
			tempposText7.x = sposxtex4;
			Text2.guiText.transform.position = tempposText7;
	}

}
