// Stand-in for the Rewired input library: the scripts only name its namespace.
namespace Rewired
{
	static class NamespaceOnly { }
}
