// A stand-in for the Unity engine, written for this game: the camera and its rays, sphere ray casts,
// audio holders, settings holders, PlayerPrefs in playerprefs.txt, GUI text, Application and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>
		/// The first object with any Camera wins; Unity looks for an enabled camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main =>
			Engine.objects.Select(o => o.GetComponent(typeof(Camera)) as Camera).FirstOrDefault(c => c != null);

		// Perspective, 60 degrees vertical, the screen's aspect, looking along the camera's +Z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = (float)Math.Tan(Math.PI / 6);
			var dir = new Vector3((2f * position.x / Screen.width - 1f) * t * Screen.width / Screen.height,
				(2f * position.y / Screen.height - 1f) * t, 1f);
			return new Ray(transform.position, transform.rotation * dir);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		// The nearest object with a Collider whose sphere (radius 1 times its scale) the ray meets.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (var go in Engine.objects)
			{
				if (go.GetComponent(typeof(Collider)) == null) continue;
				float r = Math.Abs(go.transform.lossyScale.x);
				var oc = ray.origin - go.transform.position;
				float b = Vector3.Dot(oc, ray.direction);
				float disc = b * b - (Vector3.Dot(oc, oc) - r * r);
				if (disc < 0) continue;
				float s = (float)Math.Sqrt(disc);
				float hit = -b - s >= 0 ? -b - s : -b + s;
				if (hit < 0 || hit > distance || hit >= best) continue;
				best = hit;
				hitInfo = new RaycastHit { point = ray.origin + ray.direction * hit, transform = go.transform };
			}
			return best != float.MaxValue;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		/// <summary>
		/// Play and PlayOneShot do nothing here; Unity starts playback.
		/// </summary>
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public enum BlendWeights { FourBones = 4 }

	public static class QualitySettings
	{
		public static int antiAliasing { get; set; }
		public static BlendWeights blendWeights { get; set; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values = new Dictionary<string, string>();
		internal const string file = "playerprefs.txt";

		internal static void Read()
		{
			values.Clear();
			if (!File.Exists(file)) return;
			foreach (var line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}

		/// <summary>
		/// Every set rewrites playerprefs.txt at once, whereas Unity keeps changes in memory until
		/// Save or quit.
		/// </summary>
		static void Set(string key, string value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
		}

		public static int GetInt(string key) =>
			values.TryGetValue(key, out var v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;

		public static float GetFloat(string key) =>
			values.TryGetValue(key, out var v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;

		public static void SetInt(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Set(key, value.ToString(CultureInfo.InvariantCulture));
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		internal static List<string> drawn = new List<string>();
		public static Color color { get; set; }

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			var m = Input.mouse;
			float y = Screen.height - m.y;
			return Input.down[0] && m.x >= position.x && m.x <= position.x + position.width
				&& y >= position.y && y <= position.y + position.height;
		}

		public static void Label(Rect position, string text) => drawn.Add(text);

		/// <summary>
		/// Returns the value as given, so dragging never changes it, unlike Unity's slider.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => value;
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) => GUI.drawn.Add(text);
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void Quit()
		{
			Engine.Output.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Output.WriteLine("log " + message);
	}
}
