using Xunit;

public class SmokeTests
{
	[Fact]
	public void NewGameStarts()
	{
		Play.NewGame();
		Assert.True(Play.Shown("panelWalls"));
	}
}
