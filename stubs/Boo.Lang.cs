// Stand-in for the Boo language runtime (Boo.Lang.dll), which no registry serves: the one helper
// that the scripts compiled from Boo call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
