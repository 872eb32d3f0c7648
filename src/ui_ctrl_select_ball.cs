using System;
using System.Runtime;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ui_ctrl_select_ball : MonoBehaviour
{
	/// <summary>
	/// The button whose GUITexture color, pixelInset and texture the hover, pulse, anchoring and
	/// sba code change; Start also publishes it through the static objt.
	/// </summary>
	public UnityEngine.GameObject @object;

	[NonSerialized]
	public static UnityEngine.GameObject objt;

	/// <summary>
	/// First of ten slot objects. The animations walk them in order bpos1 to bpos10, and only the
	/// first 10 - Get_BallsUsed() of them take part; the rest are held at scale redsc by Update.
	/// </summary>
	public UnityEngine.GameObject bpos1;

	public UnityEngine.GameObject bpos2;

	public UnityEngine.GameObject bpos3;

	public UnityEngine.GameObject bpos4;

	public UnityEngine.GameObject bpos5;

	public UnityEngine.GameObject bpos6;

	public UnityEngine.GameObject bpos7;

	public UnityEngine.GameObject bpos8;

	public UnityEngine.GameObject bpos9;

	public UnityEngine.GameObject bpos10;

	/// <summary>
	/// Extra object scaled in step with bpos10: it shrinks and grows with it, and is set to redsc
	/// by Update whenever fewer than ten slots remain.
	/// </summary>
	public UnityEngine.GameObject bmax;

	/// <summary>
	/// Extra object tied to the first slots: it animates with bpos1 only when exactly one slot
	/// remains, is snapped to redsc when bpos2 finishes growing, and is set to redsc by Update when
	/// no slot remains.
	/// </summary>
	public UnityEngine.GameObject blast;

	/// <summary>
	/// Unlocked textures for selections 1, 2, 4 and 3 in that order (tex2 tennis, tex3 baseball,
	/// tex4 billiard by the hovertip text); selection 1 has no locked variant.
	/// </summary>
	public Texture tex1;

	public Texture tex2;

	public Texture tex3;

	public Texture tex4;

	public Texture ltex2;

	public Texture ltex3;

	public Texture ltex4;

	[NonSerialized]
	public static Texture stex1;

	[NonSerialized]
	public static Texture stex2;

	[NonSerialized]
	public static Texture stex3;

	[NonSerialized]
	public static Texture stex4;

	[NonSerialized]
	public static Texture sltex2;

	[NonSerialized]
	public static Texture sltex3;

	[NonSerialized]
	public static Texture sltex4;

	/// <summary>
	/// Texture picked by Update for the current selection and pushed onto all ten slots by
	/// changeit; it stays null until the first click has been processed.
	/// </summary>
	private Texture stex;

	/// <summary>
	/// Button color saved on mouse enter and restored on exit; being static it is shared by every
	/// instance of this component.
	/// </summary>
	[NonSerialized]
	public static Color color1;

	/// <summary>
	/// True between OnMouseEnter and OnMouseExit; while set, Update makes the button's inset size
	/// oscillate.
	/// </summary>
	private bool shaken;

	/// <summary>
	/// Set by OnMouseDown and consumed on the next Update, which chooses the textures and starts
	/// the slot animation.
	/// </summary>
	[NonSerialized]
	public static bool changed;

	/// <summary>
	/// Raised by Update after a new texture is chosen; while it is set and startup is not,
	/// FixedUpdate shrinks the slots. changeit clears it.
	/// </summary>
	[NonSerialized]
	public static bool startch;

	/// <summary>
	/// Raised by changeit once the slots carry the new texture; while set, FixedUpdate grows the
	/// slots back to zero scale, and the last visible slot clears it.
	/// </summary>
	[NonSerialized]
	public static bool startup;

	/// <summary>
	/// Request written from outside this class: on the next Update a value of 2, 4 or 3 puts tex2,
	/// tex3 or tex4 on the button, and any non-zero value is reset to 0.
	/// </summary>
	[NonSerialized]
	public static int sba;

	/// <summary>
	/// Slot count (10 - Get_BallsUsed()) last applied by Update; a mismatch with the current count
	/// makes Update snap the unused slots to redsc again.
	/// </summary>
	[NonSerialized]
	public static int sbu;

	/// <summary>
	/// Negative scale used as the shrunken end of the slot animation; zero is the other end. It is
	/// recomputed from the screen height in Start and Update.
	/// </summary>
	private float redsc;

	/// <summary>
	/// Copy of the last redsc applied in Update, used to detect a change of screen height.
	/// </summary>
	private float redscd;

	/// <summary>
	/// Amount added to or subtracted from each slot's x and y scale per FixedUpdate step.
	/// </summary>
	private float redcn;

	/// <summary>
	/// Defaults only; Start and the first Update replace redsc with the height-based value before
	/// any animation can run.
	/// </summary>
	public ui_ctrl_select_ball()
	{
		redsc = -0.03f;
		redcn = 0.01f;
	}

	static ui_ctrl_select_ball()
	{
	}

	/// <summary>
	/// Publishes the inspector references as statics, computes redsc for the current screen, starts
	/// every slot, bmax and blast at that shrunken scale, and records the remaining-slot count. The
	/// statics must be set here before other code reads them.
	/// </summary>
	public virtual void Start()
	{
		objt = @object;
		stex1 = tex1;
		stex2 = tex2;
		stex3 = tex3;
		stex4 = tex4;
		sltex2 = ltex2;
		sltex3 = ltex3;
		sltex4 = ltex4;
		// Example: with Screen.height 800, redsc = -(40 / 800) = -0.05; with 400 it is -0.1, so a
		// shorter screen gives a larger negative scale.
		redsc = -(40f / Screen.height);
		float a = redsc;
		// Each transform scale is a struct, so it is copied, edited and assigned back for x and
		// then for y; the same pattern repeats for every slot below.
		Vector3 vector3 = bpos1.transform.localScale;
		float single = a;
		vector3.x = single;
		bpos1.transform.localScale = vector3;
		float single1 = redsc;
		Vector3 vector31 = bpos1.transform.localScale;
		vector31.y = single1;
		bpos1.transform.localScale = vector31;
		float single2 = redsc;
		Vector3 vector32 = bpos2.transform.localScale;
		vector32.x = single2;
		bpos2.transform.localScale = vector32;
		float single3 = redsc;
		Vector3 vector33 = bpos2.transform.localScale;
		vector33.y = single3;
		bpos2.transform.localScale = vector33;
		float single4 = redsc;
		Vector3 vector34 = bpos3.transform.localScale;
		vector34.x = single4;
		bpos3.transform.localScale = vector34;
		float single5 = redsc;
		Vector3 vector35 = bpos3.transform.localScale;
		vector35.y = single5;
		bpos3.transform.localScale = vector35;
		float single6 = redsc;
		Vector3 vector36 = bpos4.transform.localScale;
		vector36.x = single6;
		bpos4.transform.localScale = vector36;
		float single7 = redsc;
		Vector3 vector37 = bpos4.transform.localScale;
		vector37.y = single7;
		bpos4.transform.localScale = vector37;
		float single8 = redsc;
		Vector3 vector38 = bpos5.transform.localScale;
		vector38.x = single8;
		bpos5.transform.localScale = vector38;
		float single9 = redsc;
		Vector3 vector39 = bpos5.transform.localScale;
		vector39.y = single9;
		bpos5.transform.localScale = vector39;
		float single10 = redsc;
		Vector3 vector310 = bpos6.transform.localScale;
		vector310.x = single10;
		bpos6.transform.localScale = vector310;
		float single11 = redsc;
		Vector3 vector311 = bpos6.transform.localScale;
		vector311.y = single11;
		bpos6.transform.localScale = vector311;
		float single12 = redsc;
		Vector3 vector312 = bpos7.transform.localScale;
		vector312.x = single12;
		bpos7.transform.localScale = vector312;
		float single13 = redsc;
		Vector3 vector313 = bpos7.transform.localScale;
		vector313.y = single13;
		bpos7.transform.localScale = vector313;
		float single14 = redsc;
		Vector3 vector314 = bpos8.transform.localScale;
		vector314.x = single14;
		bpos8.transform.localScale = vector314;
		float single15 = redsc;
		Vector3 vector315 = bpos8.transform.localScale;
		vector315.y = single15;
		bpos8.transform.localScale = vector315;
		float single16 = redsc;
		Vector3 vector316 = bpos9.transform.localScale;
		vector316.x = single16;
		bpos9.transform.localScale = vector316;
		float single17 = redsc;
		Vector3 vector317 = bpos9.transform.localScale;
		vector317.y = single17;
		bpos9.transform.localScale = vector317;
		float single18 = redsc;
		Vector3 vector318 = bpos10.transform.localScale;
		vector318.x = single18;
		bpos10.transform.localScale = vector318;
		float single19 = redsc;
		Vector3 vector319 = bpos10.transform.localScale;
		vector319.y = single19;
		bpos10.transform.localScale = vector319;
		float single20 = redsc;
		Vector3 vector320 = bmax.transform.localScale;
		vector320.x = single20;
		bmax.transform.localScale = vector320;
		float single21 = redsc;
		Vector3 vector321 = bmax.transform.localScale;
		vector321.y = single21;
		bmax.transform.localScale = vector321;
		// bmax and blast also get z = -0.01 on their world position, which sets their GUI layering
		// relative to the slots.
		float single22 = -0.01f;
		Vector3 vector322 = bmax.transform.position;
		vector322.z = single22;
		bmax.transform.position = vector322;
		float single23 = redsc;
		Vector3 vector323 = blast.transform.localScale;
		vector323.x = single23;
		blast.transform.localScale = vector323;
		float single24 = redsc;
		Vector3 vector324 = blast.transform.localScale;
		vector324.y = single24;
		blast.transform.localScale = vector324;
		float single25 = -0.01f;
		Vector3 vector325 = blast.transform.position;
		vector325.z = single25;
		blast.transform.position = vector325;
		// Seeding sbu with the current count means Update's count check does not trigger on its
		// own; the first Update still forces it through the screen-height branch.
		sbu = 10 - _obfuscate.Get_BallsUsed();
	}

	/// <summary>
	/// Greys the button, starts the pulse and sets the hover text for the current selection,
	/// reporting the unlock requirement when that ball is locked. The original color is saved first
	/// so OnMouseExit can restore it.
	/// </summary>
	public virtual void OnMouseEnter()
	{
		color1 = @object.GetComponent<GUITexture>().color;
		@object.GetComponent<GUITexture>().color = Color.grey;
		shaken = true;
		// The four selection checks are exclusive, so their order (1, 2, 4, 3) does not affect the
		// result.
		if (player.ballselect == 1)
		{
			player.hovertip = "          Golf\n       Selected";
		}
		if (player.ballselect == 2)
		{
			if (!player.ultennisball)
			{
				player.hovertip = "     Beat 5 Levels\n       To Unlock";
			}
			else
			{
				player.hovertip = "         Tennis\n       Selected";
			}
		}
		if (player.ballselect == 4)
		{
			if (!player.ulbaseball)
			{
				player.hovertip = "     Beat 15 Levels\n        To Unlock";
			}
			else
			{
				player.hovertip = "        Baseball\n        Selected";
			}
		}
		if (player.ballselect == 3)
		{
			if (!player.ul8ball)
			{
				player.hovertip = "     Beat 10 Levels\n        To Unlock";
			}
			else
			{
				player.hovertip = "         Billiard\n       Selected";
			}
		}
		// Cursor 0 is used while hovering; OnMouseExit picks 1 or 2 instead.
		player.cursornumber = 0;
	}

	/// <summary>
	/// Advances the selection and gives audio and text feedback. Only an unlocked choice is stored
	/// in PlayerPrefs under "sbl", yet player.ballselect still moves to a locked value, so the next
	/// click continues the cycle from there.
	/// </summary>
	public virtual void OnMouseDown()
	{
		// Cycles 1, 2, 3, 4 and back to 1; for example a click at 4 gives 5, which is wrapped to
		// 1.
		player.ballselect++;
		if (player.ballselect == 5)
		{
			player.ballselect = 1;
		}
		// Raised for every click, locked or not, so Update always refreshes the textures and
		// replays the slot animation.
		changed = true;
		if (player.ballselect == 1)
		{
			if (player.sfxon)
			{
				_sfx_player.Play(player.psfx_ui_balye, Camera.main.transform, 0.06f, 8f, 0, 0);
			}
			player.hovertip = "          Golf\n       Selected";
			// Saved as a string digit matching player.ballselect.
			PlayerPrefs.SetString("sbl", "1");
		}
		if (player.ballselect == 2)
		{
			// Locked branch: plays the rejection sound at pitch-like argument 2 instead of 8 and
			// leaves the saved choice unchanged.
			if (!player.ultennisball)
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balno, Camera.main.transform, 0.06f, 2f, 0, 0);
				}
				player.hovertip = "     Beat 5 Levels\n       To Unlock";
			}
			else
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balye, Camera.main.transform, 0.06f, 8f, 0, 0);
				}
				player.hovertip = "         Tennis\n       Selected";
				PlayerPrefs.SetString("sbl", "2");
			}
		}
		if (player.ballselect == 4)
		{
			if (!player.ulbaseball)
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balno, Camera.main.transform, 0.06f, 2f, 0, 0);
				}
				player.hovertip = "     Beat 15 Levels\n        To Unlock";
			}
			else
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balye, Camera.main.transform, 0.06f, 8f, 0, 0);
				}
				player.hovertip = "        Baseball\n        Selected";
				PlayerPrefs.SetString("sbl", "4");
			}
		}
		if (player.ballselect == 3)
		{
			if (!player.ul8ball)
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balno, Camera.main.transform, 0.06f, 2f, 0, 0);
				}
				player.hovertip = "     Beat 10 Levels\n        To Unlock";
			}
			else
			{
				if (player.sfxon)
				{
					_sfx_player.Play(player.psfx_ui_balye, Camera.main.transform, 0.06f, 8f, 0, 0);
				}
				player.hovertip = "         Billiard\n       Selected";
				PlayerPrefs.SetString("sbl", "3");
			}
		}
	}

	/// <summary>
	/// Undoes OnMouseEnter: clears the hover text, picks the cursor from player.pickObj, stops the
	/// pulse and puts the inset back to 32 by 32 pixels with the saved color.
	/// </summary>
	public virtual void OnMouseExit()
	{
		player.hovertip = string.Empty;
		if (player.pickObj)
		{
			player.cursornumber = 1;
		}
		else
		{
			player.cursornumber = 2;
		}
		shaken = false;
		// The pulse in Update leaves the size anywhere between 30 and 34 pixels, so it is reset
		// explicitly here.
		float single = 32f;
		Rect rect = @object.GetComponent<GUITexture>().pixelInset;
		rect.height = single;
		@object.GetComponent<GUITexture>().pixelInset = rect;
		float single1 = 32f;
		Rect rect1 = @object.GetComponent<GUITexture>().pixelInset;
		rect1.width = single1;
		@object.GetComponent<GUITexture>().pixelInset = rect1;
		// Restores the color captured in OnMouseEnter; if the mouse leaves without having entered,
		// color1 holds whatever was stored last, or the default color.
		@object.GetComponent<GUITexture>().color = color1;
	}

	/// <summary>
	/// Called by FixedUpdate when the last visible slot has finished shrinking. It ends the shrink
	/// phase, gives all ten slots the texture held in stex, and starts the grow phase; the order of
	/// the two flags keeps FixedUpdate from running both phases on the same slot.
	/// </summary>
	public virtual void changeit()
	{
		startch = false;
		bpos1.GetComponent<GUITexture>().texture = stex;
		bpos2.GetComponent<GUITexture>().texture = stex;
		bpos3.GetComponent<GUITexture>().texture = stex;
		bpos4.GetComponent<GUITexture>().texture = stex;
		bpos5.GetComponent<GUITexture>().texture = stex;
		bpos6.GetComponent<GUITexture>().texture = stex;
		bpos7.GetComponent<GUITexture>().texture = stex;
		bpos8.GetComponent<GUITexture>().texture = stex;
		bpos9.GetComponent<GUITexture>().texture = stex;
		bpos10.GetComponent<GUITexture>().texture = stex;
		startup = true;
	}

	/// <summary>
	/// Steps the slot animation at the fixed rate. Shrink phase: while startch is set and startup
	/// is not, each slot k among the first n = 10 - Get_BallsUsed() moves by redcn toward redsc,
	/// starting once slot k-1 is past half of redsc, so the row collapses in a wave. Grow phase:
	/// while startup is set, the same wave moves each slot back up to zero.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// Requires startup to be false so a click during the grow phase does not shrink slots at
		// the same time; the shrink resumes once growth ends, since startch stays set.
		if (startch && !startup)
		{
			// If n is 0 or less no slot is handled, so changeit never runs: startch stays set and
			// the slots keep their old texture.
			if (10 - _obfuscate.Get_BallsUsed() > 0)
			{
				// Scale values are negative, so "greater than redsc" means not yet fully shrunk.
				// Example with redsc -0.05 and redcn 0.01: x goes 0, -0.01, ... -0.05 in about
				// five steps, then the else branch clamps it.
				if (bpos1.transform.localScale.x > redsc)
				{
					float single = bpos1.transform.localScale.x - redcn;
					Vector3 vector3 = bpos1.transform.localScale;
					vector3.x = single;
					bpos1.transform.localScale = vector3;
					float single1 = bpos1.transform.localScale.y - redcn;
					Vector3 vector31 = bpos1.transform.localScale;
					vector31.y = single1;
					bpos1.transform.localScale = vector31;
					// With exactly one slot remaining, blast shrinks in step with bpos1.
					if (10 - _obfuscate.Get_BallsUsed() == 1)
					{
						float single2 = blast.transform.localScale.x - redcn;
						Vector3 vector32 = blast.transform.localScale;
						vector32.x = single2;
						blast.transform.localScale = vector32;
						float single3 = blast.transform.localScale.y - redcn;
						Vector3 vector33 = blast.transform.localScale;
						vector33.y = single3;
						blast.transform.localScale = vector33;
					}
				}
				else
				{
					// Clamping to exactly redsc absorbs float drift from the repeated subtraction,
					// so later comparisons see the exact target.
					float single4 = redsc;
					Vector3 vector34 = bpos1.transform.localScale;
					vector34.x = single4;
					bpos1.transform.localScale = vector34;
					float single5 = redsc;
					Vector3 vector35 = bpos1.transform.localScale;
					vector35.y = single5;
					bpos1.transform.localScale = vector35;
					// The slot at position n is the last one animated, so reaching redsc there
					// ends the shrink phase by calling changeit.
					if (10 - _obfuscate.Get_BallsUsed() == 1)
					{
						changeit();
					}
				}
			}
			// Each later slot waits for its predecessor to pass redsc / 2; with redsc -0.05 slot 2
			// starts once bpos1 drops below -0.025, around its third step, which staggers the
			// wave.
			if (10 - _obfuscate.Get_BallsUsed() > 1)
			{
				if (bpos1.transform.localScale.x < redsc / 2)
				{
					if (bpos2.transform.localScale.x > redsc)
					{
						float single6 = bpos2.transform.localScale.x - redcn;
						Vector3 vector36 = bpos2.transform.localScale;
						vector36.x = single6;
						bpos2.transform.localScale = vector36;
						float single7 = bpos2.transform.localScale.y - redcn;
						Vector3 vector37 = bpos2.transform.localScale;
						vector37.y = single7;
						bpos2.transform.localScale = vector37;
					}
					else
					{
						float single8 = redsc;
						Vector3 vector38 = bpos2.transform.localScale;
						vector38.x = single8;
						bpos2.transform.localScale = vector38;
						float single9 = redsc;
						Vector3 vector39 = bpos2.transform.localScale;
						vector39.y = single9;
						bpos2.transform.localScale = vector39;
						// Same rule as for slot 1: only the slot at position n triggers changeit;
						// slots 3 to 9 below repeat this pattern with their own index.
						if (10 - _obfuscate.Get_BallsUsed() == 2)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 2)
			{
				if (bpos2.transform.localScale.x < redsc / 2)
				{
					if (bpos3.transform.localScale.x > redsc)
					{
						float single10 = bpos3.transform.localScale.x - redcn;
						Vector3 vector310 = bpos3.transform.localScale;
						vector310.x = single10;
						bpos3.transform.localScale = vector310;
						float single11 = bpos3.transform.localScale.y - redcn;
						Vector3 vector311 = bpos3.transform.localScale;
						vector311.y = single11;
						bpos3.transform.localScale = vector311;
					}
					else
					{
						float single12 = redsc;
						Vector3 vector312 = bpos3.transform.localScale;
						vector312.x = single12;
						bpos3.transform.localScale = vector312;
						float single13 = redsc;
						Vector3 vector313 = bpos3.transform.localScale;
						vector313.y = single13;
						bpos3.transform.localScale = vector313;
						if (10 - _obfuscate.Get_BallsUsed() == 3)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 3)
			{
				if (bpos3.transform.localScale.x < redsc / 2)
				{
					if (bpos4.transform.localScale.x > redsc)
					{
						float single14 = bpos4.transform.localScale.x - redcn;
						Vector3 vector314 = bpos4.transform.localScale;
						vector314.x = single14;
						bpos4.transform.localScale = vector314;
						float single15 = bpos4.transform.localScale.y - redcn;
						Vector3 vector315 = bpos4.transform.localScale;
						vector315.y = single15;
						bpos4.transform.localScale = vector315;
					}
					else
					{
						float single16 = redsc;
						Vector3 vector316 = bpos4.transform.localScale;
						vector316.x = single16;
						bpos4.transform.localScale = vector316;
						float single17 = redsc;
						Vector3 vector317 = bpos4.transform.localScale;
						vector317.y = single17;
						bpos4.transform.localScale = vector317;
						if (10 - _obfuscate.Get_BallsUsed() == 4)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 4)
			{
				if (bpos4.transform.localScale.x < redsc / 2)
				{
					if (bpos5.transform.localScale.x > redsc)
					{
						float single18 = bpos5.transform.localScale.x - redcn;
						Vector3 vector318 = bpos5.transform.localScale;
						vector318.x = single18;
						bpos5.transform.localScale = vector318;
						float single19 = bpos5.transform.localScale.y - redcn;
						Vector3 vector319 = bpos5.transform.localScale;
						vector319.y = single19;
						bpos5.transform.localScale = vector319;
					}
					else
					{
						float single20 = redsc;
						Vector3 vector320 = bpos5.transform.localScale;
						vector320.x = single20;
						bpos5.transform.localScale = vector320;
						float single21 = redsc;
						Vector3 vector321 = bpos5.transform.localScale;
						vector321.y = single21;
						bpos5.transform.localScale = vector321;
						if (10 - _obfuscate.Get_BallsUsed() == 5)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 5)
			{
				if (bpos5.transform.localScale.x < redsc / 2)
				{
					if (bpos6.transform.localScale.x > redsc)
					{
						float single22 = bpos6.transform.localScale.x - redcn;
						Vector3 vector322 = bpos6.transform.localScale;
						vector322.x = single22;
						bpos6.transform.localScale = vector322;
						float single23 = bpos6.transform.localScale.y - redcn;
						Vector3 vector323 = bpos6.transform.localScale;
						vector323.y = single23;
						bpos6.transform.localScale = vector323;
					}
					else
					{
						float single24 = redsc;
						Vector3 vector324 = bpos6.transform.localScale;
						vector324.x = single24;
						bpos6.transform.localScale = vector324;
						float single25 = redsc;
						Vector3 vector325 = bpos6.transform.localScale;
						vector325.y = single25;
						bpos6.transform.localScale = vector325;
						if (10 - _obfuscate.Get_BallsUsed() == 6)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 6)
			{
				if (bpos6.transform.localScale.x < redsc / 2)
				{
					if (bpos7.transform.localScale.x > redsc)
					{
						float single26 = bpos7.transform.localScale.x - redcn;
						Vector3 vector326 = bpos7.transform.localScale;
						vector326.x = single26;
						bpos7.transform.localScale = vector326;
						float single27 = bpos7.transform.localScale.y - redcn;
						Vector3 vector327 = bpos7.transform.localScale;
						vector327.y = single27;
						bpos7.transform.localScale = vector327;
					}
					else
					{
						float single28 = redsc;
						Vector3 vector328 = bpos7.transform.localScale;
						vector328.x = single28;
						bpos7.transform.localScale = vector328;
						float single29 = redsc;
						Vector3 vector329 = bpos7.transform.localScale;
						vector329.y = single29;
						bpos7.transform.localScale = vector329;
						if (10 - _obfuscate.Get_BallsUsed() == 7)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 7)
			{
				if (bpos7.transform.localScale.x < redsc / 2)
				{
					if (bpos8.transform.localScale.x > redsc)
					{
						float single30 = bpos8.transform.localScale.x - redcn;
						Vector3 vector330 = bpos8.transform.localScale;
						vector330.x = single30;
						bpos8.transform.localScale = vector330;
						float single31 = bpos8.transform.localScale.y - redcn;
						Vector3 vector331 = bpos8.transform.localScale;
						vector331.y = single31;
						bpos8.transform.localScale = vector331;
					}
					else
					{
						float single32 = redsc;
						Vector3 vector332 = bpos8.transform.localScale;
						vector332.x = single32;
						bpos8.transform.localScale = vector332;
						float single33 = redsc;
						Vector3 vector333 = bpos8.transform.localScale;
						vector333.y = single33;
						bpos8.transform.localScale = vector333;
						if (10 - _obfuscate.Get_BallsUsed() == 8)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 8)
			{
				if (bpos8.transform.localScale.x < redsc / 2)
				{
					if (bpos9.transform.localScale.x > redsc)
					{
						float single34 = bpos9.transform.localScale.x - redcn;
						Vector3 vector334 = bpos9.transform.localScale;
						vector334.x = single34;
						bpos9.transform.localScale = vector334;
						float single35 = bpos9.transform.localScale.y - redcn;
						Vector3 vector335 = bpos9.transform.localScale;
						vector335.y = single35;
						bpos9.transform.localScale = vector335;
					}
					else
					{
						float single36 = redsc;
						Vector3 vector336 = bpos9.transform.localScale;
						vector336.x = single36;
						bpos9.transform.localScale = vector336;
						float single37 = redsc;
						Vector3 vector337 = bpos9.transform.localScale;
						vector337.y = single37;
						bpos9.transform.localScale = vector337;
						if (10 - _obfuscate.Get_BallsUsed() == 9)
						{
							changeit();
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 9)
			{
				if (bpos9.transform.localScale.x < redsc / 2)
				{
					// The tenth slot moves bmax with it, and when it reaches redsc it calls
					// changeit without checking n, since reaching this block needs n above 9.
					if (bpos10.transform.localScale.x > redsc)
					{
						float single38 = bpos10.transform.localScale.x - redcn;
						Vector3 vector338 = bpos10.transform.localScale;
						vector338.x = single38;
						bpos10.transform.localScale = vector338;
						float single39 = bpos10.transform.localScale.y - redcn;
						Vector3 vector339 = bpos10.transform.localScale;
						vector339.y = single39;
						bpos10.transform.localScale = vector339;
						float single40 = bmax.transform.localScale.x - redcn;
						Vector3 vector340 = bmax.transform.localScale;
						vector340.x = single40;
						bmax.transform.localScale = vector340;
						float single41 = bmax.transform.localScale.y - redcn;
						Vector3 vector341 = bmax.transform.localScale;
						vector341.y = single41;
						bmax.transform.localScale = vector341;
					}
					else
					{
						float single42 = redsc;
						Vector3 vector342 = bpos10.transform.localScale;
						vector342.x = single42;
						bpos10.transform.localScale = vector342;
						float single43 = redsc;
						Vector3 vector343 = bpos10.transform.localScale;
						vector343.y = single43;
						bpos10.transform.localScale = vector343;
						float single44 = redsc;
						Vector3 vector344 = bmax.transform.localScale;
						vector344.x = single44;
						bmax.transform.localScale = vector344;
						float single45 = redsc;
						Vector3 vector345 = bmax.transform.localScale;
						vector345.y = single45;
						bmax.transform.localScale = vector345;
						changeit();
					}
				}
			}
		}
		// Grow phase, mirroring the shrink: slots rise by redcn toward zero, and each later slot
		// starts once its predecessor has risen above redsc / 2.
		if (startup)
		{
			if (10 - _obfuscate.Get_BallsUsed() > 0)
			{
				// Negative x means not yet fully grown; example with redsc -0.05 it takes about
				// five steps of 0.01 to reach zero.
				if (bpos1.transform.localScale.x < 0f)
				{
					float single46 = bpos1.transform.localScale.x + redcn;
					Vector3 vector346 = bpos1.transform.localScale;
					vector346.x = single46;
					bpos1.transform.localScale = vector346;
					float single47 = bpos1.transform.localScale.y + redcn;
					Vector3 vector347 = bpos1.transform.localScale;
					vector347.y = single47;
					bpos1.transform.localScale = vector347;
					if (10 - _obfuscate.Get_BallsUsed() == 1)
					{
						float single48 = blast.transform.localScale.x + redcn;
						Vector3 vector348 = blast.transform.localScale;
						vector348.x = single48;
						blast.transform.localScale = vector348;
						float single49 = blast.transform.localScale.y + redcn;
						Vector3 vector349 = blast.transform.localScale;
						vector349.y = single49;
						blast.transform.localScale = vector349;
					}
				}
				else
				{
					// Clamped to exactly zero; this branch runs again on each later step while
					// other slots are still growing, keeping bpos1 at zero.
					float single50 = 0f;
					Vector3 vector350 = bpos1.transform.localScale;
					vector350.x = single50;
					bpos1.transform.localScale = vector350;
					float single51 = 0f;
					Vector3 vector351 = bpos1.transform.localScale;
					vector351.y = single51;
					bpos1.transform.localScale = vector351;
					// When only one slot remains, bpos1 is also the last: growth ends here and
					// blast is pinned at zero with it.
					if (10 - _obfuscate.Get_BallsUsed() == 1)
					{
						startup = false;
						float single52 = 0f;
						Vector3 vector352 = blast.transform.localScale;
						vector352.x = single52;
						blast.transform.localScale = vector352;
						float single53 = 0f;
						Vector3 vector353 = blast.transform.localScale;
						vector353.y = single53;
						blast.transform.localScale = vector353;
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 1)
			{
				// redsc / 2 is negative, so "above" means bpos1 is more than halfway from redsc
				// back to zero.
				if (bpos1.transform.localScale.x > redsc / 2)
				{
					if (bpos2.transform.localScale.x < 0f)
					{
						float single54 = bpos2.transform.localScale.x + redcn;
						Vector3 vector354 = bpos2.transform.localScale;
						vector354.x = single54;
						bpos2.transform.localScale = vector354;
						float single55 = bpos2.transform.localScale.y + redcn;
						Vector3 vector355 = bpos2.transform.localScale;
						vector355.y = single55;
						bpos2.transform.localScale = vector355;
					}
					else
					{
						float single56 = 0f;
						Vector3 vector356 = bpos2.transform.localScale;
						vector356.x = single56;
						bpos2.transform.localScale = vector356;
						float single57 = 0f;
						Vector3 vector357 = bpos2.transform.localScale;
						vector357.y = single57;
						bpos2.transform.localScale = vector357;
						// When bpos2 is fully grown, blast is put back at redsc, so blast only
						// stays at full size when bpos2 is not part of the row.
						float single58 = redsc;
						Vector3 vector358 = blast.transform.localScale;
						vector358.x = single58;
						blast.transform.localScale = vector358;
						float single59 = redsc;
						Vector3 vector359 = blast.transform.localScale;
						vector359.y = single59;
						blast.transform.localScale = vector359;
						// Ends the grow phase when slot 2 is the last visible one; slots 3 to 9
						// below follow the same pattern with their own index.
						if (10 - _obfuscate.Get_BallsUsed() == 2)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 2)
			{
				if (bpos2.transform.localScale.x > redsc / 2)
				{
					if (bpos3.transform.localScale.x < 0f)
					{
						float single60 = bpos3.transform.localScale.x + redcn;
						Vector3 vector360 = bpos3.transform.localScale;
						vector360.x = single60;
						bpos3.transform.localScale = vector360;
						float single61 = bpos3.transform.localScale.y + redcn;
						Vector3 vector361 = bpos3.transform.localScale;
						vector361.y = single61;
						bpos3.transform.localScale = vector361;
					}
					else
					{
						float single62 = 0f;
						Vector3 vector362 = bpos3.transform.localScale;
						vector362.x = single62;
						bpos3.transform.localScale = vector362;
						float single63 = 0f;
						Vector3 vector363 = bpos3.transform.localScale;
						vector363.y = single63;
						bpos3.transform.localScale = vector363;
						if (10 - _obfuscate.Get_BallsUsed() == 3)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 3)
			{
				if (bpos3.transform.localScale.x > redsc / 2)
				{
					if (bpos4.transform.localScale.x < 0f)
					{
						float single64 = bpos4.transform.localScale.x + redcn;
						Vector3 vector364 = bpos4.transform.localScale;
						vector364.x = single64;
						bpos4.transform.localScale = vector364;
						float single65 = bpos4.transform.localScale.y + redcn;
						Vector3 vector365 = bpos4.transform.localScale;
						vector365.y = single65;
						bpos4.transform.localScale = vector365;
					}
					else
					{
						float single66 = 0f;
						Vector3 vector366 = bpos4.transform.localScale;
						vector366.x = single66;
						bpos4.transform.localScale = vector366;
						float single67 = 0f;
						Vector3 vector367 = bpos4.transform.localScale;
						vector367.y = single67;
						bpos4.transform.localScale = vector367;
						if (10 - _obfuscate.Get_BallsUsed() == 4)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 4)
			{
				if (bpos4.transform.localScale.x > redsc / 2)
				{
					if (bpos5.transform.localScale.x < 0f)
					{
						float single68 = bpos5.transform.localScale.x + redcn;
						Vector3 vector368 = bpos5.transform.localScale;
						vector368.x = single68;
						bpos5.transform.localScale = vector368;
						float single69 = bpos5.transform.localScale.y + redcn;
						Vector3 vector369 = bpos5.transform.localScale;
						vector369.y = single69;
						bpos5.transform.localScale = vector369;
					}
					else
					{
						float single70 = 0f;
						Vector3 vector370 = bpos5.transform.localScale;
						vector370.x = single70;
						bpos5.transform.localScale = vector370;
						float single71 = 0f;
						Vector3 vector371 = bpos5.transform.localScale;
						vector371.y = single71;
						bpos5.transform.localScale = vector371;
						if (10 - _obfuscate.Get_BallsUsed() == 5)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 5)
			{
				if (bpos5.transform.localScale.x > redsc / 2)
				{
					if (bpos6.transform.localScale.x < 0f)
					{
						float single72 = bpos6.transform.localScale.x + redcn;
						Vector3 vector372 = bpos6.transform.localScale;
						vector372.x = single72;
						bpos6.transform.localScale = vector372;
						float single73 = bpos6.transform.localScale.y + redcn;
						Vector3 vector373 = bpos6.transform.localScale;
						vector373.y = single73;
						bpos6.transform.localScale = vector373;
					}
					else
					{
						float single74 = 0f;
						Vector3 vector374 = bpos6.transform.localScale;
						vector374.x = single74;
						bpos6.transform.localScale = vector374;
						float single75 = 0f;
						Vector3 vector375 = bpos6.transform.localScale;
						vector375.y = single75;
						bpos6.transform.localScale = vector375;
						if (10 - _obfuscate.Get_BallsUsed() == 6)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 6)
			{
				if (bpos6.transform.localScale.x > redsc / 2)
				{
					if (bpos7.transform.localScale.x < 0f)
					{
						float single76 = bpos7.transform.localScale.x + redcn;
						Vector3 vector376 = bpos7.transform.localScale;
						vector376.x = single76;
						bpos7.transform.localScale = vector376;
						float single77 = bpos7.transform.localScale.y + redcn;
						Vector3 vector377 = bpos7.transform.localScale;
						vector377.y = single77;
						bpos7.transform.localScale = vector377;
					}
					else
					{
						float single78 = 0f;
						Vector3 vector378 = bpos7.transform.localScale;
						vector378.x = single78;
						bpos7.transform.localScale = vector378;
						float single79 = 0f;
						Vector3 vector379 = bpos7.transform.localScale;
						vector379.y = single79;
						bpos7.transform.localScale = vector379;
						if (10 - _obfuscate.Get_BallsUsed() == 7)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 7)
			{
				if (bpos7.transform.localScale.x > redsc / 2)
				{
					if (bpos8.transform.localScale.x < 0f)
					{
						float single80 = bpos8.transform.localScale.x + redcn;
						Vector3 vector380 = bpos8.transform.localScale;
						vector380.x = single80;
						bpos8.transform.localScale = vector380;
						float single81 = bpos8.transform.localScale.y + redcn;
						Vector3 vector381 = bpos8.transform.localScale;
						vector381.y = single81;
						bpos8.transform.localScale = vector381;
					}
					else
					{
						float single82 = 0f;
						Vector3 vector382 = bpos8.transform.localScale;
						vector382.x = single82;
						bpos8.transform.localScale = vector382;
						float single83 = 0f;
						Vector3 vector383 = bpos8.transform.localScale;
						vector383.y = single83;
						bpos8.transform.localScale = vector383;
						if (10 - _obfuscate.Get_BallsUsed() == 8)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 8)
			{
				if (bpos8.transform.localScale.x > redsc / 2)
				{
					if (bpos9.transform.localScale.x < 0f)
					{
						float single84 = bpos9.transform.localScale.x + redcn;
						Vector3 vector384 = bpos9.transform.localScale;
						vector384.x = single84;
						bpos9.transform.localScale = vector384;
						float single85 = bpos9.transform.localScale.y + redcn;
						Vector3 vector385 = bpos9.transform.localScale;
						vector385.y = single85;
						bpos9.transform.localScale = vector385;
					}
					else
					{
						float single86 = 0f;
						Vector3 vector386 = bpos9.transform.localScale;
						vector386.x = single86;
						bpos9.transform.localScale = vector386;
						float single87 = 0f;
						Vector3 vector387 = bpos9.transform.localScale;
						vector387.y = single87;
						bpos9.transform.localScale = vector387;
						if (10 - _obfuscate.Get_BallsUsed() == 9)
						{
							startup = false;
						}
					}
				}
			}
			if (10 - _obfuscate.Get_BallsUsed() > 9)
			{
				if (bpos9.transform.localScale.x > redsc / 2)
				{
					// bmax grows in step with bpos10 and is pinned at zero with it, and the grow
					// phase always ends here because no slot follows the tenth.
					if (bpos10.transform.localScale.x < 0f)
					{
						float single88 = bpos10.transform.localScale.x + redcn;
						Vector3 vector388 = bpos10.transform.localScale;
						vector388.x = single88;
						bpos10.transform.localScale = vector388;
						float single89 = bpos10.transform.localScale.y + redcn;
						Vector3 vector389 = bpos10.transform.localScale;
						vector389.y = single89;
						bpos10.transform.localScale = vector389;
						float single90 = bmax.transform.localScale.x + redcn;
						Vector3 vector390 = bmax.transform.localScale;
						vector390.x = single90;
						bmax.transform.localScale = vector390;
						float single91 = bmax.transform.localScale.y + redcn;
						Vector3 vector391 = bmax.transform.localScale;
						vector391.y = single91;
						bmax.transform.localScale = vector391;
					}
					else
					{
						float single92 = 0f;
						Vector3 vector392 = bpos10.transform.localScale;
						vector392.x = single92;
						bpos10.transform.localScale = vector392;
						float single93 = 0f;
						Vector3 vector393 = bpos10.transform.localScale;
						vector393.y = single93;
						bpos10.transform.localScale = vector393;
						float single94 = 0f;
						Vector3 vector394 = bmax.transform.localScale;
						vector394.x = single94;
						bmax.transform.localScale = vector394;
						float single95 = 0f;
						Vector3 vector395 = bmax.transform.localScale;
						vector395.y = single95;
						bmax.transform.localScale = vector395;
						startup = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Per-frame work: follows screen-height and slot-count changes, turns a click into the new
	/// textures and the start of the shrink phase, applies sba requests, pulses and anchors the
	/// button, and moves the slots for certain game modes. The click handling must run here before
	/// FixedUpdate can animate, since it sets stex and startch.
	/// </summary>
	public virtual void Update()
	{
		// redscd keeps the scale last applied here, so the block below runs on the first frame and
		// again only when the screen height changes, recomputing redsc from it.
		if (redscd != -(40f / Screen.height))
		{
			// Same formula as Start; with Screen.height 600 it gives about -0.0667.
			redsc = -(40f / Screen.height);
			redscd = redsc;
			// Only a blast already at a negative scale is moved to the new redsc; at zero (fully
			// shown) it is left alone.
			if (blast.transform.localScale.x < 0f && blast.transform.localScale.x != redsc)
			{
				float single = redsc;
				Vector3 vector3 = blast.transform.localScale;
				vector3.x = single;
				blast.transform.localScale = vector3;
				float single1 = redsc;
				Vector3 vector31 = blast.transform.localScale;
				vector31.y = single1;
				blast.transform.localScale = vector31;
			}
			// 20 makes the count check below differ from 10 - Get_BallsUsed() (unless that count
			// is 20), so the unused slots are snapped to the new redsc in the same frame.
			sbu = 20;
		}
		// Runs on a screen-height change or when the used-ball count changes, and leaves the slots
		// that are still in use untouched.
		if (sbu != 10 - _obfuscate.Get_BallsUsed())
		{
			// Each test below snaps one slot to redsc when the count is below its position.
			// Example: Get_BallsUsed() 3 gives n 7, so bpos8, bpos9, bpos10 and bmax are set to
			// redsc while bpos1 to bpos7 keep their scale.
			if (10 - _obfuscate.Get_BallsUsed() < 1)
			{
				float single2 = redsc;
				Vector3 vector32 = bpos1.transform.localScale;
				vector32.x = single2;
				bpos1.transform.localScale = vector32;
				float single3 = redsc;
				Vector3 vector33 = bpos1.transform.localScale;
				vector33.y = single3;
				bpos1.transform.localScale = vector33;
				float single4 = redsc;
				Vector3 vector34 = blast.transform.localScale;
				vector34.x = single4;
				blast.transform.localScale = vector34;
				float single5 = redsc;
				Vector3 vector35 = blast.transform.localScale;
				vector35.y = single5;
				blast.transform.localScale = vector35;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 2)
			{
				float single6 = redsc;
				Vector3 vector36 = bpos2.transform.localScale;
				vector36.x = single6;
				bpos2.transform.localScale = vector36;
				float single7 = redsc;
				Vector3 vector37 = bpos2.transform.localScale;
				vector37.y = single7;
				bpos2.transform.localScale = vector37;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 3)
			{
				float single8 = redsc;
				Vector3 vector38 = bpos3.transform.localScale;
				vector38.x = single8;
				bpos3.transform.localScale = vector38;
				float single9 = redsc;
				Vector3 vector39 = bpos3.transform.localScale;
				vector39.y = single9;
				bpos3.transform.localScale = vector39;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 4)
			{
				float single10 = redsc;
				Vector3 vector310 = bpos4.transform.localScale;
				vector310.x = single10;
				bpos4.transform.localScale = vector310;
				float single11 = redsc;
				Vector3 vector311 = bpos4.transform.localScale;
				vector311.y = single11;
				bpos4.transform.localScale = vector311;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 5)
			{
				float single12 = redsc;
				Vector3 vector312 = bpos5.transform.localScale;
				vector312.x = single12;
				bpos5.transform.localScale = vector312;
				float single13 = redsc;
				Vector3 vector313 = bpos5.transform.localScale;
				vector313.y = single13;
				bpos5.transform.localScale = vector313;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 6)
			{
				float single14 = redsc;
				Vector3 vector314 = bpos6.transform.localScale;
				vector314.x = single14;
				bpos6.transform.localScale = vector314;
				float single15 = redsc;
				Vector3 vector315 = bpos6.transform.localScale;
				vector315.y = single15;
				bpos6.transform.localScale = vector315;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 7)
			{
				float single16 = redsc;
				Vector3 vector316 = bpos7.transform.localScale;
				vector316.x = single16;
				bpos7.transform.localScale = vector316;
				float single17 = redsc;
				Vector3 vector317 = bpos7.transform.localScale;
				vector317.y = single17;
				bpos7.transform.localScale = vector317;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 8)
			{
				float single18 = redsc;
				Vector3 vector318 = bpos8.transform.localScale;
				vector318.x = single18;
				bpos8.transform.localScale = vector318;
				float single19 = redsc;
				Vector3 vector319 = bpos8.transform.localScale;
				vector319.y = single19;
				bpos8.transform.localScale = vector319;
			}
			if (10 - _obfuscate.Get_BallsUsed() < 9)
			{
				float single20 = redsc;
				Vector3 vector320 = bpos9.transform.localScale;
				vector320.x = single20;
				bpos9.transform.localScale = vector320;
				float single21 = redsc;
				Vector3 vector321 = bpos9.transform.localScale;
				vector321.y = single21;
				bpos9.transform.localScale = vector321;
			}
			// bmax follows bpos10, so it is shrunk whenever fewer than ten slots remain.
			if (10 - _obfuscate.Get_BallsUsed() < 10)
			{
				float single22 = redsc;
				Vector3 vector322 = bpos10.transform.localScale;
				vector322.x = single22;
				bpos10.transform.localScale = vector322;
				float single23 = redsc;
				Vector3 vector323 = bpos10.transform.localScale;
				vector323.y = single23;
				bpos10.transform.localScale = vector323;
				float single24 = redsc;
				Vector3 vector324 = bmax.transform.localScale;
				vector324.x = single24;
				bmax.transform.localScale = vector324;
				float single25 = redsc;
				Vector3 vector325 = bmax.transform.localScale;
				vector325.y = single25;
				bmax.transform.localScale = vector325;
			}
			// Recording the applied count stops this block from running again until the count or
			// screen height changes.
			sbu = 10 - _obfuscate.Get_BallsUsed();
		}
		// Handles a click from OnMouseDown once: the selection and its unlock flag decide both
		// this object's texture and stex, which changeit later puts on the slots.
		if (changed)
		{
			changed = false;
			if (player.ballselect == 1)
			{
				// This uses the GUITexture on this component's own GameObject, whereas the hover,
				// pulse and sba code use @object's.
				GetComponent<GUITexture>().texture = tex1;
				stex = tex1;
			}
			if (player.ballselect == 2)
			{
				if (player.ultennisball)
				{
					GetComponent<GUITexture>().texture = tex2;
					stex = tex2;
				}
				else
				{
					GetComponent<GUITexture>().texture = ltex2;
					stex = ltex2;
				}
			}
			if (player.ballselect == 4)
			{
				if (player.ulbaseball)
				{
					GetComponent<GUITexture>().texture = tex3;
					stex = tex3;
				}
				else
				{
					GetComponent<GUITexture>().texture = ltex3;
					stex = ltex3;
				}
			}
			if (player.ballselect == 3)
			{
				if (player.ul8ball)
				{
					GetComponent<GUITexture>().texture = tex4;
					stex = tex4;
				}
				else
				{
					GetComponent<GUITexture>().texture = ltex4;
					stex = ltex4;
				}
			}
			// Starts the shrink phase; if a grow phase is still running, FixedUpdate waits for it
			// to end first.
			startch = true;
		}
		// An sba of 1 or any value other than 2, 3 or 4 changes no texture and is only reset.
		if (sba != 0)
		{
			if (sba == 2)
			{
				@object.GetComponent<GUITexture>().texture = tex2;
			}
			if (sba == 4)
			{
				@object.GetComponent<GUITexture>().texture = tex3;
			}
			if (sba == 3)
			{
				@object.GetComponent<GUITexture>().texture = tex4;
			}
			sba = 0;
		}
		// Pulse while hovered: the cosine of 16 times the fixed time keeps an amplitude of 2, so
		// the inset width and height swing between 30 and 34 pixels.
		if (shaken)
		{
			float single26 = Mathf.Cos(Time.fixedTime * 16f) * 2f;
			float item = 32f + single26;
			Rect rect = @object.GetComponent<GUITexture>().pixelInset;
			rect.height = item;
			@object.GetComponent<GUITexture>().pixelInset = rect;
			float item1 = 32f + single26;
			Rect rect1 = @object.GetComponent<GUITexture>().pixelInset;
			rect1.width = item1;
			@object.GetComponent<GUITexture>().pixelInset = rect1;
		}
		// Anchors the inset every frame so its right side sits 64 pixels short of Screen.width;
		// example with width 1024 and a 32-pixel inset, x is 928. The anchor uses the current,
		// possibly pulsing, size.
		float width = Screen.width - (@object.GetComponent<GUITexture>().pixelInset.width + 64f);
		Rect rect2 = @object.GetComponent<GUITexture>().pixelInset;
		rect2.x = width;
		@object.GetComponent<GUITexture>().pixelInset = rect2;
		// Likewise the top of the inset sits 4 pixels short of Screen.height; with 768 and 32, y
		// is 732.
		float height = Screen.height - (@object.GetComponent<GUITexture>().pixelInset.height + 4f);
		Rect rect3 = @object.GetComponent<GUITexture>().pixelInset;
		rect3.y = height;
		@object.GetComponent<GUITexture>().pixelInset = rect3;
		// For these three Get_Gamemode() values the x world position of every slot, blast and bmax
		// is rewritten each frame: to 0 for 126 and to 800 for 432 and 654.
		if (_obfuscate.Get_Gamemode() == 126)
		{
			int num = 0;
			Vector3 vector3 = bpos1.transform.position;
			vector3.x = (float)num;
			bpos1.transform.position = vector3;
			int num1 = 0;
			Vector3 vector31 = bpos2.transform.position;
			vector31.x = (float)num1;
			bpos2.transform.position = vector31;
			int num2 = 0;
			Vector3 vector32 = bpos3.transform.position;
			vector32.x = (float)num2;
			bpos3.transform.position = vector32;
			int num3 = 0;
			Vector3 vector33 = bpos4.transform.position;
			vector33.x = (float)num3;
			bpos4.transform.position = vector33;
			int num4 = 0;
			Vector3 vector34 = bpos5.transform.position;
			vector34.x = (float)num4;
			bpos5.transform.position = vector34;
			int num5 = 0;
			Vector3 vector35 = bpos6.transform.position;
			vector35.x = (float)num5;
			bpos6.transform.position = vector35;
			int num6 = 0;
			Vector3 vector36 = bpos7.transform.position;
			vector36.x = (float)num6;
			bpos7.transform.position = vector36;
			int num7 = 0;
			Vector3 vector37 = bpos8.transform.position;
			vector37.x = (float)num7;
			bpos8.transform.position = vector37;
			int num8 = 0;
			Vector3 vector38 = bpos9.transform.position;
			vector38.x = (float)num8;
			bpos9.transform.position = vector38;
			int num9 = 0;
			Vector3 vector39 = bpos10.transform.position;
			vector39.x = (float)num9;
			bpos10.transform.position = vector39;
			int num10 = 0;
			Vector3 vector310 = blast.transform.position;
			vector310.x = (float)num10;
			blast.transform.position = vector310;
			int num11 = 0;
			Vector3 vector311 = bmax.transform.position;
			vector311.x = (float)num11;
			bmax.transform.position = vector311;
		}
		if (_obfuscate.Get_Gamemode() == 432)
		{
			int num12 = 800;
			Vector3 vector312 = bpos1.transform.position;
			vector312.x = (float)num12;
			bpos1.transform.position = vector312;
			int num13 = 800;
			Vector3 vector313 = bpos2.transform.position;
			vector313.x = (float)num13;
			bpos2.transform.position = vector313;
			int num14 = 800;
			Vector3 vector314 = bpos3.transform.position;
			vector314.x = (float)num14;
			bpos3.transform.position = vector314;
			int num15 = 800;
			Vector3 vector315 = bpos4.transform.position;
			vector315.x = (float)num15;
			bpos4.transform.position = vector315;
			int num16 = 800;
			Vector3 vector316 = bpos5.transform.position;
			vector316.x = (float)num16;
			bpos5.transform.position = vector316;
			int num17 = 800;
			Vector3 vector317 = bpos6.transform.position;
			vector317.x = (float)num17;
			bpos6.transform.position = vector317;
			int num18 = 800;
			Vector3 vector318 = bpos7.transform.position;
			vector318.x = (float)num18;
			bpos7.transform.position = vector318;
			int num19 = 800;
			Vector3 vector319 = bpos8.transform.position;
			vector319.x = (float)num19;
			bpos8.transform.position = vector319;
			int num20 = 800;
			Vector3 vector320 = bpos9.transform.position;
			vector320.x = (float)num20;
			bpos9.transform.position = vector320;
			int num21 = 800;
			Vector3 vector321 = bpos10.transform.position;
			vector321.x = (float)num21;
			bpos10.transform.position = vector321;
			int num22 = 800;
			Vector3 vector322 = blast.transform.position;
			vector322.x = (float)num22;
			blast.transform.position = vector322;
			int num23 = 800;
			Vector3 vector323 = bmax.transform.position;
			vector323.x = (float)num23;
			bmax.transform.position = vector323;
		}
		if (_obfuscate.Get_Gamemode() == 654)
		{
			int num24 = 800;
			Vector3 vector324 = bpos1.transform.position;
			vector324.x = (float)num24;
			bpos1.transform.position = vector324;
			int num25 = 800;
			Vector3 vector325 = bpos2.transform.position;
			vector325.x = (float)num25;
			bpos2.transform.position = vector325;
			int num26 = 800;
			Vector3 vector326 = bpos3.transform.position;
			vector326.x = (float)num26;
			bpos3.transform.position = vector326;
			int num27 = 800;
			Vector3 vector327 = bpos4.transform.position;
			vector327.x = (float)num27;
			bpos4.transform.position = vector327;
			int num28 = 800;
			Vector3 vector328 = bpos5.transform.position;
			vector328.x = (float)num28;
			bpos5.transform.position = vector328;
			int num29 = 800;
			Vector3 vector329 = bpos6.transform.position;
			vector329.x = (float)num29;
			bpos6.transform.position = vector329;
			int num30 = 800;
			Vector3 vector330 = bpos7.transform.position;
			vector330.x = (float)num30;
			bpos7.transform.position = vector330;
			int num31 = 800;
			Vector3 vector331 = bpos8.transform.position;
			vector331.x = (float)num31;
			bpos8.transform.position = vector331;
			int num32 = 800;
			Vector3 vector332 = bpos9.transform.position;
			vector332.x = (float)num32;
			bpos9.transform.position = vector332;
			int num33 = 800;
			Vector3 vector333 = bpos10.transform.position;
			vector333.x = (float)num33;
			bpos10.transform.position = vector333;
			int num34 = 800;
			Vector3 vector334 = blast.transform.position;
			vector334.x = (float)num34;
			blast.transform.position = vector334;
			int num35 = 800;
			Vector3 vector335 = bmax.transform.position;
			vector335.x = (float)num35;
			bmax.transform.position = vector335;
		}
	}
}
