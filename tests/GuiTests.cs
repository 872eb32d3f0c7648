/*
 * Drives the game's interface through the stub engine: each test clicks named objects, runs
 * frames, then checks script fields, the textures, colours and insets of GUI objects, values in
 * PlayerPrefs and the text printed so far, where page scripts appear as "page: ..." lines. Fades
 * and ripples are checked at fixed frame counts, so a change to their speed in the game means
 * changing the counts here.
 */
using UnityEngine;
using Xunit;

public class GuiTests : SceneTest
{
	static GUITexture Gui(string name) { return Find(name).guiTexture; }
	static AudioSource Track(string name) { return Find(name).GetComponent<AudioSource>(); }

	[Fact]
	public void MuteSilencesTheGameAndIsStored()
	{
		Click("ui_ctrl_mute");
		Assert.False(player.sfxon);
		Assert.True(Track("gl_bg_voices").mute && Track("gl_bg_music").mute && Track("gl_bg_bonus").mute);
		Assert.Equal("sfxofft", Gui("ui_ctrl_mute").texture.name);
		// The stub PlayerPrefs also writes the value to playerprefs.txt, so a later start can read
		// it.
		Assert.Equal("1", PlayerPrefs.GetString("muted"));
		// While muted, the bell collision must print no "sound:" line.
		Engine.Collide(Thrown("golfball", 12, 1, 24), Find("gl_bell"));
		Assert.DoesNotContain("sound:", printed.ToString());
		Click("ui_ctrl_mute");
		Assert.True(player.sfxon);
		Assert.False(Track("gl_bg_music").mute);
		Assert.Equal("0", PlayerPrefs.GetString("muted"));
	}

	[Fact]
	public void StoredMuteAndBallComeBackAtTheNextStart()
	{
		// The prefs are written between Engine.Reset and Scene.Load, so the newly loaded scene
		// already finds them; a stored "3" gives ballselect 3 and texture tex4.
		Engine.Reset();
		PlayerPrefs.SetString("muted", "1");
		PlayerPrefs.SetString("sbl", "3");
		Scene.Load();
		Engine.Frames(2);
		Assert.False(player.sfxon);
		Assert.True(Track("gl_bg_voices").mute && Track("gl_bg_music").mute && Track("gl_bg_bonus").mute);
		Assert.Equal("sfxofft", Gui("ui_ctrl_mute").texture.name);
		Assert.Equal(3, player.ballselect);
		Assert.Equal("tex4", Gui("ui_ctrl_select_ball").texture.name);
	}

	[Fact]
	public void RetryStartsTheGameAgain()
	{
		// Every counter is changed first, so the check after retry proves each is reset: shot
		// points, score, knockdowns and balls per level to 0, multiplier, level and round to 1,
		// balls used to 5.
		_obfuscate.Add_ShotPoints(30);
		_obfuscate.Add_Score(100);
		_obfuscate.Increase_Knockdowns();
		_obfuscate.Increase_Multiplier();
		_obfuscate.Increase_BallsUsed();
		_obfuscate.Increase_LevelCount();
		_obfuscate.Increase_RoundCount();
		_obfuscate.Increase_BallsPerLevel();
		Click("ui_ctrl_retry");
		Engine.Frame();
		Assert.False(player.doaretry);
		Assert.Equal(Color.red, Find("ui_retry_warn").guiText.material.color);
		Assert.InRange(Find("ui_retry_warn").guiText.pixelOffset.y, -44f, -36f);
		Assert.Equal(new[] { 0, 0, 0, 1, 5, 1, 1, 0 }, new[] { _obfuscate.Get_ShotPoints(), _obfuscate.Get_Score(), _obfuscate.Get_Knockdowns(),
			_obfuscate.Get_Multiplier(), _obfuscate.Get_BallsUsed(), _obfuscate.Get_LevelCount(), _obfuscate.Get_RoundCount(), _obfuscate.Get_BallsPerLevel() });
		// With shot points back at 0 the mode button works again and gives 432;
		// GameModeCycleAndLockOncePlayHasStarted shows it locked once shot points are above 0.
		Click("ui_ctrl_gamemode");
		Assert.Equal(432, _obfuscate.Get_Gamemode());
	}

	[Fact]
	public void HelpOpensPagesAndCloses()
	{
		Assert.False(Gui("ui_gui_howtoplay").enabled);
		Click("ui_ctrl_tips");
		// Help fades in: after 6 frames alpha is between 0.1 and 0.9 and howtoplayshow is still
		// false; 15 more frames make it opaque.
		Engine.Frames(6);
		Assert.True(Gui("ui_gui_howtoplay").enabled);
		Assert.InRange(Gui("ui_gui_howtoplay").color.a, 0.1f, 0.9f);
		Assert.False(player.howtoplayshow);
		Engine.Frames(15);
		Assert.True(player.howtoplayshow);
		Assert.Equal(1f, Gui("ui_gui_howtoplay").color.a);
		Assert.Equal("howtoplaytex0", Gui("ui_gui_howtoplay").texture.name);

		Click("ui_ctrl_next");
		Engine.Frame();
		Assert.Equal("howtoplaytex1", Gui("ui_gui_howtoplay").texture.name);
		Click("ui_ctrl_back");
		// Pages wrap: next from howtoplaytex0 gives tex1, and back twice goes to tex0, then round
		// to howtoplaytex6.
		Click("ui_ctrl_back");
		Engine.Frame();
		Assert.Equal("howtoplaytex6", Gui("ui_gui_howtoplay").texture.name);

		Click("ui_ctrl_close");
		Engine.Frames(6);
		Assert.InRange(Gui("ui_gui_howtoplay").color.a, 0.1f, 0.9f);
		Engine.Frames(15);
		Assert.False(Gui("ui_gui_howtoplay").enabled);
		Assert.False(player.howtoplay || player.howtoplayshow || player.howtoplayd);
		// Once closed, the next button sits at x = 5000, beyond the 1024-pixel screen, and tips
		// opens help again at once.
		Assert.Equal(5000f, Gui("ui_ctrl_next").pixelInset.x);
		Click("ui_ctrl_tips");
		Assert.True(player.howtoplay);
	}

	[Fact]
	public void LeaderboardOpensOverHelpAndCloses()
	{
		Click("ui_ctrl_tips");
		Engine.Frames(20);
		// Opening the leaderboard over help sets howtoplayd at once; 20 frames later help is
		// disabled and the leaderboard fully shown.
		Click("ui_ctrl_obvotro");
		Assert.True(player.howtoplayd);
		Engine.Frames(20);
		Assert.True(player.obvotroshow);
		Assert.True(Gui("ui_gui_obvotro").enabled);
		Assert.Equal(1f, Gui("ui_gui_obvotro").color.a);
		Assert.False(Gui("ui_gui_howtoplay").enabled);
		Assert.Equal("1", PlayerPrefs.GetString("UserChangeNameOnce"));

		Click("ui_ctrl_obvotro");
		Engine.Frames(20);
		Assert.False(Gui("ui_gui_obvotro").enabled);
		Assert.False(player.obvotro || player.obvotroshow || player.obvotrod);
	}

	[Fact]
	public void KongregateLoginFollowsThePagesAnswers()
	{
		// Until the page answers, a click on the button prints no sign-in call.
		Assert.Contains("page: if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('_kongregate', 'OnKongregateAPILoaded'); };", printed.ToString());
		Click("ui_ctrl_kongregate");
		Assert.DoesNotContain("showSignInBox", printed.ToString());

		// The answer "0|Guest|token" leaves a guest, so the next click prints the sign-in call
		// naming OnKongregateUserSignedIn for the reply.
		Find("_kongregate").SendMessage("OnKongregateAPILoaded", "0|Guest|token");
		Assert.True(_kongregate.isKongregate && _kongregate.isMyGuest);
		Engine.MouseMove(0, 0);
		Click("ui_ctrl_kongregate");
		Assert.Equal("Kongregate Login", player.hovertip);
		Assert.Contains("page: kongregate.services.showSignInBox();", printed.ToString());
		Assert.Contains("'OnKongregateUserSignedIn'", printed.ToString());

		// After "77|ann|token" the player is no longer a guest, ann becomes myuserd and the hover
		// tip, and the button turns grey.
		Find("_kongregate").SendMessage("OnKongregateUserSignedIn", "77|ann|token");
		Engine.Frame();
		Engine.MouseMove(0, 0);
		Click("ui_ctrl_kongregate");
		Assert.False(_kongregate.isMyGuest);
		Assert.Equal("ann", player.myuserd);
		Assert.Equal("Logged in as: ann", player.hovertip);
		Engine.MouseMove(0, 0);
		Assert.Equal(Color.grey, Gui("ui_ctrl_kongregate").color);
	}

	[Fact]
	public void FullscreenTakesTheDesktopResolution()
	{
		// The stub's desktop resolution is fixed at 1920 by 1080, so fullscreen gives Screen.width
		// 1920 and, after a frame, the button's inset x is 1920 - 28 - 256 = 1636.
		Click("ui_ctrl_fullscreen");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1920, Screen.width);
		Engine.Frame();
		Assert.True(ui_ranking.showup);
		Engine.MouseMove(0, 0);
		Engine.Frame();
		Assert.Equal(1920 - 28 - 256, Gui("ui_ctrl_fullscreen").pixelInset.x);
		Click("ui_ctrl_fullscreen");
		Assert.Equal("", player.hovertip);
	}

	[Fact]
	public void AngleButtonCyclesTheShotAngle()
	{
		Click("ui_ctrl_angle");
		Assert.Equal(10, player.angt);
		Assert.Equal("tex2", Gui("ui_ctrl_angle").texture.name);
		Assert.Equal("   Low Angle Shot\n         Selected", player.hovertip);
	}

	[Fact]
	public void AngleCycleAndBonusLevelLock()
	{
		// Each click adds 10 up to 30, then wraps to 0, which brings back tex1; after
		// Set_OBonuslevel a click leaves the angle at 0.
		int[] seen = new int[4];
		for (int i = 0; i < 4; i++) {
			Click("ui_ctrl_angle");
			seen[i] = player.angt;
		}
		Assert.Equal(new[] { 10, 20, 30, 0 }, seen);
		Assert.Equal("tex1", Gui("ui_ctrl_angle").texture.name);
		_obfuscate.Set_OBonuslevel();
		Click("ui_ctrl_angle");
		Assert.Equal(0, player.angt);
	}

	[Fact]
	public void GameModeButtonChangesTheMode()
	{
		Click("ui_ctrl_gamemode");
		Assert.Equal(432, _obfuscate.Get_Gamemode());
		Assert.Equal("tex2", Gui("ui_ctrl_gamemode").texture.name);
		Assert.Equal(1, player.scoreupd);
	}

	[Fact]
	public void GameModeCycleAndLockOncePlayHasStarted()
	{
		// Modes run 432, 654, 126; after 10 shot points the button keeps 126, shows the playing
		// tip and turns grey.
		int[] seen = new int[3];
		for (int i = 0; i < 3; i++) {
			Click("ui_ctrl_gamemode");
			seen[i] = _obfuscate.Get_Gamemode();
		}
		Assert.Equal(new[] { 432, 654, 126 }, seen);
		_obfuscate.Add_ShotPoints(10);
		Engine.MouseMove(0, 0);
		Click("ui_ctrl_gamemode");
		Assert.Equal(126, _obfuscate.Get_Gamemode());
		Assert.Equal("     Classic Mode\n        Playing!", player.hovertip);
		Engine.Frame();
		Assert.Equal(Color.grey, Gui("ui_ctrl_gamemode").color);
	}

	/// <summary>
	/// Reads the x scale of bpos1 to bpos10; a hidden icon has -40 / Screen.height, about -0.052 at
	/// 768 pixels high, and a shown one has 0.
	/// </summary>
	static float[] Row()
	{
		float[] scales = new float[10];
		for (int i = 0; i < 10; i++) scales[i] = Find("bpos" + (i + 1)).transform.localScale.x;
		return scales;
	}

	[Fact]
	public void BallChoiceRipplesTheBallsLeftRow()
	{
		ui_ctrl_select_ball.startch = ui_ctrl_select_ball.startup = false;
		float hidden = -40f / Screen.height;
		Assert.All(Row(), s => Assert.Equal(hidden, s));
		Click("ui_ctrl_select_ball");
		Assert.Equal(2, player.ballselect);
		Engine.Frame();
		Assert.Equal("ltex2", Gui("ui_ctrl_select_ball").texture.name);
		Engine.Frames(60);
		Assert.False(ui_ctrl_select_ball.startch || ui_ctrl_select_ball.startup);
		// The first five icons end shown and the rest hidden; insets step down 40 pixels, from 768
		// - 40 = 728 for bpos1 to 728 - 360 = 368 for bpos10.
		Assert.Equal(new[] { 0f, 0f, 0f, 0f, 0f, hidden, hidden, hidden, hidden, hidden }, Row());
		Assert.Equal("ltex2", Gui("bpos1").texture.name);
		Assert.Equal(40f, Gui("bpos1").GetScreenRect().width);
		Assert.Equal(768 - 40, Gui("bpos1").pixelInset.y);
		Assert.Equal(768 - 40 - 360, Gui("bpos10").pixelInset.y);
	}

	[Fact]
	public void RowWithOneBallLeftBringsTheLastBallIconWithIt()
	{
		ui_ctrl_select_ball.startch = ui_ctrl_select_ball.startup = false;
		// After four Increase_BallsUsed calls only bpos1 stays shown, with the blast icon beside
		// it at inset x 35.
		for (int i = 0; i < 4; i++) _obfuscate.Increase_BallsUsed();
		Engine.Frames(60);
		Assert.Equal(0f, Row()[0]);
		Assert.Equal(-40f / Screen.height, Row()[1]);
		Assert.Equal(0f, Find("blast").transform.localScale.x);
		Assert.Equal(35f, Gui("blast").pixelInset.x);
	}

	[Fact]
	public void LockedBallsAreNotStoredUnlockedOnesAre()
	{
		string[] stored = new string[4];
		for (int i = 0; i < 4; i++) {
			Click("ui_ctrl_select_ball");
			stored[i] = PlayerPrefs.GetString("sbl");
		}
		// The first three clicks store nothing and print sfx_ui_balno; the fourth returns to golf
		// and stores "1", and after ultennisball is set the next click stores "2".
		Assert.Equal(new[] { "", "", "", "1" }, stored);
		Assert.Contains("sound: sfx_ui_balno", printed.ToString());
		Assert.Equal("          Golf\n       Selected", player.hovertip);

		player.ultennisball = true;
		Click("ui_ctrl_select_ball");
		Engine.Frame();
		Assert.Equal("2", PlayerPrefs.GetString("sbl"));
		Assert.Equal("tex2", Gui("ui_ctrl_select_ball").texture.name);
		Assert.Equal("         Tennis\n       Selected", player.hovertip);
	}

	[Fact]
	public void AndroidBannerPulsesAndOpensTheStore()
	{
		Click("ui_ctrl_super");
		Assert.Equal("Android version available!", player.hovertip);
		// The banner sits at z 0.01, 160 pixels wide, with inset y 768 - 48 - 8 = 712.
		Assert.Contains("page: window.open('https://play.google.com/store/apps/details?id=com.example.arcade');", printed.ToString());
		Assert.Equal(0.01f, Find("ui_ctrl_super").transform.position.z);
		Engine.MouseMove(0, 0);
		Assert.Equal("", player.hovertip);
		Assert.Equal(160f, Gui("ui_ctrl_super").pixelInset.width);
		Assert.Equal(768 - 48 - 8, Gui("ui_ctrl_super").pixelInset.y);
	}

	[Fact]
	public void HudLaysOutEachModeAndTheTitle()
	{
		// Both texts start at x 53 / 1024; mode 432 moves hud_SText2 to -800 / 1024, and mode 654
		// moves hud_SText1 there instead.
		Assert.Equal(53f / 1024, Find("hud_SText1").transform.position.x);
		Assert.Equal(53f / 1024, Find("hud_SText2").transform.position.x);
		Assert.Equal(Color.yellow, Find("hud_SText1").guiText.material.color);
		Assert.Equal(new Rect(50, 768 - 64 - 30, 256, 64), Gui("ui_ctrl_title").pixelInset);
		_obfuscate.Set_Gamemode(432);
		Engine.Frame();
		Assert.Equal(-800f / 1024, Find("hud_SText2").transform.position.x);
		Assert.Equal(53f / 1024, Find("hud_SText1").transform.position.x);
		_obfuscate.Set_Gamemode(654);
		Engine.Frame();
		Assert.Equal(-800f / 1024, Find("hud_SText1").transform.position.x);
		Assert.Equal(53f / 1024, Find("hud_SText2").transform.position.x);
	}

	[Fact]
	public void FpsAndVersionReadout()
	{
		Engine.Frames(40);
		Assert.Equal("v1.20", Find("fps_Text1").guiText.text);
		Assert.Equal("60", Find("fps_Text2").guiText.text);
		Assert.Equal(new Color(0, 1, 0, 0.8f), Find("fps_Text2").guiText.material.color);
	}

	[Theory]
	[InlineData(0.25f, "15", 1f, 0f)]
	[InlineData(0.4f, "24", 1f, 0.92f)]
	public void FpsColourBands(float timeScale, string fps, float red, float green)
	{
		// The expected readouts follow 60 × timeScale: 60 × 0.25 = 15 shows red (1, 0), and 60 ×
		// 0.4 = 24 shows green 0.92.
		Time.timeScale = timeScale;
		Engine.Frames(40);
		Assert.Equal(fps, Find("fps_Text2").guiText.text);
		Assert.Equal(red, Find("fps_Text2").guiText.material.color.r);
		Assert.Equal(green, Find("fps_Text2").guiText.material.color.g);
	}
}
