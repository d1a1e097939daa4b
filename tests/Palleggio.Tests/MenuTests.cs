/*
 * Clicks through the menu's pages, options, records and exit, then reads which page quad is
 * enabled, the saved prefs and the music source's volume.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// The page the menu renders: the material of its enabled page quad (the background aside).
	static string Page() => Engine.Objects.Single(o => o.renderer != null && o.renderer.enabled
		&& o.renderer.sharedMaterial != null && o.renderer.sharedMaterial.name != "sfondo0").renderer.sharedMaterial.name;

	static float MusicVolume() => ((AudioSource)GameObject.Find("Audio_manager2").GetComponent(typeof(AudioSource))).volume;

	/// <summary>
	/// Each case gives a main-page button's y at x 512, the page it opens, and that page's back
	/// button.
	/// </summary>
	[Theory]
	[InlineData(480, "records0", "512 200")]
	[InlineData(400, "options0", "512 220")]
	[InlineData(560, "scelta0", "512 260")]
	[InlineData(240, "exit0", "632 330")]
	public void MainPageButtonOpensItsPageAndBackReturns(int y, string opened, string back)
	{
		Run.Game("menu", $"wait 2\nclick 512 {y}\nwait 6");
		Assert.Equal(opened, Page());
		Run.Game("menu", $"wait 2\nclick 512 {y}\nwait 6\nclick {back}\nwait 6");
		Assert.Equal("menu0", Page());
	}

	[Fact]
	public void HelpButtonLoadsHelpAndAClickOutsideDoesNothing()
	{
		Assert.Equal(new[] { "menu", "help" }, Run.Scenes(Run.Game("menu", "wait 2\nclick 512 320\nwait 2")));
		Assert.Equal(new[] { "menu" }, Run.Scenes(Run.Game("menu", "wait 2\nclick 100 100\nclick 900 700\nwait 6")));
		Assert.Equal("menu0", Page());
	}

	[Fact]
	public void OptionsToggleDragClampAndSave()
	{
		// After 392 540 dettagli_attivi is 1; a 138-pixel drag right leaves musica_volume at its
		// 7.3 cap, a 32-pixel drag left gives effetti_volume -3.2, and 512 220 goes back.
		Run.Game("menu", "wait 2\nclick 512 400\nwait 6\nclick 392 540\nwait 16\n"
			+ "move 512 440\npress 512 440\nmove 560 440\nmove 650 440\nrelease\n"
			+ "move 512 340\npress 512 340\nmove 480 340\nrelease\nclick 512 220\nwait 2");
		var prefs = Run.Prefs();
		Assert.Equal("1", prefs["dettagli_attivi"]);
		Assert.Equal("0", prefs["volume_disattivo"]);
		Assert.Equal(7.3f, float.Parse(prefs["musica_volume"]), 3);
		Assert.Equal(-3.2f, float.Parse(prefs["effetti_volume"]), 3);
		// A music setting of 7.3 puts the source at full volume.
		Assert.Equal(1f, MusicVolume(), 3);

		// Again keeps the prefs: 632 540 turns volume off, dettagli_attivi stays 1 and the music
		// source goes silent.
		Run.Again("menu", "wait 2\nclick 512 400\nwait 6\nclick 632 540\nwait 16\nclick 512 220\nwait 2");
		Assert.Equal("1", Run.Prefs()["volume_disattivo"]);
		Assert.Equal("1", Run.Prefs()["dettagli_attivi"]);
		Assert.Equal(0f, MusicVolume());
	}

	[Fact]
	public void RecordsShowTheSavedKeepUpsCappedAt99999()
	{
		Run.Game("menu", "wait 2\nclick 512 480\nwait 6", "max_palleggi_record_0=123;max_palleggi_record_1=100000");
		var uv = Run.Mesh("records0").uv;
		// Each digit is the first u of one quad times ten, over five quads from first.
		string Digits(int first) => string.Concat(Enumerable.Range(first, 5).Select(i => Math.Round(uv[i * 4].x * 10)));
		Assert.Equal("00123", Digits(17));
		// 100000 shows as 99999, and 123 is padded to five digits.
		Assert.Equal("99999", Digits(2));
	}

	[Fact]
	public void ExitYesQuitsAndNoReturns()
	{
		// After yes the output ends with quit, and the later click on the help button loads
		// nothing.
		var output = Run.Game("menu", "wait 2\nclick 512 240\nwait 6\nclick 392 330\nwait 5\nclick 512 320\nwait 2");
		Assert.EndsWith("quit\n", output);
		Assert.DoesNotContain("scene help", output);
		Run.Game("menu", "wait 2\nclick 512 240\nwait 6\nclick 632 330\nwait 6");
		Assert.Equal("menu0", Page());
	}
}
