// Stand-in for Boo's runtime (Boo.Lang.Runtime), not the real thing: the one member the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
