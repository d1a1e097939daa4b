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
	/// <summary>
	/// Every test shares this folder and it becomes the process's current directory. That is why
	/// the assembly runs tests one at a time.
	/// </summary>
	public static string Folder;

	public static string Game(string scene, string commands, string prefs = "") =>
		Game(scene, _ => new StringReader(commands), prefs);

	// input: the commands, made from the output so far.
	public static string Game(string scene, Func<StringWriter, TextReader> input, string prefs = "")
	{
		// A new temp folder per Game keeps saved prefs from one test out of the next.
		Folder = Directory.CreateTempSubdirectory("palleggio").FullName;
		// Prefs are given as key=value pairs split by semicolons and stored one per line.
		File.WriteAllText(Path.Combine(Folder, "playerprefs.txt"), prefs.Replace(";", "\n"));
		return Again(scene, input);
	}

	// Another run in the same folder, reading what the last one saved.
	public static string Again(string scene, string commands) => Again(scene, _ => new StringReader(commands));

	public static string Again(string scene, Func<StringWriter, TextReader> input)
	{
		Directory.SetCurrentDirectory(Folder);
		var output = new StringWriter();
		// The reader is built from the writer, so commands can depend on output already written.
		Player.Run(scene, input(output), output);
		return output.ToString();
	}

	// The scene's quad drawn with a layout's material, and its mesh.
	public static GameObject Quad(string material) => Engine.Objects.Single(o => o.renderer?.sharedMaterial?.name == material);
	public static Mesh Mesh(string material) => ((MeshFilter)Quad(material).GetComponent(typeof(MeshFilter))).mesh;

	/// <summary>
	/// Only lines with '=' count. A value holding another '=' is cut there, and a repeated key
	/// throws.
	/// </summary>
	public static Dictionary<string, string> Prefs() =>
		File.ReadAllLines(Path.Combine(Folder, "playerprefs.txt")).Where(l => l.Contains('='))
			.ToDictionary(l => l.Split('=')[0], l => l.Split('=')[1]);

	/// <summary>
	/// Gives the scenes in load order, with the starting scene first.
	/// </summary>
	public static string[] Scenes(string output) =>
		output.Split('\n').Where(l => l.StartsWith("scene ")).Select(l => l.Substring(6).Trim()).ToArray();
}
