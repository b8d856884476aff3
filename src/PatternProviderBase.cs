/*
 * Serves as the base for search pattern providers. It holds a required key and description. By
 * default it escapes the search text, allows it to match only as a whole word, and escapes the
 * replacement text.
 */
using System;
using QuaneniaSoftware.Text.RegularExpressions;
using QuaneniaSoftware.Text.Searching;

internal abstract class PatternProviderBase : ISearchPatternProvider
{
	private string description;

	private string key;

	public string Description
	{
		get
		{
			return this.description;
		}
		private set
		{
			this.description = value;
		}
	}

	public string Key
	{
		get
		{
			return this.key;
		}
		private set
		{
			this.key = value;
		}
	}

	public virtual bool RequiresCaseSensitivity
	{
		get
		{
			return false;
		}
	}

	protected PatternProviderBase(string key, string description)
	{
		// A null key or description throws ArgumentNullException.
		if (key == null)
		{
			throw new ArgumentNullException("key");
		}
		if (description == null)
		{
			throw new ArgumentNullException("description");
		}
		this.Key = key;
		this.Description = description;
	}

	public virtual string GetFindPattern(string pattern)
	{
		// The lookbehind and lookahead reject a match that touches a letter, digit or underscore
		// on either side.
		return "(?<![\\w_])(?:" + RegexHelper.Escape(pattern) + ")(?![\\w_])";
	}

	public virtual string GetReplacePattern(string pattern)
	{
		return RegexHelper.Escape(pattern, true);
	}
}
