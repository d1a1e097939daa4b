using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// What the testing panel of palleggio shows (its `show` lines).
class Panel
{
	public int Zone, Lifting, Keepups, Complete;
	public float BallY;
	public Dictionary<string, int> Counts = new Dictionary<string, int>();

	public static Panel Parse(string shown)
	{
		// The double spaces in these patterns must match the panel text exactly. Null means that
		// no panel was shown since the last read.
		var zone = Regex.Match(shown, @"fascia  (-?\d+)");
		if (!zone.Success) return null;
		var panel = new Panel
		{
			Zone = int.Parse(zone.Groups[1].Value),
			BallY = float.Parse(Regex.Match(shown, @"pallone_y  (-?[\d.E-]+)").Groups[1].Value),
			Lifting = int.Parse(Regex.Match(shown, @"attiva_alzata  (\d+)").Groups[1].Value),
			Keepups = int.Parse(Regex.Match(shown, @"tot_palleggi (\d+)").Groups[1].Value),
			Complete = int.Parse(Regex.Match(shown, @" fine  (\d+)").Groups[1].Value),
		};
		// Each "gui name: count" line becomes a count, and a later line with the same name
		// overwrites an earlier one.
		foreach (Match m in Regex.Matches(shown, @"^gui ([^:\n]*): (\d+)$", RegexOptions.Multiline))
			panel.Counts[m.Groups[1].Value] = int.Parse(m.Groups[2].Value);
		return panel;
	}
}

// Plays as a user does: a frame at a time, reading the testing panel after each, and clicking the body
// part that `part` names for the zone shown, each time a keep-up lands and the ball is in the air.
class Keepups : TextReader
{
	readonly Queue<string> queue = new Queue<string>();
	readonly StringWriter output;
	readonly Func<Panel, string> part;
	readonly Func<Panel, bool> offScreen;
	/// <summary>
	/// LastKeepups starts at -1, so the first panel that qualifies always triggers a click.
	/// </summary>
	int read, frames, lastKeepups = -1;
	public Panel Last;
	public List<int> Zones = new List<int>();

	// part: the point to click for a panel (or the commands, a line each), or null to click nothing; offScreen: whether the mouse leaves
	// the screen after the click, so that the feet kick instead of stopping the ball (all clicks if null).
	public Keepups(StringWriter output, string start, Func<Panel, string> part, Func<Panel, bool> offScreen = null)
	{
		this.output = output;
		this.part = part;
		this.offScreen = offScreen ?? (_ => true);
		// The start commands run first, and after them the fixed setup clicks.
		foreach (var command in (start + "move 979 743\nclick 979 743\nrightclick 500 500").Split('\n')) queue.Enqueue(command);
	}

	public int Limit = 400;
	public string Then = "";

	public override string ReadLine()
	{
		if (queue.Count > 0) return queue.Dequeue();
		var text = output.ToString();
		var panel = Panel.Parse(text.Substring(read));
		// Only output written after the previous read is parsed, so the same panel is never read
		// twice.
		read = text.Length;
		if (panel != null)
		{
			Last = panel;
			// The part is clicked once per new keep-up count, and only while no lift is active and
			// the ball is above 2.5.
			if (panel.Keepups != lastKeepups && panel.Lifting == 0 && panel.BallY > 2.5f)
			{
				lastKeepups = panel.Keepups;
				Zones.Add(panel.Zone);
				var point = part(panel);
				// A reply with several lines is queued as it stands, as commands rather than a
				// point.
				if (point != null && point.Contains('\n'))
					foreach (var command in point.Split('\n')) queue.Enqueue(command);
				else if (point != null)
				{
					queue.Enqueue("move " + point);
					queue.Enqueue("click " + point);
					if (offScreen(panel)) queue.Enqueue("move -10 -10");
				}
			}
		}
		// Then is queued only once, on the frame that reaches Limit. After that the queue drains,
		// and null ends the run.
		if (++frames == Limit) foreach (var command in Then.Split('\n')) queue.Enqueue(command);
		if (frames >= Limit) return queue.Count > 0 ? queue.Dequeue() : null;
		// Every frame shows the panel again, so that the next call has a fresh panel to read.
		queue.Enqueue("wait 1");
		queue.Enqueue("show");
		return queue.Dequeue();
	}
}
