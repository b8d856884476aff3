namespace QuaneniaSoftware.Text.Searching
{
	/// <summary>
	/// Turns a user's search text into a regular expression.
	/// </summary>
	public interface ISearchPatternProvider
	{
		/// <summary>
		/// Gets the description of the provider.
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Gets the key of the provider.
		/// </summary>
		string Key { get; }

		/// <summary>
		/// Gets whether a search with the provider must be case-sensitive.
		/// </summary>
		bool RequiresCaseSensitivity { get; }

		/// <summary>
		/// Returns the regular expression that finds the specified pattern.
		/// </summary>
		/// <param name="pattern">The search text.</param>
		/// <returns>A regular expression.</returns>
		string GetFindPattern(string pattern);

		/// <summary>
		/// Returns the replace pattern for the specified replace text.
		/// </summary>
		/// <param name="pattern">The replace text.</param>
		/// <returns>A regular expression replace pattern.</returns>
		string GetReplacePattern(string pattern);
	}
}
