using UnityEngine;
using Xunit;

// The scripts share static state (csVariablesGlobales, Input), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the levels that example/ builds with the host's own commands.
public class JobTests
{
	static void Play(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	[Fact]
	public void TitleLoadsMainOnlyOnceClickedAndTurned()
	{
		Host.Start();
		Play("wait 300");
		Assert.Equal("title", PlayerLoop.level);
		Play("click Title", "wait 300");
		Assert.Equal("main", PlayerLoop.level);
	}
}
