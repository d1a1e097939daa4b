/*
 * Plays the keep-up scene through a Keepups reader, which after each landing clicks the body part
 * chosen from the testing panel, then checks the counts per kind of touch, the keep-ups, level
 * completion and what is shown afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KeepupTests
{
	const string RightFoot = "483 134", LeftFoot = "541 134", Head = "512 370", RightThigh = "483 259";

	static Keepups Play(string prefs, System.Func<Panel, string> part, System.Func<Panel, bool> offScreen = null, int frames = 400, string then = "")
	{
		Keepups game = null;
		// The reader needs the run's output writer, so it is made inside the callback and kept
		// through the captured variable; Then runs once the frames reach the limit.
		Run.Game("palleggio", o => game = new Keepups(o, LevelPlayTests.Play, part, offScreen) { Limit = frames, Then = then }, prefs);
		return game;
	}

	// The foot on the side of the zone shown: the centre and the right side take the right foot.
	static string Feet(Panel panel) => panel.Zone < 0 ? LeftFoot : RightFoot;

	[Fact]
	public void FeetKeepTheBallUpCountedByKind()
	{
		int clicks = 0;
		// Clicks alternate right, left, right and so on: five foot hits, three right and two left,
		// while the total is six; the effects volume of -7.3 comes out as zero.
		var game = Play("che_livello=6;musica_volume=7.3;effetti_volume=-7.3", p => clicks++ % 2 == 0 ? RightFoot : LeftFoot);
		Assert.Equal(3, game.Last.Counts["Colpo Piede dx 0"]);
		Assert.Equal(2, game.Last.Counts["Colpo Piede sn 0"]);
		Assert.Equal(6, game.Last.Keepups);
		Assert.Equal(0f, ((AudioSource)GameObject.Find("effetto_3d_audio").GetComponent(typeof(AudioSource))).volume);
	}

	[Fact]
	public void LeftShoulderAndLeftKneeSpecialCountUnderTheirOwnNames()
	{
		// The right foot, dragged to the right, sends the ball to the character's far left (-2).
		foreach (var (part, name) in new[] { ("590 352", "Colpo Spalla sn "), ("607 241", "Speciale 2 sn") })
		{
			int clicks = 0;
			// The first landing is hit with the right foot dragged 160 pixels right before the
			// mouse leaves; the second clicks the part under test a frame later.
			var game = Play("che_livello=23", p => ++clicks == 1 ? "move 483 134\nclick 483 134\nmove 643 134\nwait 3\nmove -10 -10"
				: clicks == 2 ? $"wait 1\nmove {part}\nclick {part}\nmove -10 -10" : null, frames: 200);
			Assert.Equal(1, game.Last.Counts[name]);
		}
	}

	[Fact]
	public void HeaderCountsFromLevel9AndALockedPartCountsNothing()
	{
		Assert.Equal(1, Play("che_livello=9", p => Head, frames: 60).Last.Counts["Colpo di testa"]);
		// At level 8 the head click misses: keep-ups stop at 1 and the end menu shows.
		var game = Play("che_livello=8", p => Head, frames: 120);
		Assert.Equal(1, game.Last.Keepups);
		Assert.True(LevelPlayTests.Shown("fine_gioco0"));
	}

	[Fact]
	public void MetObjectivesCompleteTheLevelAndNextUnlocksTheNext()
	{
		var game = Play("che_livello=1;max_livello_superato=1", Feet, frames: 150, then: "move 662 384\nclick 662 384\nwait 5");
		Assert.Equal(1, game.Last.Complete);
		Assert.True(((Animation)GameObject.Find("personaggio_anim").GetComponent(typeof(Animation))).IsPlaying("felice"));
		var particles = ((MeshFilter)GameObject.Find("mesh_particelle").GetComponent(typeof(MeshFilter))).mesh.vertices;
		// At least one of quads 791 to 799 of the particle mesh has a first vertex with x other
		// than 0.
		Assert.Contains(Enumerable.Range(791, 9), q => particles[q * 4].x != 0);
		Assert.Equal("2", Run.Prefs()["max_livello_superato"]);
		Assert.True(LevelPlayTests.Shown("livelli_tutor10"));
	}

	[Fact]
	public void FreeTrainingUsesTheChosenRoomAndBallAndNeverEnds()
	{
		Run.Game("training", "wait 40\nclick 860 100\nwait 30\nclick 860 100\nwait 30\nclick 512 450\nwait 30\nclick 752 450\nwait 2",
			"max_livello_superato=30;allenamento=1");
		Keepups game = null;
		// Again reads what the training run saved; the head is clicked on the fifth landing, as
		// Zones has just grown to five.
		Run.Again("palleggio", o => game = new Keepups(o, "wait 5\n", p => game.Zones.Count == 5 ? Head : Feet(p)) { Limit = 300 });
		Assert.NotNull(GameObject.Find("Street(Clone)"));
		var ball = GameObject.Find("Orange_Ball(Clone)");
		Assert.True(ball.renderer.enabled);
		Assert.Equal(0.2899f, ball.transform.localScale.x, 4);
		Assert.False(LevelPlayTests.Shown("livelli_tutor10"));
		Assert.Equal(1, game.Last.Counts["Colpo di testa"]);
		Assert.True(game.Last.Keepups >= 5);
		Assert.Equal(0, game.Last.Complete);
	}

	[Fact]
	public void ALevelEndsOnlyWhenEveryObjectiveIsMet()
	{
		var feet = Play("che_livello=5", p => RightFoot, frames: 150);
		Assert.True(feet.Last.Keepups >= 4);
		Assert.Equal(0, feet.Last.Complete);
		int clicks = 0;
		// Two right-foot hits and then the thigh meet level 5's objectives, where feet alone do
		// not.
		var game = Play("che_livello=5", p => clicks++ < 2 ? RightFoot : RightThigh, frames: 150);
		Assert.Equal(1, game.Last.Counts["Colpo Coscia dx "]);
		Assert.Equal(1, game.Last.Complete);
	}

	[Fact]
	public void APartThatServesAnotherZoneMisses()
	{
		var game = Play("che_livello=6", p => RightThigh, frames: 150);
		// Only one landing is ever seen: the thigh misses at zone 0.
		Assert.Equal(0, game.Zones.Single());
		Assert.Equal(1, game.Last.Keepups);
		Assert.True(LevelPlayTests.Shown("fine_gioco0"));
	}

	[Fact]
	public void AFootKickWithTheMouseOnTheScreenIsAStop()
	{
		Keepups game = null;
		// The mouse leaves the screen after the first three clicks only, so the fourth, left on
		// the foot, counts as a stop.
		Run.Game("palleggio", o => game = new Keepups(o, LevelPlayTests.Play, p => RightFoot, p => game.Zones.Count < 4) { Limit = 500 }, "che_livello=4");
		Assert.Equal(3, game.Last.Counts["Colpo Piede dx 0"]);
		Assert.Equal(1, game.Last.Counts["Stop Piede dx centrale"]);
		Assert.Equal(1, game.Last.Complete);
	}
}
