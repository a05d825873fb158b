// Stand-in for the two members of the UnityScript runtime (Boo.Lang.Runtime) that the scripts call:
// unboxing a float, and joining a string with a string or with any value.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle (object value) { return System.Convert.ToSingle (value); }
		public static string op_Addition (string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition (string lhs, object rhs) { return lhs + rhs; }
	}
}
