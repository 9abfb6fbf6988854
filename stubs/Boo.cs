// Stand-in for the Boo runtime (Boo.Lang, not served here): the string concatenation that Boo's `+`
// compiles to. Declaring Boo.Lang.Runtime also gives the scripts' `using Boo.Lang;` its namespace.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
