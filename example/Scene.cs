/*
 * Builds the whole scene in code. Each object is made inactive and recorded by make, given its
 * scripts by add, and wired through their public fields; the recorded objects are then activated
 * together, so each Awake sees its references already set. add fills every public Texture and
 * AudioClip field with a blank asset named after the field, and a field named object with the
 * script's own object. Prefabs are registered by name in prefabs and never activated, so Program's
 * spawn command can clone them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scene that Unity would load, built in code: every script on its object with the fields its
/// code uses wired, blank placeholder textures and clips named after their fields, and the prefabs
/// kept inactive.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Keyed by object name; prefab() replaces an earlier entry of the same name.
	/// </summary>
	public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
	/// <summary>
	/// Only objects made through make are listed, and all of them are activated at the end of Load;
	/// prefabs are not listed.
	/// </summary>
	static List<GameObject> objects = new List<GameObject>();

	public static void Load()
	{
		// Only the two lists are cleared here; objects built by an earlier call are not destroyed
		// by Load.
		objects.Clear();
		prefabs.Clear();
		add<_obfuscate>(make("_obfuscate"));

		// Buttons, pinned in place by their own scripts.
		add<ui_ctrl_angle>(gui("ui_ctrl_angle", 32, 32));
		add<ui_ctrl_gamemode>(gui("ui_ctrl_gamemode", 32, 32));
		add<ui_ctrl_fullscreen>(gui("ui_ctrl_fullscreen", 28, 28));
		add<ui_ctrl_kongregate>(gui("ui_ctrl_kongregate", 28, 28));
		add<ui_ctrl_obvotro>(gui("ui_ctrl_obvotro", 28, 28));
		add<ui_ctrl_tips>(gui("ui_ctrl_tips", 32, 32));
		add<ui_ctrl_mute>(gui("ui_ctrl_mute", 32, 32));
		add<ui_ctrl_super>(gui("ui_ctrl_super", 160, 48));
		add<ui_ctrl_title>(gui("ui_ctrl_title", 256, 64));
		ui_ctrl_retry retry = add<ui_ctrl_retry>(gui("ui_ctrl_retry", 32, 32));
		// The retry warning is a text at 0.95, 0.9 of the screen. It gets a null colour and so no
		// ui_gui_font_color; its red comes from tcolor instead.
		retry.object2 = text("ui_retry_warn", "retry", 0.95f, 0.9f, null);
		add<ui_retry_warn>(retry.object2).tcolor = Color.red;
		ui_ctrl_select_ball balls = add<ui_ctrl_select_ball>(gui("ui_ctrl_select_ball", 32, 32));
		GameObject[] row = new GameObject[10];
		// The ten position scripts are found by name, for example "ui_ctrl_select_ballpos1" when i
		// is 0. Type.GetType gives null unless the game's scripts are compiled into an assembly
		// named Assembly-CSharp.
		for (int i = 0; i < 10; i++) {
			row[i] = gui("bpos" + (i + 1), 40, 40);
			add(row[i], System.Type.GetType("ui_ctrl_select_ballpos" + (i + 1) + ", Assembly-CSharp"));
		}
		balls.bpos1 = row[0]; balls.bpos2 = row[1]; balls.bpos3 = row[2]; balls.bpos4 = row[3]; balls.bpos5 = row[4];
		balls.bpos6 = row[5]; balls.bpos7 = row[6]; balls.bpos8 = row[7]; balls.bpos9 = row[8]; balls.bpos10 = row[9];
		balls.bmax = gui("bmax", 40, 40);
		add<ui_ctrl_select_ballmax>(balls.bmax);
		balls.blast = gui("blast", 40, 40);
		add<ui_ctrl_select_lastball>(balls.blast);

		// The help and leaderboard panels, behind their buttons.
		GameObject help = gui("ui_gui_howtoplay", 512, 384, -1);
		add<ui_gui_howtoplay>(help);
		add<ui_ctrl_next>(gui("ui_ctrl_next", 64, 64));
		add<ui_ctrl_back>(gui("ui_ctrl_back", 64, 64));
		add<ui_ctrl_close>(gui("ui_ctrl_close", 64, 64));
		GameObject board = gui("ui_gui_obvotro", 480, 360, -1);
		add<ui_gui_obvotro>(board);

		// HUD, ranking panel, highscore banner and fps readout: GUITexts with their label colours.
		ui_hud hud = add<ui_hud>(make("ui_hud"));
		hud.SText1 = text("hud_SText1", "LEVEL", 0, 0, Color.yellow);
		hud.SText2 = text("hud_SText2", "SCORE", 0, 0, Color.yellow);
		hud.SText3 = text("hud_SText3", "BEST", 0, 0, Color.yellow);
		hud.Text1 = text("hud_Text1", "0", 0, 0, Color.white);
		hud.Text2 = text("hud_Text2", "0", 0, 0, Color.white);
		hud.Text3 = text("hud_Text3", "1", 0, 0, Color.white);

		// The panel starts at 0.7 of the screen width, with z -1 like the other panels.
		GameObject panel = gui("ui_ranking", 300, 110, -1);
		panel.transform.position = new Vector3(0.7f, 0, -1);
		add<ui_ranking_mouse>(panel);
		ui_ranking ranking = add<ui_ranking>(panel);
		ranking.updateInterval = 30;
		// Its texts are children of the panel, which ui_ranking slides: values left, labels right.
		foreach (FieldInfo f in typeof(ui_ranking).GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			bool label = f.Name.StartsWith("S");
			string shown = f.Name == "SText1" ? "online" : f.Name == "SText2" ? "played" : label ? f.Name : "-";
			GameObject t = text("rank_" + f.Name, shown, label ? 0.75f : 0.6f, 0.03f, label ? Color.green : Color.white);
			t.transform.parent = panel.transform;
			f.SetValue(ranking, t);
		}

		ui_latest_highscore banner = add<ui_latest_highscore>(make("ui_latest_highscore"));
		// The banner's SText1 and Text1 sit at x 0.25; its other texts start at the origin.
		banner.updateInterval = 10;
		banner.Text1 = text("hs_Text1", "", 0.25f, 0, Color.yellow);
		banner.Text2 = text("hs_Text2", "", 0, 0, Color.white);
		banner.Text3 = text("hs_Text3", "", 0, 0, Color.white);
		banner.Text4 = text("hs_Text4", "", 0, 0, Color.yellow);
		banner.SText1 = text("hs_SText1", "", 0.25f, 0.03f, Color.white);

		ui_obvotro_title_fps fps = add<ui_obvotro_title_fps>(make("ui_obvotro_title_fps"));
		// Besides the interval, versionControl is set to 1.2 for the title and fps script.
		fps.updateInterval = 0.5f;
		fps.versionControl = 1.2f;
		fps.SText1 = text("fps_SText1", "OBVOTRO", 0.8f, 0.06f, Color.white);
		fps.Text1 = text("fps_Text1", "", 0, 0.03f, Color.white);
		fps.Text2 = text("fps_Text2", "", 0, 0.06f, Color.white);

		// The shared state, the page bridge, sounds and floating messages.
		player shared = add<player>(make("player"));
		shared.howtoplaypanel = help;
		shared.obvotropanel = board;
		// add fills only fields of exact type Texture, so this array is filled by hand.
		// player.Update indexes it with howtoplaymats, which must therefore stay between 0 and 6.
		shared.howtoplaytex = new Texture[7];
		for (int i = 0; i < 7; i++) shared.howtoplaytex[i] = new Texture("howtoplaytex" + i);
		add<_kongregate>(make("_kongregate"));
		add<_sfx_player>(make("_sfx_player"));
		// The message prefab gets a TextMesh and a Renderer before its scripts, and is handed to
		// _gfx_message to clone.
		GameObject msg = prefab("msg");
		msg.AddComponent<TextMesh>();
		msg.AddComponent<Renderer>();
		add<ui_3d_font_color>(msg);
		add<_gfx_message_prefab>(msg);
		add<_gfx_message>(make("_gfx_message")).msg_prefab = msg;

		// The play field.
		add<Camera>(make("Main Camera", new Vector3(0, 0, -10)));
		foreach (string track in new[] { "gl_bg_voices", "gl_bg_music", "gl_bg_bonus" })
			add<AudioSource>(make(track)).clip = new AudioClip(track, 60);
		GameObject light = make("gl_light", new Vector3(0, 20, 0));
		add<Light>(light);
		// The light points down and forward along (0, -1, 1). gl_shadow_projector finds it by the
		// name gl_light every frame, so that name must not change.
		light.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 1), Vector3.up);
		add<gl_shadow_projector>(make("gl_shadow_projector", new Vector3(0, 10, 20)));
		// The table is a heavy body with gravity off; the floor below it has a collider but no
		// rigidbody.
		GameObject table = body(make("gl_table", new Vector3(0, -4, 20)), 100, false);
		GameObject floor = make("gl_floor", new Vector3(0, -20, 20));
		add<Collider>(floor);
		add<gl_floor>(floor);
		GameObject bell = make("gl_bell", new Vector3(12, 0, 24));
		add<Collider>(bell);
		// The bell's model is a child with the Animation; the bell object itself holds the
		// collider and gl_object_bell, which is pointed at the model.
		GameObject bellmodel = make("bell", new Vector3(12, 0, 24));
		bellmodel.transform.parent = bell.transform;
		add<Animation>(bellmodel);
		add<gl_object_bell>(bell).bell = bellmodel;
		add<gl_object_blrdy>(body(make("gl_ballready", new Vector3(0, -2, 5)), 1, false));

		// Prefabs, kept inactive.
		GameObject bomb = prefab("gfx_bomb");
		bomb.AddComponent<ParticleEmitter>();
		bomb.AddComponent<Light>().intensity = 8;
		add<gfx_bomb>(bomb);
		GameObject extra = prefab("gfx_extraball");
		extra.AddComponent<ParticleEmitter>();
		add<gfx_extraball>(extra);
		// These two prefabs carry only an emitter. They must exist before the prefabs["gfx_toxic"]
		// and prefabs["gfx_target"] lookups below.
		prefab("gfx_toxic").AddComponent<ParticleEmitter>();
		prefab("gfx_target").AddComponent<ParticleEmitter>();
		// The plain can gets its script through can(). The other cans pass null and add their own
		// script here, so the returned script can take its effect prefab.
		can("can", typeof(gl_object_cans));
		add<gl_object_cantoxic>(can("notcan", null)).vfxobj = prefabs["gfx_toxic"];
		add<gl_object_bombcan>(can("bombcan", null)).vfxobj = bomb;
		add<gl_object_extracan>(can("extracan", null)).vfxobj = extra;
		GameObject target = body(prefab("target"), 1, false);
		add<gl_object_target>(target).vfxobj = prefabs["gfx_target"];
		// Each pair is a prefab name and its mass: the golf ball is 0.046 and the 8 ball 0.17, all
		// without gravity.
		foreach (var ball in new[] { ("golfball", 0.046f), ("tennisball", 0.058f), ("8ball", 0.17f), ("baseball", 0.145f) })
			add<gl_object_ball>(body(prefab(ball.Item1), ball.Item2, false));

		// Activating everything in one pass keeps any Awake from running before the wiring above
		// is done.
		foreach (GameObject g in objects) g.SetActive(true);
	}

	/// <summary>
	/// Adds a script with its blank textures and clips named after their fields, and @object
	/// pointing at its own object.
	/// </summary>
	static T add<T>(GameObject g) where T : Component
	{
		return (T)add(g, typeof(T));
	}

	static Component add(GameObject g, System.Type type)
	{
		Component c = g.AddComponent(type);
		// Only public instance fields are examined. A Texture[] or a field of a derived type is
		// not matched.
		foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture(f.Name));
			if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 0.5f));
			// This matches a field declared as @object in C#, whose name through reflection is
			// "object".
			if (f.FieldType == typeof(GameObject) && f.Name == "object") f.SetValue(c, g);
		}
		return c;
	}

	// Objects start inactive and are activated together at the end, so Awake finds them wired.
	static GameObject make(string name, Vector3 position = default)
	{
		GameObject g = new GameObject(name);
		g.SetActive(false);
		g.transform.position = position;
		objects.Add(g);
		return g;
	}

	static GameObject gui(string name, float width, float height, float z = 0)
	{
		GameObject g = make(name, new Vector3(0, 0, z));
		// With a zero scale, GetScreenRect is the position scaled to the screen plus pixelInset.
		// At position (0, 0) a 32 by 32 button covers (0, 0, 32, 32) until its script moves it.
		g.transform.localScale = Vector3.zero;
		GUITexture t = g.AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, width, height);
		t.texture = new Texture(name);
		return g;
	}

	static GameObject text(string name, string s, float x, float y, Color? color)
	{
		// x and y are fractions of the screen size. A null colour adds no ui_gui_font_color.
		GameObject g = make(name, new Vector3(x, y, 0));
		g.AddComponent<GUIText>().text = s;
		if (color != null) add<ui_gui_font_color>(g).this_color = color.Value;
		return g;
	}

	static GameObject body(GameObject g, float mass, bool gravity)
	{
		Rigidbody r = g.AddComponent<Rigidbody>();
		r.mass = mass;
		r.useGravity = gravity;
		g.AddComponent<Collider>();
		return g;
	}

	static GameObject prefab(string name)
	{
		GameObject g = new GameObject(name);
		// The prefab is not added to objects, so Load's final loop leaves it inactive.
		g.SetActive(false);
		prefabs[name] = g;
		return g;
	}

	static GameObject can(string name, System.Type script)
	{
		// A can has mass 1 with gravity on, and five named children; only extraface gets a
		// Renderer.
		GameObject g = body(prefab(name), 1, true);
		foreach (string part in new[] { "extraface", "canmod", "cano", "canod", "cylcoll" }) {
			GameObject child = new GameObject(part);
			child.transform.parent = g.transform;
			if (part == "extraface") child.AddComponent<Renderer>();
		}
		if (script != null) add(g, script);
		return g;
	}
}
