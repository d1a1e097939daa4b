/*
 * Plays the keep-up scene from its tutorial page: help pages, the play button, the end menu after
 * a drop with its next and menu buttons, the pause key and button, and the testing panel.
 */
using UnityEngine;
using Xunit;

public class LevelPlayTests
{
	// The tutorial page's play button for levels 0-29; the right button starts the kick-up.
	public const string Play = "wait 30\nmove 724 150\nclick 724 150\nwait 12\n";
	/// <summary>
	/// The 130 frames let the ball come down untouched.
	/// </summary>
	public const string KickUpAndDrop = "rightclick 500 500\nwait 130\n";

	/// <summary>
	/// Run.Quad demands exactly one quad with that material.
	/// </summary>
	public static bool Shown(string material) => Run.Quad(material).renderer.enabled;

	static Animation Character() => (Animation)GameObject.Find("personaggio_anim").GetComponent(typeof(Animation));

	[Fact]
	public void TutorialPageHelpPagesAndPlay()
	{
		Run.Game("palleggio", "wait 30", "che_livello=1");
		Assert.True(Shown("livelli_tutor10"));
		// Help opened at 512 150 stays shown, with the tutorial hidden, after its button at 860
		// 80; its button at 620 80 brings the tutorial back.
		Run.Game("palleggio", "wait 30\nmove 512 150\nclick 512 150\nwait 20\nmove 860 80\nclick 860 80\nwait 20", "che_livello=1");
		Assert.True(Shown("help0"));
		Assert.False(Shown("livelli_tutor10"));
		Run.Game("palleggio", "wait 30\nmove 512 150\nclick 512 150\nwait 20\nmove 620 80\nclick 620 80\nwait 20", "che_livello=1");
		Assert.True(Shown("livelli_tutor10"));
		Assert.False(Shown("help0"));
		Run.Game("palleggio", "wait 30\nmove 512 150\nclick 512 150\nwait 20", "che_livello=21");
		Assert.True(Shown("help0"));
		Assert.False(Shown("livelli_tutor30"));
		Run.Game("palleggio", Play, "che_livello=1");
		Assert.False(Shown("livelli_tutor10"));
		// Level 10 loads a single Palestra room.
		Run.Game("palleggio", "wait 2", "che_livello=10");
		Assert.Single(Engine.Objects, o => o.name == "Palestra(Clone)");
	}

	[Fact]
	public void TutorialMenuButtonLoadsMenuAtLevel7()
	{
		var output = Run.Game("palleggio", "wait 30\nmove 300 150\nclick 300 150\nwait 2", "che_livello=7");
		Assert.Equal(new[] { "palleggio", "menu" }, Run.Scenes(output));
	}

	[Fact]
	public void DroppedBallIsSadSavesRecordsAndOpensTheEndMenu()
	{
		// A single kick-up and drop raises both saved records by one, from 10 and 20 to 11 and 21.
		Run.Game("palleggio", Play + KickUpAndDrop, "che_livello=1;max_palleggi_record_0=10;max_palleggi_record_1=20");
		Assert.True(Character().IsPlaying("triste"));
		Assert.Equal(("11", "21"), (Run.Prefs()["max_palleggi_record_0"], Run.Prefs()["max_palleggi_record_1"]));
		Assert.True(Shown("fine_gioco0"));

		// On the end menu 540 384 goes back to the tutorial page and 384 384 loads the menu.
		Run.Game("palleggio", Play + KickUpAndDrop + "move 540 384\nclick 540 384\nwait 5", "che_livello=1");
		Assert.True(Shown("livelli_tutor10"));
		var output = Run.Game("palleggio", Play + KickUpAndDrop + "move 384 384\nclick 384 384\nwait 2", "che_livello=1");
		Assert.Equal(new[] { "palleggio", "menu" }, Run.Scenes(output));
	}

	[Fact]
	public void NextAfterACompleteLevelSavesTheLevelReached()
	{
		// At level 0 the kick-up alone completes the level, so next saves max_livello_superato as
		// 1.
		Run.Game("palleggio", Play + KickUpAndDrop + "move 662 384\nclick 662 384\nwait 5", "che_livello=0");
		Assert.Equal("1", Run.Prefs()["max_livello_superato"]);
		Assert.True(Shown("livelli_tutor10"));
	}

	[Fact]
	public void EscapeOrThePauseButtonOpenTheEndMenu()
	{
		Run.Game("palleggio", Play + "key escape\nwait 2", "che_livello=1");
		Assert.True(Shown("fine_gioco0"));
		Run.Game("palleggio", Play + "move 60 718\nclick 60 718\nwait 2", "che_livello=1");
		Assert.True(Shown("fine_gioco0"));
	}

	[Fact]
	public void TestingPanelShowsTheCounts()
	{
		// The click at 979 743 turns the testing panel on, and show prints its text.
		var output = Run.Game("palleggio", Play + "move 979 743\nclick 979 743\n" + KickUpAndDrop + "show", "che_livello=1");
		Assert.Contains("gui testing 1", output);
		Assert.Contains("gui   tot_punti  1 tot_palleggi 1", output);
	}
}
