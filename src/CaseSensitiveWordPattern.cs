/*
 * Builds a regular expression from a search string in which the first character matches in either
 * case and every later letter matches only in upper case. Whitespace becomes any run of
 * whitespace, and any other character becomes a one-character set with optional whitespace allowed
 * before it. The provider reports that it requires case sensitivity, so the upper-case-only
 * matching depends on the search being run case-sensitively.
 */
using System;
using System.Globalization;
using System.Text;
using QuaneniaSoftware.Text.RegularExpressions;

internal class CaseSensitiveWordPattern : PatternProviderBase
{
	public CaseSensitiveWordPattern(string key, string description) : base(key, description)
	{
	}

	private static string BuildFindPattern(string pattern)
	{
		// The string is uppercased first, so later letters are written out as capitals; for "ab"
		// the result is (?:[aA])(?:)B, which matches "aB" or "AB". An empty string throws
		// IndexOutOfRangeException at pattern[0].
		pattern = pattern.ToUpper(CultureInfo.InvariantCulture);
		StringBuilder stringBuilder = new StringBuilder();
		if (char.IsLetter(pattern[0]))
		{
			stringBuilder.Append("(?:[" + RegexHelper.Escape(char.ToLower(pattern[0], CultureInfo.InvariantCulture).ToString()) + RegexHelper.Escape(char.ToUpper(pattern[0], CultureInfo.InvariantCulture).ToString()) + "])");
		}
		else if (char.IsWhiteSpace(pattern[0]))
		{
			stringBuilder.Append(@"\s*");
		}
		else
		{
			stringBuilder.Append("(?:[" + RegexHelper.Escape(pattern[0].ToString()) + "])");
		}
		for (int index = 1; index < pattern.Length; index++)
		{
			char current = pattern[index];
			string text = string.Empty;
			if (!char.IsLetter(current) && !char.IsWhiteSpace(current))
			{
				text = @"\s*";
			}
			stringBuilder.Append("(?:" + text + ")");
			if (char.IsLetter(current))
			{
				stringBuilder.Append(RegexHelper.Escape(current.ToString()));
			}
			else if (char.IsWhiteSpace(current))
			{
				stringBuilder.Append(@"\s*");
			}
			else
			{
				stringBuilder.Append("(?:[" + RegexHelper.Escape(current.ToString()) + "])");
			}
		}
		return stringBuilder.ToString();
	}

	public override string GetFindPattern(string pattern)
	{
		return CaseSensitiveWordPattern.BuildFindPattern(pattern);
	}

	public override bool RequiresCaseSensitivity
	{
		get
		{
			return true;
		}
	}
}
