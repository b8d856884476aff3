/// <summary>
/// Returns the search and replacement text unchanged, so any regular expression syntax in them
/// stays active.
/// </summary>
internal class LiteralPattern : PatternProviderBase
{
	public LiteralPattern(string key, string description) : base(key, description)
	{
	}

	public override string GetFindPattern(string pattern)
	{
		return pattern;
	}

	public override string GetReplacePattern(string pattern)
	{
		return pattern;
	}
}
