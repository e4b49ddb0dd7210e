// I2 Localization stand-in: ArabicSupport's fixer, which prepares right-to-left text for a left-to-right text renderer.
namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Each line's characters in reverse (visual) order; letter shaping is left out, as nothing draws glyphs here.
		public static string Fix(string str)
		{
			if (string.IsNullOrEmpty(str)) return str;
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				char[] chars = lines[i].TrimEnd('\r').ToCharArray();
				System.Array.Reverse(chars);
				lines[i] = new string(chars) + (lines[i].EndsWith("\r") ? "\r" : "");
			}
			return string.Join("\n", lines);
		}
	}
}
