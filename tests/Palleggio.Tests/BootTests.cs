/*
 * Checks the game's start: the intro makes one music object whose volume comes from the saved
 * prefs, and the intro hands over to the menu at a fixed frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void MusicSourceLivesAcrossScenesAndTakesTheSavedVolume()
	{
		Run.Game("intro", "wait 100", "musica_volume=3.65");
		Assert.Single(Engine.Objects, o => o.name == "Audio_manager2");
		var source = (AudioSource)GameObject.Find("Audio_manager2").GetComponent(typeof(AudioSource));
		Assert.Equal(0.75f, source.volume, 3);

		// With volume_disattivo set, the volume is zero whatever musica_volume holds.
		Run.Game("menu", "wait 2", "volume_disattivo=1;musica_volume=3.65");
		Assert.Equal(0f, ((AudioSource)GameObject.Find("Audio_manager2").GetComponent(typeof(AudioSource))).volume);
	}

	[Fact]
	public void IntroMovesOnToTheMenuAtItsFrame96()
	{
		Assert.Equal(new[] { "intro" }, Run.Scenes(Run.Game("intro", "wait 95")));
		Assert.Equal(new[] { "intro", "menu" }, Run.Scenes(Run.Game("intro", "wait 96")));
	}
}
