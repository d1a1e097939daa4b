/*
 * Picks a training room and then a ball on the training pages, where some stay locked below a
 * level reached, and reads the saved prefs and the UVs drawn.
 */
using UnityEngine;
using Xunit;

public class TrainingTests
{
	const string Next = "click 860 100\nwait 30\n";

	// The first UV of a quad of the training layout, as drawn.
	static Vector2 Look(int quad) => Run.Mesh("training0").uv[quad * 4];

	[Fact]
	public void RoomThenBallAreSavedAndLoadTheGameBackLoadsMenu()
	{
		// One page on, 512 450 picks room 1; then 272 450 on the ball page saves ball 0 and loads
		// the game.
		var output = Run.Game("training", "wait 40\n" + Next + "click 512 450\nwait 30\nclick 272 450\nwait 2", "max_livello_superato=10;che_tipo_palla=2");
		Assert.Equal(new[] { "training", "palleggio" }, Run.Scenes(output));
		Assert.Equal(("1", "0"), (Run.Prefs()["che_tipo_sala_allenamento"], Run.Prefs()["che_tipo_palla"]));
		Assert.Equal(new[] { "training", "menu" }, Run.Scenes(Run.Game("training", "wait 40\nclick 620 100\nwait 2")));
	}

	[Fact]
	public void RoomsAndBallsStayLockedBelowTheirLevels()
	{
		// With max_livello_superato at 10 the later picks are locked, so the room saved stays 1.
		var output = Run.Game("training", "wait 40\n" + Next + Next + "click 512 450\nwait 30\nclick 400 100\nwait 30\n"
			+ "click 512 450\nwait 30\nclick 512 450\nwait 5\nclick 752 450\nwait 5", "max_livello_superato=10");
		Assert.Equal(new[] { "training" }, Run.Scenes(output));
		Assert.Equal("1", Run.Prefs()["che_tipo_sala_allenamento"]);
		Assert.Equal(new Vector2(0.1f, 0.3f), Look(27));
		Assert.Equal(new Vector2(0.2f, 0.2f), Look(39));

		Run.Game("training", "wait 40\n" + Next + Next + Next + "click 512 450\nwait 30\nclick 752 450\nwait 2", "max_livello_superato=30");
		Assert.Equal(("3", "1"), (Run.Prefs()["che_tipo_sala_allenamento"], Run.Prefs()["che_tipo_palla"]));
		Run.Game("training", "wait 40", "max_livello_superato=30");
		// With level 30 reached, quads 40, 44 and 45 are drawn with these UVs from the start.
		Assert.Equal(new[] { new Vector2(0.3f, 0.3f), new Vector2(0.1f, 0.5f), new Vector2(0.2f, 0.5f) }, new[] { Look(40), Look(44), Look(45) });
	}
}
