// Replacement for the UnityScript runtime (Boo.Lang is not served by NuGet): only the members
// the converted scripts call, written from the callers (CustomizeGUI's array lengths).
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a)
		{
			return a.Length;
		}
	}
}
