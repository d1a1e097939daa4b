using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the start as a user does: commands in, output and playerprefs.txt out, each run in its own folder.
static class Run
{
	public static string Folder;

	public static string Game(string scene, string commands, string prefs = "")
	{
		Folder = Directory.CreateTempSubdirectory("palleggio").FullName;
		File.WriteAllText(Path.Combine(Folder, "playerprefs.txt"), prefs.Replace(";", "\n"));
		return Again(scene, commands);
	}

	// Another run in the same folder, reading what the last one saved.
	public static string Again(string scene, string commands)
	{
		Directory.SetCurrentDirectory(Folder);
		var output = new StringWriter();
		Player.Run(scene, new StringReader(commands), output);
		return output.ToString();
	}

	public static Dictionary<string, string> Prefs() =>
		File.ReadAllLines(Path.Combine(Folder, "playerprefs.txt")).Where(l => l.Contains('='))
			.ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1]);

	public static string[] Scenes(string output) =>
		output.Split('\n').Where(l => l.StartsWith("scene ")).Select(l => l.Substring(6).Trim()).ToArray();
}
