/*
 * Feeds Player.Run a script of typed commands through a StringReader and compares every captured
 * line in order, including the error line for an unknown object. The two Title lines show it
 * moving from y 6 to its resting spot across "wait 3".
 */
using System.IO;
using Xunit;

/// <summary>The player reads its commands as a user types them.</summary>
public class PlayerTests : Play
{
	[Fact]
	public void CommandsFromInputPlayTheGame()
	{
		Player.Run(new StringReader("show Title\nwait 3\nshow Title\nshow PlayBtn\nclick PlayBtn\ndrag Part1 3 0.2\nshow Part1\nshow Nothing\n"));
		Assert.Equal(new[]
		{
			"level 0 loaded",
			"Title -2.486126 6 order 0 alpha 1 sprite Title parent - drag no",
			"Kid: animation plays",
			"Title -2.486126 0.9803456 order 0 alpha 1 sprite Title parent - drag no",
			"PlayBtn -3.966216 -1.451231 order 0 alpha 1 sprite PlayBtn parent - drag no",
			"level 1 loaded",
			"Part1 2.872774 -0.1925016 order 3 alpha 1 sprite Part1 parent - drag no",
			"cannot do 'show Nothing': no object Nothing",
		}, output.ToString().TrimEnd().Split('\n'));
	}
}
