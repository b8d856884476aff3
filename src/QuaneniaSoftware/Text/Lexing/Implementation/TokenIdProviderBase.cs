namespace QuaneniaSoftware.Text.Lexing.Implementation
{
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Provides a base implementation for a <see cref="ITokenIdProvider"/>.
	/// </summary>
	public abstract class TokenIdProviderBase : ITokenIdProvider
	{
		/// <summary>The ID for an end of document</summary>
		public const int DocumentEnd = -1;
		/// <summary>The ID for an invalid token</summary>
		public const int Invalid = -2;

		/// <summary>
		/// Determines if the specified ID is defined by the provider.
		/// </summary>
		/// <param name="id">The ID to check.</param>
		/// <returns>
		/// <b>true</b> if the ID is defined by the provider; otherwise <c>false</c>.
		/// </returns>
		public abstract bool ContainsId(int id);

		/// <summary>
		/// Gets the descriptive, user-facing name for the specified ID.
		/// </summary>
		/// <param name="id">The ID for which to retrieve a description.</param>
		/// <returns>The description associated with the ID.</returns>
		public abstract string GetDescription(int id);

		/// <summary>
		/// Gets the key name associated with a specific ID.
		/// </summary>
		/// <param name="id">The ID whose key name should be retrieved.</param>
		/// <returns>
		/// A key name.
		/// </returns>
		public abstract string GetKey(int id);

		/// <summary>
		/// Gets the maximum ID value the provider will return.
		/// </summary>
		/// <value>The maximum ID value the provider will return.</value>
		public abstract int MaxId
		{
			// Derived classes supply this bound. The sentinels DocumentEnd (-1) and Invalid (-2)
			// are declared here, but the base class never compares them with MinId or MaxId.
			get;
		}

		/// <summary>
		/// Gets the minimum ID value the provider will return.
		/// </summary>
		/// <value>The minimum ID value the provider will return.</value>
		public abstract int MinId
		{
			// Nothing in this class requires MinId to be non-negative or to exclude the negative
			// sentinel ids. Implementations decide how these relate.
			get;
		}
	}
}
