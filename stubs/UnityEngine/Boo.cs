// A stand-in for the Boo runtime and the UnityScript runtime, written for this game: the two
// helpers that the compiled scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
		public static string op_Addition(string lhs, object rhs) => lhs + Text(rhs);
		public static string op_Addition(object lhs, string rhs) => Text(lhs) + rhs;
		static string Text(object o) => Convert.ToString(o, CultureInfo.InvariantCulture);
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value.Trim(), CultureInfo.InvariantCulture);
		public static float parseFloat(string value) => float.Parse(value.Trim(), CultureInfo.InvariantCulture);
	}
}
