// Replacement for the UnityScript runtime (Boo.Lang is not served by NuGet): the scripts import
// this namespace but call nothing in it.
namespace UnityScript.Lang
{
	public static class Extensions
	{
	}
}
