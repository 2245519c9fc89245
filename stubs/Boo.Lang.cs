// Stand-in for Boo's runtime (Boo.Lang.dll), which NuGet does not serve. The scripts were compiled
// from UnityScript and join keys with its addition operator; only that member is here.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Joins the two operands as text, e.g. 3 and "_Tasks_Completed" give "3_Tasks_Completed".</summary>
        public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);
    }
}
