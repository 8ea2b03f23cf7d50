/*
 * Runs the whole example program on scripted input lines and checks the printout of its final
 * frame, plus anything written to the error stream.
 */
using Xunit;

public class ProgramTests
{
	static StringWriter errors;

	// Runs the program on the input, then on empty lines; returns what it printed after the last.
	static string Run(string input, int frames = 0)
	{
		var output = new StringWriter();
		// One newline ends the input and the others are empty lines, so frames counts the extra
		// frames that run after the input's own lines.
		Console.SetIn(new StringReader(input + new string('\n', frames + 1)));
		Console.SetOut(output);
		// A fresh writer per run lets a test read only what this run logged as errors.
		Console.SetError(errors = new());
		typeof(Program).Assembly.EntryPoint.Invoke(null, [new string[0]]);
		// Each frame's printout starts with the time ending in "s" and a newline, so the last
		// piece of the split is the final frame's object list.
		return output.ToString().Split("s\n")[^1];
	}

	[Fact]
	public void PagesTurnEveryHalfSecondAndStopAtTheLast()
	{
		Assert.Matches("Page 2.*\n  <.*\n  >", Run("h 1", 5));
		Assert.Matches("Page 3.*\n  <.*\n  Hero", Run("h 1", 19));
	}

	[Fact]
	public void HeroPicksRowAndPlaysAnimations()
	{
		Assert.Contains("(1, 1, 1) (0.5, 0.75) ", Run("dir 0 -1\nanim Walk", 6));
		Assert.Contains("(1, 1, 1) (0.5, 0.5) ", Run("dir 1 1\ndir 0 0\nanim Attack", 25));
		Assert.Contains("(1, 1, 1) (0, 0) ", Run("anim Attack" + new string('\n', 34) + "anim Attack"));
		Assert.Contains("(1, 1, 1) (0, 0) (0.25, 0.25) 0", Run("anim Nope"));
		Assert.Equal("Cannot find animation 'Nope'\n", errors.ToString());
	}

	[Fact]
	public void FloorTilesFromItsScale()
	{
		Assert.Contains("Floor (0, 0, 0) (4, 2, 1) (0, 0) (4, 2) 0", Run(""));
	}

	[Fact]
	public void WaveRevealsTheGhostInReachThenSwitchesOff()
	{
		var peak = Run("wave", 10);
		Assert.Contains("Wave (30, 0, 22) (5.5, 5.5, 5.5) (0, 0) (1, 1) 0.98", peak);
		Assert.DoesNotContain("Ghost", peak);
		Assert.Contains("Ghost", Run("wave", 11));
		Assert.DoesNotContain("Wave", Run("wave", 20));
		Assert.Contains("Wave (30, 0, 44) (0.5, 0.5, 0.5)", Run("wave" + new string('\n', 24) + "wave"));
	}

	[Fact]
	public void WeaponFacesTheCameraAsItComesOut()
	{
		Assert.Contains("Weapon (30, 0, 0) (1, 1, 1)", Run("weapon"));
	}
}
