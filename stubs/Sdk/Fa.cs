// Stand-in for the Persian text helper: faConvert shapes Persian letters for the text renderer; with no renderer here the text is returned unchanged.
namespace System.Collections
{
	public static class Fa
	{
		public static string faConvert(string value) { return value; }
	}
}
