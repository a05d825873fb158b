// Stand-in for the UnityScript runtime's namespace (Boo.Lang.Runtime): the scripts import it and call
// nothing in it, so it holds one empty type for their imports to find.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
