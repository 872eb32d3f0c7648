using System.Linq;
using UnityEngine;
using Xunit;

public class PlayFieldTests : SceneTest
{
	[Fact]
	public void CanPushedOffTheTableScoresAndPullsAFace()
	{
		GameObject can = Spawn("can", 0, 0, 20);
		Engine.Frame();
		// The can sits still for a frame first, then is given a downward speed; its face must
		// change on the next frame, and within sixty frames it is gone, scored 10 as one
		// knockdown.
		can.rigidbody.velocity = new Vector3(0, -30, 0);
		Engine.Frame();
		Assert.Contains(Face(can), new[] { "smilet", "smilemove" });
		Engine.Frames(60);
		Assert.False(can);
		Assert.Equal(10, _obfuscate.Get_ShotPoints());
		Assert.Equal(1, _obfuscate.Get_Knockdowns());
		Assert.Contains("+10", Messages());
	}

	[Fact]
	public void FloorScoresCansAndPenalisesNotcans()
	{
		// Starting from 50 shot points, the notcan on the floor costs 40 and leaves 10; the can
		// then adds 10 for 20, and the knockdown count reads 2.
		_obfuscate.Add_ShotPoints(50);
		GameObject notcan = Spawn("notcan", 0, -17, 20), can = Spawn("can", 1, -17, 20);
		Engine.Collide(notcan, Find("gl_floor"));
		Assert.Equal(10, _obfuscate.Get_ShotPoints());
		Assert.Contains("-40", Messages());
		Engine.Frame();
		Engine.Collide(can, Find("gl_floor"));
		Engine.Frame();
		Assert.Equal(20, _obfuscate.Get_ShotPoints());
		Assert.Equal(2, _obfuscate.Get_Knockdowns());
		// A TextMesh at x = 1 puts the can's score message where that can was spawned.
		Assert.Contains(1f, UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Select(t => t.transform.position.x));
		Assert.False(notcan);
		Assert.False(can);
		Assert.True(Find("gl_floor"));
	}

	[Fact]
	public void TargetGrowsScoresByDistanceAndShrinksAway()
	{
		GameObject target = Spawn("target", 0, 0, 20);
		Engine.Frames(12);
		// After twelve frames the target has grown to a scale of 6.
		Assert.Equal(6f, target.transform.localScale.x);
		// A ball one unit from the target's centre lands in the 80-point band; once hit, the
		// target is gone within fifteen frames.
		Engine.Collide(Thrown("golfball", 1, 0, 20), target);
		Assert.Equal(80, _obfuscate.Get_ShotPoints());
		Assert.Contains("+80", Messages());
		Engine.Frames(15);
		Assert.False(target);
	}

	/// <summary>
	/// Each row sets the ball's distance along x from the target's centre: 0.4 pays 100, 1.2 pays
	/// 80, 2.0 pays 60, 2.8 pays 40 and 4.0 pays 20.
	/// </summary>
	[Theory]
	[InlineData(0.4f, 100)]
	[InlineData(1.2f, 80)]
	[InlineData(2.0f, 60)]
	[InlineData(2.8f, 40)]
	[InlineData(4.0f, 20)]
	public void TargetDistanceBands(float distance, int points)
	{
		Engine.Collide(Thrown("golfball", distance, 0, 20), Spawn("target", 0, 0, 20));
		Assert.Equal(points, _obfuscate.Get_ShotPoints());
	}

	/// <summary>
	/// Hits differ here only by the object's name; z = 20 puts the collider at the thrown balls'
	/// depth.
	/// </summary>
	static GameObject Wall(string name)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Collider>();
		g.transform.position = new Vector3(0, 0, 20);
		return g;
	}

	[Fact]
	public void BallTrickShotCleanupAndWaitingPlane()
	{
		GameObject ball = Thrown("golfball", 0, 0, 20);
		Engine.Frame();
		// A "ball" hit followed by a "can" hit pays the awesome combo for 500.
		Engine.Collide(ball, Wall("ball"));
		Engine.Collide(ball, Wall("can"));
		Assert.Equal(500, _obfuscate.Get_ShotPoints());
		Assert.Contains("awesome\n+500", Messages());

		// A ball spawned at z = 7 is moved to z = 5 on the next frame.
		GameObject waiting = Spawn("tennisball", 0, 0, 7);
		Engine.Frame();
		Assert.Equal(5f, waiting.transform.position.z);
		// Dropping the thrown ball to y = -19 removes it on the next frame.
		ball.transform.position = new Vector3(0, -19, 20);
		Engine.Frame();
		Assert.False(ball);
	}

	/// <summary>
	/// Each row lists the names the ball hits in order and the combo it must announce as
	/// "name\n+points"; for example wall then can gives backshot for 75, and an extra "ball" hit
	/// before the can still gives awesome.
	/// </summary>
	[Theory]
	[InlineData("awesome", 500, "ball", "can")]
	[InlineData("awesome", 500, "ball", "ball", "can")]
	[InlineData("backshot", 75, "wall", "can")]
	[InlineData("triplex", 30, "can", "can", "can")]
	[InlineData("pierce", 150, "table", "can", "wall")]
	[InlineData("wallride", 100, "can", "wall", "can")]
	[InlineData("freefall", 250, "Cone", "wall", "can")]
	public void TrickShotSequences(string combo, int points, params string[] hits)
	{
		GameObject ball = Thrown("8ball", 0, 0, 20);
		Engine.Frame();
		foreach (string hit in hits) Engine.Collide(ball, Wall(hit));
		Assert.Equal(points, _obfuscate.Get_ShotPoints());
		Assert.Contains(combo + "\n+" + points, Messages());
	}

	[Fact]
	public void ComboPaysOncePerBallAndNotNearTheThrower()
	{
		GameObject ball = Thrown("golfball", 0, 0, 20);
		Engine.Frame();
		Engine.Collide(ball, Wall("wall"));
		Engine.Collide(ball, Wall("can"));
		Engine.Collide(ball, Wall("can"));
		// The first ball pays backshot once; its second can hit adds nothing.
		Assert.Equal(75, _obfuscate.Get_ShotPoints());

		GameObject next = Thrown("golfball", 0, 0, 20);
		Engine.Frame();
		// This wall at z = 9, near the thrower, does not count, so the wall and can after it pay
		// backshot again for 150 in all.
		GameObject near = Wall("wall");
		near.transform.position = new Vector3(0, 0, 9);
		Engine.Collide(next, near);
		Engine.Collide(next, Wall("wall"));
		Engine.Collide(next, Wall("can"));
		Assert.Equal(150, _obfuscate.Get_ShotPoints());
	}

	[Fact]
	public void BombcanGivesPowerballAndExplodes()
	{
		// The plain can two units to the side must be pushed toward positive x by the blast.
		GameObject can = Spawn("can", 2, 0, 20), bombcan = Spawn("bombcan", 0, 0, 20);
		Engine.Frame();
		// The hit pays 20 with a powerball message and hides the canmod child at once; within
		// three frames the bombcan is gone, leaving an emitting gfx_bomb clone, a shaking player
		// and the bomb sound.
		Engine.Collide(Thrown("baseball", 0, 1, 20), bombcan);
		Assert.Equal(20, _obfuscate.Get_ShotPoints());
		Assert.Contains("powerball\n+20", Messages());
		Assert.False(bombcan.transform.FindChild("canmod").gameObject.activeSelf);
		Engine.Frames(3);
		Assert.False(bombcan);
		GameObject bomb = Find("gfx_bomb(Clone)");
		Assert.True(bomb.particleEmitter.emit);
		Assert.True(bomb.light.intensity < 8);
		Assert.True(can.rigidbody.velocity.x > 0);
		Assert.True(player.shakeNow);
		Assert.Contains("sound: sfx_can_bomb", printed.ToString());
	}

	[Fact]
	public void ExtracanRefundsOneBallOnce()
	{
		GameObject extracan = Spawn("extracan", 0, 0, 20), ball = Thrown("8ball", 0, 1, 20);
		// The second hit adds nothing: one payment of 20, and balls used reads 4.
		Engine.Collide(ball, extracan);
		Engine.Collide(ball, extracan);
		Assert.Equal(20, _obfuscate.Get_ShotPoints());
		Assert.Equal(4, _obfuscate.Get_BallsUsed());
		Assert.Contains("extraball\n+20", Messages());
		Engine.Frames(2);
		Assert.True(extracan);
		Assert.True(Find("gfx_extraball(Clone)").particleEmitter.emit);
		// The extracan outlasts its effect for a while and is gone within 600 frames.
		Engine.Frames(600);
		Assert.False(extracan);
	}

	[Fact]
	public void ToxicCanFumesAndCostsWhenItFalls()
	{
		_obfuscate.Add_ShotPoints(50);
		GameObject notcan = Spawn("notcan", 0, 0, 20);
		// The hit spawns the toxic effect and sound; a fall to y = -19 removes the notcan and
		// takes 40 of the 50 points.
		Engine.Collide(Thrown("tennisball", 0, 1, 20), notcan);
		Assert.True(Find("gfx_toxic(Clone)"));
		Assert.Contains("sound: sfx_can_toxic", printed.ToString());
		notcan.transform.position = new Vector3(0, -19, 20);
		Engine.Frame();
		Assert.False(notcan);
		Assert.Equal(10, _obfuscate.Get_ShotPoints());
		Assert.Contains("-40", Messages());
	}

	[Fact]
	public void BellStartsADiceRoundOutsideTimeAttack()
	{
		// A hit on gl_bell starts the dice round, plays the bell's "tack" animation and its hit
		// sound.
		Engine.Collide(Thrown("golfball", 12, 1, 24), Find("gl_bell"));
		Assert.True(_obfuscate.ODiceroll());
		Assert.True(Find("bell").GetComponent<Animation>().IsPlaying("tack"));
		Assert.Contains("sound: sfx_level_dice_hit", printed.ToString());

		_obfuscate.Reset_ODiceroll();
		// After the flag is cleared, mode 432 keeps a second bell hit from starting a round.
		_obfuscate.Set_Gamemode(432);
		Engine.Collide(Thrown("tennisball", 12, 1, 24), Find("gl_bell"));
		Assert.False(_obfuscate.ODiceroll());
	}

	[Fact]
	public void ReadyPositionPullsWaitingBallsOnceOneIsThrown()
	{
		// With useit false the waiting ball at z = 5.5 stays still until a thrown ball at z = 11
		// sets useit, after which it moves toward negative x.
		gl_object_blrdy.useit = false;
		GameObject waiting = Spawn("golfball", 1, -2, 5.5f);
		Engine.Frames(3);
		Assert.Equal(0f, waiting.rigidbody.velocity.x);
		Thrown("tennisball", 0, 0, 11);
		Engine.Frames(3);
		Assert.True(gl_object_blrdy.useit);
		Assert.True(waiting.rigidbody.velocity.x < 0);
	}

	[Fact]
	public void ShadowProjectorFacesTheLight()
	{
		// The light faces (1, -1, 0); after a frame the projector's forward axis must match it,
		// compared by printed form.
		Find("gl_light").transform.rotation = Quaternion.LookRotation(new Vector3(1, -1, 0), Vector3.up);
		Engine.Frame();
		Vector3 facing = Find("gl_shadow_projector").transform.rotation * Vector3.forward;
		Assert.Equal(new Vector3(1, -1, 0).normalized.ToString(), facing.ToString());
	}

	[Fact]
	public void FloatingMessageTakesItsColourRisesAndFallsAway()
	{
		// The message takes the given colour, is above y = 0 within three frames and is gone
		// within 600.
		_gfx_message.SetMessage(new Vector3(0, 0, 25), "hello", Color.red);
		GameObject msg = UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Single(t => t.text == "hello").gameObject;
		Engine.Frames(3);
		Assert.Equal(Color.red, msg.renderer.material.color);
		Assert.True(msg.transform.position.y > 0);
		Engine.Frames(600);
		Assert.False(msg);
	}

	[Fact]
	public void SoundPlaysOnItsOwnSourceAndIsCleanedUp()
	{
		// Playing a clip prints its sound line and creates an object named after the clip under
		// the given transform, which is gone within 40 frames.
		_sfx_player.Play(new AudioClip("ding", 0.5f), Find("gl_bell").transform, 1f, 1f, 0, 0);
		Assert.Contains("sound: ding", printed.ToString());
		Assert.Equal(Find("gl_bell").transform, Find("ding").transform.parent);
		Engine.Frames(40);
		Assert.False(Find("ding"));
	}
}
