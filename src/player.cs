using UnityEngine;

/// <summary>
/// The game's shared state, read and written by the other scripts through its statics; its sound
/// clips are set in the inspector and copied to the statics psfx_* in Awake.
/// </summary>
[System.Serializable]
public class player : MonoBehaviour
{
	public AudioClip sfx_balls;
	public AudioClip sfx_balls_combo;
	public AudioClip sfx_can_bomb;
	public AudioClip sfx_can_collision1;
	public AudioClip sfx_can_collision2;
	public AudioClip sfx_can_collision3;
	public AudioClip sfx_can_extra;
	public AudioClip sfx_can_knockdown;
	public AudioClip sfx_can_toxic;
	public AudioClip sfx_gamemode;
	public AudioClip sfx_giggla;
	public AudioClip sfx_gigglb;
	public AudioClip sfx_level_points;
	public AudioClip sfx_ui_angle;
	public AudioClip sfx_ui_balno;
	public AudioClip sfx_ui_balye;
	public AudioClip sfx_ui_facebook;
	public AudioClip sfx_ui_info;
	public AudioClip sfx_ui_kongregate;
	public AudioClip sfx_ui_obvotro;
	public AudioClip sfx_ui_twitter;

	public static AudioClip psfx_balls;
	public static AudioClip psfx_balls_combo;
	public static AudioClip psfx_can_bomb;
	public static AudioClip psfx_can_collision1;
	public static AudioClip psfx_can_collision2;
	public static AudioClip psfx_can_collision3;
	public static AudioClip psfx_can_extra;
	public static AudioClip psfx_can_knockdown;
	public static AudioClip psfx_can_toxic;
	public static AudioClip psfx_gamemode;
	public static AudioClip psfx_giggla;
	public static AudioClip psfx_gigglb;
	public static AudioClip psfx_level_points;
	public static AudioClip psfx_ui_angle;
	public static AudioClip psfx_ui_balno;
	public static AudioClip psfx_ui_balye;
	public static AudioClip psfx_ui_facebook;
	public static AudioClip psfx_ui_info;
	public static AudioClip psfx_ui_kongregate;
	public static AudioClip psfx_ui_obvotro;
	public static AudioClip psfx_ui_twitter;

	public static bool sfxon;
	public static bool cansilence;
	public static bool shakeNow;
	public static string hovertip;
	public static int cursornumber;
	public static Transform pickObj;
	public static int angt;
	public static int ballselect;
	public static bool ultennisball;
	public static bool ul8ball;
	public static bool ulbaseball;
	public static int scoreupd;
	public static int cancntd;
	public static bool doaretry;
	public static string myuser;
	public static string myuserd;

	public static bool howtoplay;
	public static bool howtoplayshow;
	public static bool howtoplayd;
	public static int howtoplaymats;
	public static float alphow;

	public static bool obvotro;
	public static bool obvotroshow;
	public static bool obvotrod;
	public static float obvotroalphow;

	public static bool twittershow;
	public static bool twitterd;
	public static float twitteralphow;

	/// <summary>
	/// The help panel (the object ui_gui_howtoplay places) and its pages, and the leaderboard panel
	/// (the object ui_gui_obvotro places).
	/// </summary>
	public GameObject howtoplaypanel;
	public Texture[] howtoplaytex;
	public GameObject obvotropanel;
	private bool restored;

	public void Awake()
	{
		psfx_balls = sfx_balls;
		psfx_balls_combo = sfx_balls_combo;
		psfx_can_bomb = sfx_can_bomb;
		psfx_can_collision1 = sfx_can_collision1;
		psfx_can_collision2 = sfx_can_collision2;
		psfx_can_collision3 = sfx_can_collision3;
		psfx_can_extra = sfx_can_extra;
		psfx_can_knockdown = sfx_can_knockdown;
		psfx_can_toxic = sfx_can_toxic;
		psfx_gamemode = sfx_gamemode;
		psfx_giggla = sfx_giggla;
		psfx_gigglb = sfx_gigglb;
		psfx_level_points = sfx_level_points;
		psfx_ui_angle = sfx_ui_angle;
		psfx_ui_balno = sfx_ui_balno;
		psfx_ui_balye = sfx_ui_balye;
		psfx_ui_facebook = sfx_ui_facebook;
		psfx_ui_info = sfx_ui_info;
		psfx_ui_kongregate = sfx_ui_kongregate;
		psfx_ui_obvotro = sfx_ui_obvotro;
		psfx_ui_twitter = sfx_ui_twitter;

		// Start values: sound on unless the last session muted it, golf ball, nothing open.
		sfxon = PlayerPrefs.GetString("muted") != "1";
		cansilence = false;
		shakeNow = false;
		hovertip = "";
		cursornumber = 2;
		pickObj = null;
		angt = 0;
		ballselect = 1;
		scoreupd = 0;
		cancntd = 0;
		doaretry = false;
		myuser = "";
		myuserd = "";
		howtoplay = howtoplayshow = howtoplayd = false;
		howtoplaymats = 0;
		alphow = 0;
		obvotro = obvotroshow = obvotrod = false;
		obvotroalphow = 0;
		twittershow = twitterd = false;
		twitteralphow = 0;

		// The ball stored by ui_ctrl_select_ball comes back, with its icon through sba.
		string sbl = PlayerPrefs.GetString("sbl");
		if (sbl == "1" || sbl == "2" || sbl == "3" || sbl == "4") {
			ballselect = int.Parse(sbl);
			ui_ctrl_select_ball.sba = ballselect;
		}
	}

	public void Update()
	{
		// Once the other scripts have started and set their statics, a stored mute shows as
		// ui_ctrl_mute's own click would.
		if (!restored) {
			restored = true;
			if (!sfxon) {
				ui_ctrl_mute.objt.guiTexture.texture = ui_ctrl_mute.asfxofft;
				((AudioSource)GameObject.Find("gl_bg_voices").GetComponent(typeof(AudioSource))).mute = true;
				((AudioSource)GameObject.Find("gl_bg_music").GetComponent(typeof(AudioSource))).mute = true;
				((AudioSource)GameObject.Find("gl_bg_bonus").GetComponent(typeof(AudioSource))).mute = true;
			}
		}

		fade(howtoplaypanel, ref howtoplay, ref howtoplayshow, ref howtoplayd, ref alphow);
		if (howtoplayshow) howtoplaypanel.guiTexture.texture = howtoplaytex[howtoplaymats];
		fade(obvotropanel, ref obvotro, ref obvotroshow, ref obvotrod, ref obvotroalphow);

		// ui_ctrl_retry's click: the game starts again.
		if (doaretry) {
			doaretry = false;
			_obfuscate.Reset_ShotPoints();
			_obfuscate.Reset_Score();
			_obfuscate.Reset_Knockdowns();
			_obfuscate.Reset_Multiplier();
			_obfuscate.Reset_BallsUsed();
			_obfuscate.Reset_LevelCount();
			_obfuscate.Reset_RoundCount();
			_obfuscate.Reset_BallsPerLevel();
		}
	}

	/// <summary>
	/// Once opened, the panel fades in over about a quarter second and is then shown; once its
	/// closing starts (alpha set to 1), it fades out as fast and is hidden, with its flags cleared.
	/// A hidden panel takes no clicks.
	/// </summary>
	static void fade(GameObject panel, ref bool open, ref bool show, ref bool closing, ref float alpha)
	{
		if (closing) {
			alpha -= Mathf.Clamp01(Time.deltaTime) / (1f / 4f);
			if (alpha <= 0) {
				alpha = 0;
				open = show = closing = false;
			}
		} else if (open && !show) {
			alpha += Mathf.Clamp01(Time.deltaTime) / (1f / 4f);
			if (alpha >= 1) {
				alpha = 1;
				show = true;
			}
		}
		panel.guiTexture.enabled = open;
		Color color = panel.guiTexture.color;
		color.a = alpha;
		panel.guiTexture.color = color;
	}
}
