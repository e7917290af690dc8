/*
 * Feeds command text to Program.Run and checks the output lines by index, one line per command.
 */
using System;
using System.IO;
using Xunit;

public class JobTests
{
	static string[] Run(string lines, params string[] args)
	{
		var output = new StringWriter();
		Program.Run(args, new StringReader(lines), output);
		// Blank pieces are dropped, so a trailing newline adds no line.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void PressTogglesMusicAndSprite()
	{
		var lines = Run("press loop\ntick 5\nrelease loop\npress loop");
		// Five ticks at pitch 1 advance the music by 5 × 0.02 = 0.1.
		Assert.StartsWith("loop s_pause 186,186,186,255 playing True pitch 1 time 0.1 ", lines[2]);
		Assert.StartsWith("loop s_rythm 255,255,255,255 playing False", lines[3]);
	}

	[Fact]
	public void PauseSpriteMissingFromAtlasLeavesSprite()
	{
		Assert.StartsWith("loop s_rythm 186,186,186,255 playing True", Run("press loop", "s_rythm", "s_none")[0]);
	}

	[Fact]
	public void ClickRestartsShot()
	{
		// After five ticks of 0.02 each, the second click is expected to put the still playing
		// shot back at time 0.
		var lines = Run("click shot\ntick 5\nclick shot");
		Assert.Contains("shot playing True time 0.1 ", lines[1]);
		Assert.Contains("shot playing True time 0 ", lines[2]);
	}

	[Fact]
	public void RecordSpinsAndScratches()
	{
		// Pressing at (740, 360) and then dragging to (740, 460) gives the disc a step of (0,
		// 100).
		var lines = Run("press loop\ntick 3\npress disc 740 360\ntick 1\ndrag disc 740 460\ntick 1\nrelease disc");
		Assert.EndsWith("record -1", lines[1]);
		Assert.Contains("pitch 0 time 0.06 ", lines[3]);
		Assert.EndsWith("record -1", lines[3]);
		Assert.Contains("pitch -39.27 ", lines[4]);
		Assert.EndsWith("record 44", lines[5]);
		Assert.Contains("pitch 1 ", lines[6]);
	}

	[Fact]
	public void DragWithNoStepGivesPitchZero()
	{
		// The second drag's step is (-100, 0).
		Assert.Contains("pitch 0 ", Run("press disc 740 360\ntick 1\ndrag disc 740 460\ndrag disc 640 460")[3]);
	}

	[Fact]
	public void SpinStopsOncePaused()
	{
		var lines = Run("press loop\ntick 2\npress loop\ntick 1\ntick 4");
		Assert.EndsWith("record -1", lines[3]);
		Assert.EndsWith("record -1", lines[4]);
	}
}
