/*
 * Translates a wildcard search string into a regular expression. Here # matches one digit, ?
 * matches any character and * matches any run of characters. A tab, newline or space matches one
 * whitespace character, and [..] or [!..] becomes a CharClass set. Any other character is copied,
 * with a backslash added where RegexHelper marks it as special. Null input yields an empty
 * pattern.
 */
using System.Text;
using QuaneniaSoftware.Text.RegularExpressions;

internal class WildcardPattern : PatternProviderBase
{
	public WildcardPattern(string key, string description) : base(key, description)
	{
	}

	public override string GetFindPattern(string pattern)
	{
		return WildcardPattern.BuildFindPattern(pattern);
	}

	private static string BuildFindPattern(string pattern)
	{
		if (pattern == null)
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = new StringBuilder();
		int index = 0;
		while (index < pattern.Length)
		{
			char current = pattern[index];
			switch (current)
			{
				case '#':
					stringBuilder.Append("[0-9]");
					break;
				case '?':
					stringBuilder.Append(".");
					break;
				case '*':
					stringBuilder.Append(".*");
					break;
				case '\t':
				case '\n':
				case ' ':
					stringBuilder.Append(@"\s");
					break;
				case '[':
				{
					// The index moves past '[' and an optional '!'. The closing ']' is consumed by
					// the index++ at the end of the loop, and an unclosed set runs to the end of
					// the string.
					bool isNegated = ++index < pattern.Length && pattern[index] == '!';
					if (isNegated)
					{
						index++;
					}
					CharClass charClass = new CharClass();
					while (index < pattern.Length && pattern[index] != ']')
					{
						charClass.Add(pattern[index]);
						index++;
					}
					if (isNegated)
					{
						charClass.IsNegated = !charClass.IsNegated;
					}
					stringBuilder.Append(charClass.ToString());
					break;
				}
				default:
					if (RegexHelper.IsPatternSpecialChar(current))
					{
						stringBuilder.Append(@"\");
					}
					stringBuilder.Append(current);
					break;
			}
			index++;
		}
		return stringBuilder.ToString();
	}
}
