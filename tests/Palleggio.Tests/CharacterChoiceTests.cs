/*
 * Drives the character carousel, the animation test scene and the menu button through clicks and
 * scrolls, then reads the saved prefs and the scenes loaded.
 */
using UnityEngine;
using Xunit;

public class CharacterChoiceTests
{
	[Fact]
	public void PickPlaysTheChoiceSavesTheCharacterAndLoadsTheGame()
	{
		var output = Run.Game("selezione", "wait 5\nclick 512 384\nwait 100");
		Assert.Equal(new[] { "selezione", "palleggio" }, Run.Scenes(output));
		Assert.Equal("0", Run.Prefs()["che_personaggio"]);

		// A scroll and 310 frames bring the next character to the centre, so the pick saves 1;
		// with allenamento=1 the next pick, in the same folder, loads training.
		Run.Game("selezione", "wait 5\nscroll 1\nwait 310\nclick 512 384\nwait 100", "allenamento=1");
		Assert.Equal("1", Run.Prefs()["che_personaggio"]);
		Assert.Equal("training", Run.Scenes(Run.Again("selezione", "wait 5\nclick 512 384\nwait 100"))[1]);
	}

	[Fact]
	public void NoPickBeforeTheCarouselHasTurnedAndMenuButtonLoadsMenu()
	{
		// A click only 10 frames after the scroll picks nothing.
		var output = Run.Game("selezione", "wait 5\nscroll 1\nwait 10\nclick 512 384\nwait 100");
		Assert.Equal(new[] { "selezione" }, Run.Scenes(output));
		Assert.Equal(new[] { "selezione", "menu" }, Run.Scenes(Run.Game("selezione", "wait 5\nclick 110 700\nwait 2")));
	}

	[Fact]
	public void TestAnimLoopsTheHeadStopAtATenthOfTheSpeed()
	{
		Run.Game("test_anim", "wait 30");
		var animation = (Animation)GameObject.Find("Andy_Motions_001(Clone)").GetComponent(typeof(Animation));
		Assert.True(animation.IsPlaying("stop_testa"));
		Assert.Equal(WrapMode.Loop, animation.wrapMode);
		Assert.Equal(0.1f, animation["stop_testa"].speed);
		Assert.Equal(0.1f, animation["stop_testa"].time, 2);
	}
}
