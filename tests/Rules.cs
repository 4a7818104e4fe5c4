/*
 * The rules and branches that the jobs rest on, related cases grouped.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Jobs;

public class Rules
{
	[Fact]
	public void ExitGivesMedalsByEachLevelsLimits()
	{
		// Progression is reset only once, before the loop, so each case starts from the value that
		// the case before it left.
		VariableKeeper.progression = 0;
		foreach ((string level, int progression, bool timer, bool moves) in new[] { ("Level1", 1, false, false), ("Level3", 3, true, false), ("Level5", 5, true, true) })
		{
			VariableKeeper.level1Timer = VariableKeeper.level3Timer = VariableKeeper.level5Timer = false;
			VariableKeeper.level1Moves = VariableKeeper.level3Moves = VariableKeeper.level5Moves = false;
			Load(level);
			// Every level gets the same 7 minutes and 24 moves. The expected medals are none for
			// Level1, only the timer medal for Level3 and both for Level5, so the limits differ
			// from level to level.
			Find("ScoreManager").GetComponent<Timer>().minutes = 7;
			MoveCount.count = 24;
			Play("key D", "wait 2");
			Assert.Equal(progression, VariableKeeper.progression);
			Assert.Equal((timer, moves), level == "Level1" ? (VariableKeeper.level1Timer, VariableKeeper.level1Moves) : level == "Level3" ? (VariableKeeper.level3Timer, VariableKeeper.level3Moves) : (VariableKeeper.level5Timer, VariableKeeper.level5Moves));
		}
	}

	[Fact]
	public void ExitStopsAnotherPlayer()
	{
		Load("Level1");
		// The copy at 2 2 0 is set moving right, and within one frame its direction must be none
		// and Exit.requirement must be 0.
		GameObject other = (GameObject)Object.Instantiate(Find("Player"), new Vector3(2, 2, 0), Quaternion.identity);
		other.GetComponent<PlayerMovement>().direction = "right";
		Engine.Frame();
		Assert.Equal("none", other.GetComponent<PlayerMovement>().direction);
		Assert.Equal(0, Exit.requirement);
	}

	[Fact]
	public void CoinsAreGoldForTheProgressionAndEachMedal()
	{
		VariableKeeper.progression = 2;
		VariableKeeper.level2Timer = VariableKeeper.level2Moves = false;
		Load("LevelSelect");
		string[] coins = { "GoldCoin1", "GoldCoin2", "GoldCoin3", "SilverCoin1", "SilverCoin2", "SilverCoin3" };
		// With progression 2 and no medals, Level2 shows one gold coin. Each medal that is set
		// before the next click turns one more coin gold. OnClick with level3 must show all three
		// silver coins.
		Play("click Level2");
		Assert.Equal(new[] { "GoldCoin1", "SilverCoin2", "SilverCoin3" }, coins.Where(coin => Find(coin) != null));
		VariableKeeper.level2Moves = true;
		Play("click Level2");
		Assert.Equal(new[] { "GoldCoin1", "GoldCoin2", "SilverCoin3" }, coins.Where(coin => Find(coin) != null));
		VariableKeeper.level2Timer = true;
		Play("click Level2");
		Assert.Equal(new[] { "GoldCoin1", "GoldCoin2", "GoldCoin3" }, coins.Where(coin => Find(coin) != null));
		Find("LevelSelect").GetComponent<SelectScreen>().OnClick("level3");
		Assert.Equal(new[] { "SilverCoin1", "SilverCoin2", "SilverCoin3" }, coins.Where(coin => Find(coin) != null));
	}

	[Fact]
	public void PlayerDoesNotGoTheWayItLastStopped()
	{
		Load("Level1");
		// A second Q just after the player has stopped from a Q must start no move, while D must
		// start one.
		Play("key Q", "wait 2", "key Q", "wait 1");
		Assert.Equal(1, MoveCount.count);
		Assert.False(PlayerMovement.isMoving);
		Play("key D");
		Assert.Equal(2, MoveCount.count);
	}

	[Fact]
	public void ButtonDisableHidesAButtonForMorePlayersThanThere()
	{
		Host.Start();
		// Only one frame is run after the load, so countRequired can be raised to 2 before the
		// next frame. After that frame Left must be gone and Right must still be there.
		Application.LoadLevel("Level1");
		Engine.Frame();
		Find("Left").GetComponent<ButtonDisable>().countRequired = 2;
		Engine.Frame();
		Assert.Null(Find("Left"));
		Assert.NotNull(Find("Right"));
	}

	[Fact]
	public void VolumesStayWithinZeroAndTen()
	{
		Load("Menu");
		// Six clicks in each direction would pass 10 and 0 from the values that J05 sees after one
		// click, so these texts show the volumes being clamped.
		Play("click MusicUp", "click MusicUp", "click MusicUp", "click MusicUp", "click MusicUp", "click MusicUp");
		Play("click SoundDown", "click SoundDown", "click SoundDown", "click SoundDown", "click SoundDown", "click SoundDown");
		Assert.Equal("10", Find("MusicValue").GetComponent<Text>().text);
		Assert.Equal("0", Find("SoundValue").GetComponent<Text>().text);
	}

	[Fact]
	public void ChangeColorTakesARendererBeforeALight()
	{
		Load("Menu");
		Color light = Find("Light").GetComponent<Light>().color;
		// With a Renderer added to Light, the slider must recolour the renderer, keeping its red
		// and blue at 1. The click must give the renderer full alpha and leave the light's colour
		// as it was.
		Renderer renderer = Find("Light").AddComponent<Renderer>();
		Play("slide Green 0.5");
		Assert.Equal(new Color(1, 0.5f, 1), renderer.material.color);
		renderer.material.color = Color.clear;
		Play("click Light");
		Assert.Equal(1, renderer.material.color.a);
		Assert.Equal(light, Find("Light").GetComponent<Light>().color);
	}
}
