// Stand-in for the engine's script runtimes (UnityScript, Boo) and its SceneManagement namespace:
// the scripts name these namespaces and call parseInt alone.
using System.Globalization;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
	}
}

namespace Boo.Lang
{
	static class NamespaceOnly { }
}

namespace UnityEngine.SceneManagement
{
	static class NamespaceOnly { }
}
