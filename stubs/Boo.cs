// Stand-in for Boo's runtime services (Boo.Lang.Runtime), which no registry serves.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The + of converted scripts: joins the two as text.</summary>
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}
