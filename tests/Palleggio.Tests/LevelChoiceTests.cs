/*
 * Picks levels on the level pages, where a slot at or below max_livello_superato saves che_livello
 * and loads the character choice.
 */
using Xunit;

public class LevelChoiceTests
{
	/// <summary>
	/// Turns to the next page and waits 30 frames for it to settle.
	/// </summary>
	const string Next = "click 860 100\nwait 30\n";

	[Fact]
	public void UnlockedLevelIsSavedAndLoadsCharacterChoiceBackLoadsMenu()
	{
		var output = Run.Game("seleziona_livello", "wait 40\nclick 272 500\nwait 2", "max_livello_superato=12;allenamento=1;che_tipo_palla=2");
		Assert.Equal(new[] { "seleziona_livello", "selezione" }, Run.Scenes(output));
		// Picking a level also saves allenamento and che_tipo_palla as 0.
		Assert.Equal(("0", "0", "0"), (Run.Prefs()["che_livello"], Run.Prefs()["allenamento"], Run.Prefs()["che_tipo_palla"]));

		Run.Game("seleziona_livello", "wait 40\n" + Next + "click 512 500\nwait 2", "max_livello_superato=12");
		Assert.Equal("12", Run.Prefs()["che_livello"]);

		Assert.Equal(new[] { "seleziona_livello", "menu" }, Run.Scenes(Run.Game("seleziona_livello", "wait 40\nclick 620 100\nwait 2")));
	}

	[Fact]
	public void LockedLevelDoesNothingAndLevel30OpensOnceReached()
	{
		// On the second page 632 500 is a level above 12, so nothing is saved or loaded.
		var output = Run.Game("seleziona_livello", "wait 40\n" + Next + "click 632 500\nwait 20", "max_livello_superato=12");
		Assert.Equal(new[] { "seleziona_livello" }, Run.Scenes(output));
		Assert.False(Run.Prefs().ContainsKey("che_livello"));

		Run.Game("seleziona_livello", "wait 40\n" + Next + Next + Next + "click 272 500\nwait 2", "max_livello_superato=30");
		Assert.Equal("30", Run.Prefs()["che_livello"]);
	}

	[Fact]
	public void PreviousPageComesBack()
	{
		// Two pages on and one back gives the page where 512 500 is level 12.
		Run.Game("seleziona_livello", "wait 40\n" + Next + Next + "click 400 100\nwait 30\nclick 512 500\nwait 2", "max_livello_superato=12");
		Assert.Equal("12", Run.Prefs()["che_livello"]);
	}
}
