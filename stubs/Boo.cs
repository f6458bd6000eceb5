// Stand-in for the Boo runtime (not served): the one call that src/ makes.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(string a, string b) { return a + b; }
	}
}
