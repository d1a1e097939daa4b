/*
 * Pages through the help scene with its buttons and reads the page shown from where its panel
 * quads sit.
 */
using System;
using Xunit;

public class HelpTests
{
	static readonly int[] Panels = { 0, 11, 29, 42, 55, 68, 81, 94, 110, 127, 150 };

	// The help page on screen: the one whose panel quad the script has drawn at the centre.
	static int Page()
	{
		var v = Run.Mesh("help0").vertices;
		// A page counts as shown when the x values of its quad's first two vertices sum to nearly
		// zero.
		return Array.FindIndex(Panels, p => Math.Abs(v[p * 4].x + v[p * 4 + 1].x) < 10);
	}

	[Fact]
	public void NextAndPreviousPageThroughAndBackLoadsTheMenu()
	{
		Run.Game("help", "wait 35\nclick 860 80\nwait 35\nclick 860 80\nwait 35");
		Assert.Equal(2, Page());
		var output = Run.Game("help", "wait 35\nclick 860 80\nwait 35\nclick 860 80\nwait 35\nclick 400 80\nwait 35");
		Assert.Equal(1, Page());
		Assert.Equal(new[] { "help" }, Run.Scenes(output));
		Assert.Equal(new[] { "help", "menu" }, Run.Scenes(Run.Game("help", "wait 35\nclick 860 80\nwait 35\nclick 620 80\nwait 2")));
		Assert.Equal(new[] { "help", "menu" }, Run.Scenes(Run.Game("help", "wait 35\nclick 620 80\nwait 2")));
		// A press held 15 frames before its release still turns one page.
		Run.Game("help", "wait 35\npress 860 80\nwait 15\nrelease\nwait 35");
		Assert.Equal(1, Page());
	}
}
