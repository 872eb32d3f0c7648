using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: loads the scene, then runs commands from standard input, one a line, until it
/// ends or "quit".
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scene.Load();
		string line;
		// A line of just "quit", with spaces around it allowed, ends the loop. So does the end of
		// input, where ReadLine gives null.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			// Only a FormatException from int.Parse or float.Parse is caught here; the line is
			// reported and the next one is read.
			try {
				Run(line);
			} catch (FormatException) {
				Console.WriteLine("not a number in: " + line);
			}
		}
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so "move  10 20" with a double space still gives three
		// tokens.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		// The second token is looked up as an object name before the command is known; named stays
		// null when there is no second token.
		GameObject named = a.Length > 1 ? GameObject.Find(a[1]) : null;
		// The key is the verb plus the token count, so "move 10 20" becomes "move/3"; a known verb
		// with the wrong number of arguments matches no case.
		switch (a[0] + "/" + a.Length) {
		case "frames/2": Engine.Frames(int.Parse(a[1])); return;
		case "move/3": Engine.MouseMove(number(a[1]), number(a[2])); return;
		case "click/3": Engine.MouseMove(number(a[1]), number(a[2])); Engine.MouseDown(); return;
		case "screen/3": Screen.SetResolution(int.Parse(a[1]), int.Parse(a[2]), Screen.fullScreen); return;
		case "show/1": Show(); return;
		}
		// A spawn needs a prefab name and x y z, as in "spawn can 0 2 20", which is five tokens.
		if (a[0] == "spawn" && a.Length == 5 && Scene.prefabs.ContainsKey(a[1])) {
			UnityEngine.Object.Instantiate(Scene.prefabs[a[1]], vector(a, 2), Quaternion.identity);
			return;
		}
		if (a[0] == "hit" && a.Length == 3 && named && GameObject.Find(a[2])) {
			Engine.Collide(named, GameObject.Find(a[2]));
			return;
		}
		if (named) {
			switch (a[0] + "/" + a.Length) {
			case "click/2":
				// Without a GUITexture the break falls through to the message below; since named
				// is set, it prints "unknown command".
				if (!named.guiTexture) break;
				Rect r = named.guiTexture.GetScreenRect();
				// Clicks the centre of the rectangle: a 32 by 32 rect at (0, 0) is pressed at (16,
				// 16).
				Engine.MouseMove(r.x + r.width / 2, r.y + r.height / 2);
				Engine.MouseDown();
				return;
			case "place/5": named.transform.position = vector(a, 2); return;
			case "push/5": if (!named.rigidbody) break; named.rigidbody.velocity = vector(a, 2); return;
			// Any third word other than "on" turns gravity off.
			case "gravity/3": if (!named.rigidbody) break; named.rigidbody.useGravity = a[2] == "on"; return;
			case "send/3": named.SendMessage(a[2]); return;
			case "send/4": named.SendMessage(a[2], a[3]); return;
			}
		}
		// For "place ghost 1 2 3" with no object named ghost, this prints the missing-name
		// message. A found object given the wrong count, such as "place ghost 1", prints "unknown
		// command".
		Console.WriteLine(a.Length > 1 && !named && "click spawn place push gravity hit send".Split(' ').Contains(a[0]) ? "no object or prefab named " + a[1] : "unknown command: " + line);
	}

	/// <summary>
	/// The game's state, every visible GUITexture, GUIText and TextMesh, and the play-field objects.
	/// </summary>
	public static void Show()
	{
		Console.WriteLine("mode " + _obfuscate.Get_Gamemode() + ", shot points " + _obfuscate.Get_ShotPoints() + ", score " + _obfuscate.Get_Score()
			+ ", knockdowns " + _obfuscate.Get_Knockdowns() + ", multiplier " + _obfuscate.Get_Multiplier() + ", balls used " + _obfuscate.Get_BallsUsed()
			+ ", dice roll " + (_obfuscate.ODiceroll() ? "on" : "off") + ", sound " + (player.sfxon ? "on" : "off"));
		Console.WriteLine("hovertip \"" + player.hovertip.Replace("\n", "|") + "\", angle " + player.angt + ", ball " + player.ballselect);
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()) {
			Rect r = g.guiTexture ? g.guiTexture.GetScreenRect() : new Rect();
			// Lists a GUITexture only if it is enabled, has a positive size, and overlaps the
			// screen rectangle.
			if (g.guiTexture && g.guiTexture.enabled && r.width > 0 && r.height > 0 && r.x < Screen.width && r.y < Screen.height && r.x + r.width > 0 && r.y + r.height > 0)
				Console.WriteLine("  gui " + g.name + " " + r + " " + (g.guiTexture.texture ? g.guiTexture.texture.name : "-") + " alpha " + number(g.guiTexture.color.a));
			// A GUIText wins over a TextMesh. An object with empty text is listed as an object
			// only if it has a rigidbody or collider.
			string text = g.guiText ? g.guiText.text : g.GetComponent<TextMesh>() ? g.GetComponent<TextMesh>().text : "";
			if (text != "")
				Console.WriteLine("  text " + g.name + " \"" + text.Replace("\n", "|") + "\" at " + g.transform.position);
			else if (g.rigidbody || g.collider)
				Console.WriteLine("  object " + g.name + " at " + g.transform.position);
		}
	}

	/// <summary>
	/// Uses the invariant culture, so "1.5" parses the same under any system locale.
	/// </summary>
	static float number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	/// <summary>
	/// Prints at most two decimals: 0.456 gives "0.46" and 1 gives "1".
	/// </summary>
	static string number(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }
	/// <summary>
	/// Reads three consecutive tokens from index i, so vector(a, 2) takes the x y z after a verb
	/// and a name.
	/// </summary>
	static Vector3 vector(string[] a, int i) { return new Vector3(number(a[i]), number(a[i + 1]), number(a[i + 2])); }
}
