using System.Linq;
using UnityEngine;
using Xunit;

public class KeepupTests
{
	const string RightFoot = "483 134", LeftFoot = "541 134", Head = "512 370";

	static Keepups Play(string prefs, System.Func<Panel, string> part, bool offScreen = true, int frames = 400)
	{
		Keepups game = null;
		Run.Game("palleggio", o => game = new Keepups(o, LevelPlayTests.Play, part, offScreen) { Limit = frames }, prefs);
		return game;
	}

	// The foot on the side of the zone shown: the centre and the right side take the right foot.
	static string Feet(Panel panel) => panel.Zone < 0 ? LeftFoot : RightFoot;

	[Fact]
	public void FeetKeepTheBallUpCountedByKind()
	{
		int clicks = 0;
		var game = Play("che_livello=6", p => clicks++ % 2 == 0 ? RightFoot : LeftFoot);
		Assert.Equal(3, game.Last.Counts["Colpo Piede dx 0"]);
		Assert.Equal(2, game.Last.Counts["Colpo Piede sn 0"]);
		Assert.Equal(6, game.Last.Keepups);
	}

	[Fact]
	public void HeaderCountsFromLevel9AndALockedPartCountsNothing()
	{
		Assert.Equal(1, Play("che_livello=9", p => Head, frames: 60).Last.Counts["Colpo di testa"]);
		var game = Play("che_livello=8", p => Head, frames: 120);
		Assert.Equal(1, game.Last.Keepups);
		Assert.True(LevelPlayTests.Shown("fine_gioco0"));
	}
}
