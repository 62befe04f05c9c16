// Stand-in for Boo.Lang's runtime, which the package registry does not serve: only the string
// addition that the converted UnityScript files call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
