// A stand-in for the Unity engine, written for this game: the few hooks that the start uses to do the
// player's part (the scene's objects, the frame's input, animation time, GUI text, level loads).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		public static TextWriter Output = System.Console.Out;
		public static string pendingLevel;
		public static bool quit;

		public static IReadOnlyList<string> GuiText => GUI.drawn;
		public static IReadOnlyList<GameObject> Objects => objects;

		// A new run: an empty scene, no input, PlayerPrefs read from the working folder.
		public static void Reset(TextWriter output)
		{
			Output = output;
			objects.Clear();
			pendingLevel = null;
			quit = false;
			SetInput(new Vector3(0, 0, 0), -1, false, 0f, null);
			PlayerPrefs.Read();
		}

		// The scripts on the scene's objects, in the order they were made.
		public static List<MonoBehaviour> Scripts() =>
			objects.SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList();

		// True the first time it is asked of a script: the script is new and gets Main, Awake, Start.
		public static bool IsNew(MonoBehaviour script)
		{
			if (script.started) return false;
			return script.started = true;
		}

		// The mouse, the button held (-1 none) and whether it went down this frame, the wheel, a key or button.
		public static void SetInput(Vector3 mouse, int button, bool down, float wheel, string key)
		{
			Input.mouse = mouse;
			for (int i = 0; i < 3; i++)
			{
				Input.held[i] = i == button;
				Input.down[i] = i == button && down;
			}
			Input.wheel = wheel;
			Input.pressed = key;
		}

		public static void BeginGui() => GUI.drawn.Clear();

		public static void AdvanceAnimations()
		{
			foreach (var go in objects.ToList())
				(go.GetComponent(typeof(Animation)) as Animation)?.Advance(Time.deltaTime);
		}

		// Replaces the scene's objects by nothing, but those kept across loads.
		public static void ClearScene()
		{
			objects.RemoveAll(o => !Root(o).kept);
		}

		static GameObject Root(GameObject go)
		{
			var t = go.transform;
			while (t.parent != null) t = t.parent;
			return t.gameObject;
		}
	}
}
