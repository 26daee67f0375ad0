/*
 * Plays levels 1 to 3 by dragging items to target points from one table of steps per level,
 * checking after each drag where the hint arrow stands, that it is visible, and which GameManager
 * flags are set. Steps picks the table by level and PlaySteps replays any prefix of it. The last
 * row is played apart because after it the arrow is hidden, every flag is clear and NextBtn leads
 * on. The other tests start from a fresh load or a replayed prefix to check that parts and readied
 * tools dropped elsewhere go back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The side, front and back repair levels: SideParts, FrontSide and BackSide with their drag scripts.</summary>
public class RepairLevelTests : Play
{
	/// <summary>Item, the point it is dragged to, then the arrow spot and the one flag set once it has snapped.</summary>
	static readonly (string item, float x, float y, float arrowX, float arrowY, string flag)[] Side =
	{
		("Part1", 3f, 0.2f, -4.221467f, 0.4552701f, "Hammer1"),
		("Hammer", 3f, 0.2f, -4.0952f, 1.21748f, ""),
		("Part2", 3.3f, -0.1f, -3.633913f, 0.9922412f, "Hammer2"),
		("Hammer", 3.3f, -0.1f, -4.0952f, 1.21748f, ""),
		("Part3", 3f, 0.2f, -3.911281f, 0.8918321f, "Weld1"),
		("Weld", 3f, 0.2f, -3.911281f, 0.8918321f, "Weld2"),
		("Weld", 0.5f, -0.9f, -4.227219f, 1.201225f, ""),
		("Part6", 3.6f, 0.4f, -4.227219f, 1.201225f, ""),
		("Part7", 1.8f, 0.6f, -4.227219f, 1.201225f, ""),
		("Part8", 0.2f, 0.6f, -4.227219f, 1.201225f, ""),
		("Part9", -1.4f, 0.6f, -4.227219f, 1.201225f, ""),
		("Part10", -3f, 0.6f, -4.227219f, 1.201225f, ""),
		("Part11", 2.9f, 0.4f, -4.227219f, 1.201225f, ""),
		("Part12", 3.8f, 0.9f, -4.109968f, 0.8898998f, "Drill1"),
		("Drill", 3.8f, 0.9f, -4.227219f, 1.201225f, ""),
		("Part13", 3.6f, -0.7f, -4.109968f, 0.8898998f, "Drill2"),
		("Drill", 3.6f, -0.7f, -4.227219f, 1.201225f, ""),
		("Part14", -3.8f, -0.3f, -4.109968f, 0.8898998f, "Drill3"),
		("Drill", -3.8f, -0.3f, 0f, 0f, ""),
	};

	/// <summary>
	/// A flag set by a part is cleared by the tool drag that follows it: dragging Part1S sets
	/// SideWeld1, and the Weld row after it expects no flag at all.
	/// </summary>
	static readonly (string item, float x, float y, float arrowX, float arrowY, string flag)[] Front =
	{
		("Part1S", -0.1f, -0.3f, -3.857847f, 0.8456147f, "SideWeld1"),
		("Weld", -0.1f, -0.3f, -3.617347f, 0.6216601f, ""),
		("Part2S", 0.2f, -0.4f, -3.762079f, 0.05387898f, "SideHammer1"),
		("Hammer", 0.2f, -0.4f, -3.596671f, 0.4698278f, ""),
		("Part3S", 0.2f, -0.4f, -3.546734f, 0.6292077f, ""),
		("Part4S", 0.2f, -0.4f, -3.412106f, 1.035656f, "SideHammer2"),
		("Hammer", 0.2f, -0.4f, -3.587122f, 0.5363921f, ""),
		("Part5S", 0.2f, -0.4f, -3.598962f, 0.7411272f, ""),
		("Part6S", 1.3f, 1f, -3.560197f, 0.7040134f, ""),
		("Part7S", -1.6f, 1f, -3.425569f, 0.6948825f, "SideDrill1"),
		("Drill", 1.3f, 1f, -3.560196f, 0.5236319f, ""),
		("Part8S", 0.9f, -0.9f, -3.560196f, 0.4900911f, ""),
		("Part9S", -1.1f, -0.9f, -3.277478f, 0.7332633f, "SideDrill2"),
		("Drill", 0.9f, -0.9f, -3.587122f, 0.4313725f, ""),
		("Part10S", -0.1f, -0.9f, -3.465957f, 1.052153f, "SideHammer3"),
		("Hammer", -0.1f, -0.9f, 0f, 0f, ""),
	};

	/// <summary>
	/// No back step sets a flag, and the arrow keeps one spot until the last row sends it to (0,
	/// 0).
	/// </summary>
	static readonly (string item, float x, float y, float arrowX, float arrowY, string flag)[] Back =
	{
		("Part1S", -0.2f, 0.9f, -3.561832f, 0.6914087f, ""),
		("Part2S", 1.2f, 1.1f, -3.561832f, 0.6914087f, ""),
		("Part3S", -1.6f, 1.1f, -3.561832f, 0.6914087f, ""),
		("Drill", 1.2f, 1.1f, -3.561832f, 0.6914087f, ""),
		("Part4S", -1.4f, -0.3f, -3.561832f, 0.6914087f, ""),
		("Part5S", 1.1f, -0.3f, 0f, 0f, ""),
	};

	/// <summary>
	/// Each row expects at most one flag, so the order of this list never changes the joined string
	/// PlaySteps compares.
	/// </summary>
	static readonly string[] Flags = { "Hammer1", "Hammer2", "Weld1", "Weld2", "Drill1", "Drill2", "Drill3",
		"SideWeld1", "SideHammer1", "SideHammer2", "SideHammer3", "SideDrill1", "SideDrill2" };

	static (string item, float x, float y, float arrowX, float arrowY, string flag)[] Steps(int level)
	{
		// Any level other than 1 or 2 gets the back table.
		return level == 1 ? Side : level == 2 ? Front : Back;
	}

	/// <summary>Plays the first steps of a level, checking the arrow and the flags after each snap.</summary>
	static void PlaySteps(int level, int count)
	{
		// count is taken from the start of the table, so a test can stop just before the step it
		// wants to probe.
		foreach (var step in Steps(level).Take(count))
		{
			Player.Drag(step.item, step.x, step.y);
			// The side weld slides back before it is readied again.
			Player.Wait(1f);
			Vector3 arrow = At("Arrow");
			// The item name sits in both tuples so a failure shows which step went wrong; joining
			// no flags gives the empty string the "" rows expect.
			Assert.Equal((step.item, step.arrowX, step.arrowY, 1f, step.flag),
				(step.item, arrow.x, arrow.y, Sprite("Arrow").color.a, string.Join(",", Flags.Where(Flag))));
		}
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void LevelPlaysThroughToNextButton(int level)
	{
		Player.Load(level);
		// The last row is left out because after it the arrow has alpha 0, which the check in
		// PlaySteps would reject.
		PlaySteps(level, Steps(level).Length - 1);
		var last = Steps(level).Last();
		Player.Drag(last.item, last.x, last.y);
		Assert.Equal(0f, Sprite("Arrow").color.a);
		Assert.DoesNotContain(Flags, Flag);
		AssertNextLoads(level + 1);
	}

	[Theory]
	[InlineData(1, "Part12", -4.227219f, 1.201225f)]
	[InlineData(2, "Part1S", -3.606042f, 0.5910451f)]
	[InlineData(3, "Part1S", -3.60101f, 0.7697664f)]
	public void PartDroppedOutsideItsBoxGoesBack(int level, string part, float arrowX, float arrowY)
	{
		Player.Load(level);
		Vector3 start = At(part);
		// The point (0, -2.5) is not a target in any table, so the part must return, drop back to
		// sorting order 0 and be draggable again.
		Player.Drag(part, 0f, -2.5f);
		AssertAt(part, start.x, start.y);
		Assert.Equal(0, Sprite(part).SortingOrder);
		AssertAt("Arrow", arrowX, arrowY);
		Assert.Equal(1f, Sprite("Arrow").color.a);
		Assert.EndsWith("drag yes", Player.Show(part));
	}

	/// <summary>The side hammer and drill and the front tools are readied by a step; the side weld by the end of its slide.</summary>
	[Theory]
	[InlineData(1, 3, "Hammer")]
	[InlineData(1, 6, "Weld")]
	[InlineData(2, 13, "Drill")]
	public void ReadiedToolReturnsToItsStartOnAFailedDrop(int level, int steps, string tool)
	{
		Player.Load(level);
		Vector3 start = At(tool);
		PlaySteps(level, steps);
		// The flag is the one the last replayed row sets: level 1 with 3 steps replays Part1,
		// Hammer and Part2, so it reads Hammer2.
		string flag = Steps(level)[steps - 1].flag;
		// A failed drop must leave that flag set; only the drag to the next row's point,
		// Steps(level)[steps], clears it.
		Player.Drag(tool, 0f, 2.5f);
		AssertAt(tool, start.x, start.y);
		Assert.EndsWith("drag yes", Player.Show(tool));
		Assert.True(Flag(flag));
		Player.Drag(tool, Steps(level)[steps].x, Steps(level)[steps].y);
		Assert.False(Flag(flag));
	}
}
