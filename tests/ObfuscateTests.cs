using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ObfuscateTests
{
	public ObfuscateTests()
	{
		Engine.Reset();
		new GameObject("_obfuscate").AddComponent<_obfuscate>();
	}

	[Fact]
	public void MaskedValueDecodesToWhatWasSet()
	{
		_obfuscate.Add_ShotPoints(5);
		// The raw field holds the masked form, not 5; only the getter or dobfu gives back the
		// plain value.
		Assert.Equal(1015, (int)_obfuscate.shotpoints);
		Assert.Equal(5, _obfuscate.Get_ShotPoints());
	}

	[Fact]
	public void UpdateClampsValuesIntoTheirRanges()
	{
		for (int i = 0; i < 6; i++) _obfuscate.Increase_Multiplier();
		for (int i = 0; i < 6; i++) _obfuscate.Increase_BallsUsed();
		for (int i = 0; i < 21; i++) _obfuscate.Increase_LevelCount();
		_obfuscate.Add_ShotPoints(-50);
		_obfuscate.Add_Score(-5);
		// The asserts give the bounds after the frame: the multiplier tops out at 6, balls used at
		// 10, shot points and score floor at 0, and a level count of 21 is kept.
		Engine.Frame();
		Assert.Equal(6, _obfuscate.Get_Multiplier());
		Assert.Equal(10, _obfuscate.Get_BallsUsed());
		Assert.Equal(21, _obfuscate.Get_LevelCount());
		Assert.Equal(0, _obfuscate.Get_ShotPoints());
		Assert.Equal(0, _obfuscate.Get_Score());

		// Assigning obfu(0) straight to the fields stores a zero that the frame raises to 1.
		_obfuscate.points_multiplier = _obfuscate.obfu(0);
		for (int i = 0; i < 11; i++) _obfuscate.Decrease_BallsUsed();
		_obfuscate.level_cnt = _obfuscate.obfu(0);
		Engine.Frame();
		Assert.Equal(1, _obfuscate.Get_Multiplier());
		Assert.Equal(0, _obfuscate.Get_BallsUsed());
		Assert.Equal(1, _obfuscate.Get_LevelCount());
	}

	[Fact]
	public void UnknownFlagsAndModesAreForcedBack()
	{
		// A masked 5 in odiceroll is rewritten to 123 and mode 999 to 126 on the frame, while the
		// set bell flag survives and mode 654 is left as set.
		_obfuscate.odiceroll = _obfuscate.obfu(5);
		_obfuscate.Set_ORingbelld();
		_obfuscate.Set_Gamemode(999);
		Engine.Frame();
		Assert.Equal(123, _obfuscate.dobfu((int)_obfuscate.odiceroll));
		Assert.True(_obfuscate.ORingbelld());
		Assert.Equal(126, _obfuscate.Get_Gamemode());

		_obfuscate.Set_Gamemode(654);
		Engine.Frame();
		Assert.Equal(654, _obfuscate.Get_Gamemode());
	}
}
