/*
 * Drives the menu (level 0) and the final level (6) through Player clicks, keys and waits, then
 * checks positions, GameManager fields and the lines captured in output. Each test starts from the
 * Play base constructor's state: a cleared GameManager instance and console output redirected into
 * output. The final-level test writes ClrS and tyres before loading level 6, which then shows the
 * matching sprites. The flag theory sets repair flags while level 1 is loaded and reads them in
 * level 6, so it relies on GameManager.Instance surviving Player.Load.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the exit dialog, the final level and GameManager's flags across loads.</summary>
public class MenuFinalTests : Play
{
	[Fact]
	public void MenuBringsItsButtonsInAndPlayLoadsTheSideLevel()
	{
		// Three seconds lets the title and buttons finish moving in; the positions below are where
		// they come to rest.
		Player.Wait(3f);
		Assert.Contains("Kid: animation plays", output.ToString());
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		AssertAt("Title", -2.486126f, 0.9803456f);
		AssertAt("PlayBtn", -3.966216f, -1.451231f);
		AssertAt("RateBtn", -3.966216f, -2.53f);
		Player.Click("PlayBtn");
		// Play loads level 1, the side repair level.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuRateOpensTheRatingPage()
	{
		Player.Click("RateBtn");
		Assert.Contains("rating page opens", output.ToString());
		// Rate only prints a line; the menu stays loaded as level 0.
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EscapeOpensTheExitDialogAndItsButtonsAnswer()
	{
		// Each half-second wait lets the dialog finish sliding between x 0, shown, and x 10,
		// hidden.
		Player.Key("Escape");
		Player.Wait(0.5f);
		AssertAt("ExitDialog", 0f, 0f);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Player.Click("BtnNo");
		Player.Wait(0.5f);
		AssertAt("ExitDialog", 10f, 0f);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);

		Player.Key("Escape");
		Player.Wait(0.5f);
		// BtnRate both opens the rating page and hides the dialog, so the flag must read false
		// again.
		Player.Click("BtnRate");
		Player.Wait(0.5f);
		AssertAt("ExitDialog", 10f, 0f);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Assert.Contains("rating page opens", output.ToString());

		// Quitting is read from Engine.quit and from the last captured line, so BtnYes is pressed
		// last.
		Assert.False(Engine.quit);
		Player.Click("BtnYes");
		Assert.True(Engine.quit);
		Assert.EndsWith("game quits\n", output.ToString());
	}

	[Fact]
	public void FinalDrivesTheChosenBusAwayAndBringsItsButtonsIn()
	{
		GameManager.Instance.ClrS = 3;
		GameManager.Instance.tyres = 2;
		Player.Load(6);
		Player.Wait(0.1f);
		// The ninth space-separated field of Player.Show is the sprite name, as in "Title
		// -2.486126 6 order 0 alpha 1 sprite Title ...", where index 8 is Title.
		Assert.Equal("Bus3", Player.Show("Bus").Split(' ')[8]);
		Assert.Equal("Tyre2", Player.Show("Tyre1").Split(' ')[8]);
		Assert.Equal("Tyre2", Player.Show("Tyre2").Split(' ')[8]);

		// After 14 seconds the bus and the camera have both stopped at x 37.84 and the three
		// buttons have come in.
		Player.Wait(14f);
		AssertAt("Bus", 37.84f, -1.3f);
		AssertAt("tk2dCamera", 37.84f, 0f);
		AssertAt("HomeBtn", -1.75f, 1f);
		AssertAt("ReplayBtn", -0.16f, 1f);
		AssertAt("RateBtn", 1.43f, 1f);
		string said = output.ToString();
		Assert.Contains("Task: particles play\n", said);
		// Single requires exactly one of each pair of task sounds to have played.
		Assert.Single(Regex.Matches(said, "BackTask[12]: sound plays"));
		Assert.Single(Regex.Matches(said, "FrontTask[12]: sound plays"));
		Assert.Contains("ad shows", said);
		// Reading the tyre angle one second apart checks that the wheels have stopped turning.
		float turned = GameObject.Find("Tyre1").transform.localRotation.eulerAngles.z;
		Player.Wait(1f);
		Assert.Equal(turned, GameObject.Find("Tyre1").transform.localRotation.eulerAngles.z);

		Player.Click("RateBtn");
		Assert.Contains("rating page opens", output.ToString());
	}

	/// <summary>Flags set in a repair level outlive the loads up to Final, whose buttons clear them.</summary>
	[Theory]
	[InlineData("HomeBtn", 0)]
	[InlineData("ReplayBtn", 1)]
	public void FinalButtonsClearTheRepairFlagsAndLoadTheirLevel(string button, int level)
	{
		// The thirteen flags set across the side and front repair levels.
		string[] flags = { "Drill1", "Drill2", "Drill3", "Weld1", "Weld2", "Hammer1", "Hammer2",
			"SideWeld1", "SideHammer1", "SideHammer2", "SideHammer3", "SideDrill1", "SideDrill2" };
		Player.Load(1);
		foreach (string flag in flags)
			SetFlag(flag);
		Player.Load(6);
		foreach (string flag in flags)
			Assert.True(Flag(flag));
		Player.Click(button);
		Assert.Equal(level, Application.loadedLevel);
		foreach (string flag in flags)
			Assert.False(Flag(flag), flag);
	}
}
