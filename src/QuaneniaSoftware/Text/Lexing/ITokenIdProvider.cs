namespace QuaneniaSoftware.Text.Lexing
{
	/// <summary>
	/// Describes the token IDs of a lexer.
	/// </summary>
	public interface ITokenIdProvider
	{
		/// <summary>
		/// Gets the maximum ID value the provider will return.
		/// </summary>
		int MaxId { get; }

		/// <summary>
		/// Gets the minimum ID value the provider will return.
		/// </summary>
		int MinId { get; }

		/// <summary>
		/// Determines if the specified ID is defined by the provider.
		/// </summary>
		/// <param name="id">The ID to check.</param>
		/// <returns><c>true</c> if the ID is defined by the provider; otherwise, <c>false</c>.</returns>
		bool ContainsId(int id);

		/// <summary>
		/// Gets the descriptive, user-facing name for the specified ID.
		/// </summary>
		/// <param name="id">The ID for which to retrieve a description.</param>
		/// <returns>The description associated with the ID.</returns>
		string GetDescription(int id);

		/// <summary>
		/// Gets the key name associated with a specific ID.
		/// </summary>
		/// <param name="id">The ID whose key name should be retrieved.</param>
		/// <returns>A key name.</returns>
		string GetKey(int id);
	}
}
