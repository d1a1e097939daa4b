// A stand-in for the Unity engine, written for this game: the input that the start feeds each frame
// (a desktop mouse and keys, no touches), the screen, time and the iPhone holders.
namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum iPhoneTouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum iPhoneOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public enum iPhoneScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public struct iPhoneTouch
	{
		public int fingerId;
		public iPhoneTouchPhase phase;
		public Vector2 position;
		public int tapCount;
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool[] held = new bool[3], down = new bool[3];
		internal static float wheel;
		internal static string pressed;

		public static Vector3 mousePosition => mouse;
		public static bool GetMouseButton(int button) => held[button];
		public static bool GetMouseButtonDown(int button) => down[button];
		public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? wheel : 0f;
		public static bool GetButtonDown(string buttonName) => pressed == buttonName.ToLowerInvariant();
		public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && pressed == "escape";
		public static int touchCount => 0;
	}

	public static class iPhoneInput
	{
		public static int touchCount => 0;
		public static iPhoneOrientation orientation => iPhoneOrientation.LandscapeLeft;
		public static iPhoneTouch GetTouch(int index) => throw new System.IndexOutOfRangeException("no touches on this desktop");
	}

	public static class iPhoneSettings
	{
		public static iPhoneScreenOrientation screenOrientation { get; set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768; Unity reports the actual screen or window size.
		/// </summary>
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Time
	{
		/// <summary>
		/// Always 1/30 and never scaled by timeScale, unlike Unity, where deltaTime is the measured
		/// frame time times timeScale.
		/// </summary>
		public static float deltaTime => 1f / 30f;
		public static float timeScale { get; set; } = 1f;
	}
}
