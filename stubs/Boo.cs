// Stand-ins for the namespaces Boo.Lang, Boo.Lang.Runtime and UnityScript.Lang, which two converted scripts
// import and use nothing from: one placeholder type each, so that the imports resolve.
namespace Boo.Lang
{
	public static class Builtins { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices { }
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins { }
}
