/*
 * Gives the scene tests their shared setup and helpers. Console output and errors are captured
 * before the engine is reset and the scene loaded, and Dispose fails the test on any error text.
 * The helpers spawn prefabs, look up objects by name and read back what the scripts show.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Loads the example's scene and runs its first frames; what the game prints (sounds, page
/// scripts) is kept, and a test fails where a script threw.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected StringWriter printed = new StringWriter();
	StringWriter errors = new StringWriter();

	protected SceneTest()
	{
		// Output is redirected before the scene loads, so sound lines from start-up are caught
		// too.
		Console.SetOut(printed);
		Console.SetError(errors);
		Engine.Reset();
		Scene.Load();
		Engine.Frames(2);
	}

	public virtual void Dispose()
	{
		Assert.Equal("", errors.ToString());
	}

	protected static GameObject Spawn(string prefab, float x, float y, float z)
	{
		return (GameObject)UnityEngine.Object.Instantiate(Scene.prefabs[prefab], new Vector3(x, y, z), Quaternion.identity);
	}

	protected static GameObject Thrown(string prefab, float x, float y, float z)
	{
		GameObject ball = Spawn(prefab, x, y, z);
		// Thrown differs from Spawn only in turning gravity on.
		ball.rigidbody.useGravity = true;
		return ball;
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static void Click(string name)
	{
		// Clicks the centre of a GUI texture's screen rect: a rect at (100, 50) sized 40 by 20 is
		// clicked at (120, 60).
		Rect r = Find(name).guiTexture.GetScreenRect();
		Engine.MouseMove(r.x + r.width / 2, r.y + r.height / 2);
		Engine.MouseDown();
	}

	protected static string[] Messages()
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Select(t => t.text).ToArray();
	}

	protected static string Face(GameObject can)
	{
		// The name of the main texture on the can's extraface child tells which face it shows.
		return can.transform.FindChild("extraface").GetComponent<Renderer>().material.GetTexture("_MainTex").name;
	}
}
