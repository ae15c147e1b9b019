// Stand-in for the Boo language runtime's string concatenation, left in one script by a
// conversion from UnityScript.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
