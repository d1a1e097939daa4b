// The start: does the Unity player's part for the game's scripts. It boots the music manager, loads a
// scene (its camera object with the scene's script), runs frames and feeds them the commands read
// from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// The scene comes from the first argument, or intro when there is none, and the exit code is 0
	/// whenever Run returns.
	/// </summary>
	public static int Main(string[] args)
	{
		Run(args.Length > 0 ? args[0] : "intro", Console.In, Console.Out);
		return 0;
	}

	/// <summary>
	/// The pointer position and the held button carry over between commands, so a click or move
	/// sets them for every later frame until another command changes them.
	/// </summary>
	static Vector3 mouse;
	/// <summary>
	/// Which mouse button is held: -1 for none, 0 for left, 1 for right; each frame passes this to
	/// Engine.SetInput.
	/// </summary>
	static int held;

	public static void Run(string scene, TextReader input, TextWriter output)
	{
		// With the invariant culture, the game's own number parsing and printing use a dot
		// whatever the machine's locale is.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset(output);
		mouse = new Vector3(0, 0, 0);
		held = -1;
		// The music manager's object is made once per run, before the first scene, and Load never
		// makes it again.
		var boot = new GameObject("Audio_manager2");
		boot.AddComponent(typeof(AudioSource));
		boot.AddComponent(typeof(Audio_manager2));
		Load(scene);
		string line;
		// The loop ends at the end of input, at a line that is just quit, or once a script has
		// called Application.Quit.
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			var f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (f.Length == 0) continue;
			if (f[0] == "quit") break;
			Command(f, output);
		}
	}

	static void Command(string[] f, TextWriter output)
	{
		// A missing or non-numeric argument throws here, and nothing in Run catches it, so the
		// whole run ends.
		float Arg(int i) => float.Parse(f[i], CultureInfo.InvariantCulture);
		switch (f[0])
		{
			case "wait":
				// wait N runs N frames with unchanged input and stops early on quit; the count is
				// truncated, so wait 2.7 runs two frames.
				for (int i = 0; i < (int)Arg(1) && !Engine.quit; i++) Frame(false, 0f, null);
				break;
			case "move":
				mouse = new Vector3(Arg(1), Arg(2), 0);
				Frame(false, 0f, null);
				break;
			case "click":
			case "rightclick":
			case "press":
				mouse = new Vector3(Arg(1), Arg(2), 0);
				// rightclick uses button 1, while click and press use button 0. The first frame
				// has down set. click and rightclick add a second frame with nothing held, and
				// press stays held until release.
				held = f[0] == "rightclick" ? 1 : 0;
				Frame(true, 0f, null);
				if (f[0] != "press")
				{
					held = -1;
					Frame(false, 0f, null);
				}
				break;
			case "release":
				held = -1;
				Frame(false, 0f, null);
				break;
			case "scroll":
				// The wheel value reaches only this one frame; every other frame passes 0.
				Frame(false, Arg(1), null);
				break;
			case "key":
				Frame(false, 0f, f[1]);
				break;
			case "show":
				// show runs no frame and prints each entry of Engine.GuiText on its own line.
				foreach (var text in Engine.GuiText) output.WriteLine("gui " + text);
				break;
			default:
				output.WriteLine("error unknown command " + f[0]);
				break;
		}
	}

	// A scene: a camera object with a Camera, an AudioSource and the scene's script.
	static void Load(string scene)
	{
		Engine.Output.WriteLine("scene " + scene);
		var camera = new GameObject("Main Camera");
		camera.AddComponent(typeof(Camera));
		camera.AddComponent(typeof(AudioSource));
		// The scene name must be the full name of a script type in the assembly that holds menu,
		// or GetType throws.
		var script = camera.AddComponent(typeof(menu).Assembly.GetType(scene, true));
		// test_anim gets its character from the anim/Andy_Motions_001 prefab, placed at (0, -10,
		// 30). If that file is absent, Instantiate returns the null it is given and setting the
		// position throws.
		if (script is test_anim test)
		{
			test.personaggio = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("anim/Andy_Motions_001", typeof(GameObject)));
			test.personaggio.transform.position = new Vector3(0, -10, 30);
		}
		if (script is palleggio game)
		{
			// palleggio gets the objects its fields expect. The particle mesh has room for 800
			// quads of 4 vertices and 6 triangle indices each, so 3200 vertices and 4800 indices.
			new GameObject("sfondo_ambientazioni").AddComponent(typeof(Renderer));
			game.targhet_render2 = new RenderTexture();
			game.mesh_particelle = new GameObject("mesh_particelle");
			game.mesh_particelle.AddComponent(typeof(Renderer));
			var particles = ((MeshFilter)game.mesh_particelle.AddComponent(typeof(MeshFilter))).mesh;
			particles.vertices = new Vector3[800 * 4];
			particles.uv = new Vector2[800 * 4];
			particles.colors = new Color[800 * 4];
			particles.triangles = new int[800 * 6];
			game.dummy = new GameObject("dummy");
			game.dummy2 = new GameObject("dummy2");
			game.effetto_3d_audio = (AudioSource)new GameObject("effetto_3d_audio").AddComponent(typeof(AudioSource));
		}
	}

	static void Frame(bool down, float wheel, string key)
	{
		// Frames asked for after a quit do nothing.
		if (Engine.quit) return;
		Engine.SetInput(mouse, held, down, wheel, key);
		// New scripts get Main, Awake and Start, in that order, before any Update. Then every
		// script gets Update, then LateUpdate, then OnGUI.
		var scripts = Engine.Scripts();
		foreach (var script in scripts)
		{
			if (!Engine.IsNew(script)) continue;
			Call(script, "Main");
			Call(script, "Awake");
			Call(script, "Start");
		}
		foreach (var message in new[] { "Update", "LateUpdate", "OnGUI" })
		{
			if (message == "OnGUI") Engine.BeginGui();
			// Once a script quits, the rest of the pass is skipped.
			foreach (var script in scripts) if (!Engine.quit) Call(script, message);
		}
		Engine.AdvanceAnimations();
		// A level change waits until the frame is over. The request is cleared before Load, so the
		// next frame does not load the level again.
		if (Engine.pendingLevel != null && !Engine.quit)
		{
			var level = Engine.pendingLevel;
			Engine.pendingLevel = null;
			Engine.ClearScene();
			Load(level);
		}
	}

	// Messages are found by name, as Unity does; an exception inside one is printed and the run goes on.
	static void Call(MonoBehaviour script, string message)
	{
		// Only instance methods that take no parameters are found, public or not; a static method
		// of that name is not called.
		var method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
		if (method == null) return;
		try
		{
			method.Invoke(script, null);
		}
		catch (TargetInvocationException e)
		{
			// Each line names the exception type, its message and the script and message, for
			// example (menu.Update).
			Engine.Output.WriteLine("error " + e.InnerException.GetType().Name + ": " + e.InnerException.Message
				+ " (" + script.GetType().Name + "." + message + ")");
		}
	}
}
